/*
 * Initializes ads, then from 20 s on tries every 40 s to show a rewarded video if one is ready.
 * Each frame it shows the ad button only while an ad is ready, and the button's showAd grants cash
 * only when playback finishes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class unityad : MonoBehaviour {

	public GameObject AdsBtn;
	public GameObject rateMe;
	public AddCash _adCahc;
	void Start () {		
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		InvokeRepeating ("Ads",20f,40);
	}
	void Ads(){
		if (Advertisement.IsReady ()) {
			Advertisement.Show ("rewardedVideo");
		}
	}
	// Update is called once per frame
	void Update () {
		if (Advertisement.IsReady ()) {
			AdsBtn.SetActive (true);
		} else {
			AdsBtn.SetActive (false);
		}
	}

	public void showAd(){
		ShowOptions option=new ShowOptions();
		option.resultCallback = callBk;
		Advertisement.Show ("rewardedVideo",option);
	}

	void callBk(ShowResult res){
		if (res == ShowResult.Finished) {
			_adCahc.addCash ();
		}
	}
}
