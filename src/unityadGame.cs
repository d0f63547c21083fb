/*
 * Initializes ads and, each time this component is enabled, reveals the buttons if an ad is ready.
 * A fully watched rewarded video stores 0 under the ingame key, while other results change
 * nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class unityadGame : MonoBehaviour {

	public GameObject btns;
	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");	
	}
	void OnEnable(){		
		if (Advertisement.IsReady ()) {
			btns.SetActive (true);
		} 
	}
	// Update is called once per frame
	void Update () {
	}
	
	public void showAd(){
		ShowOptions option=new ShowOptions();
		option.resultCallback = callBk;
		Advertisement.Show ("rewardedVideo",option);
	}

	void callBk(ShowResult res){
		if (res == ShowResult.Finished) {
			PlayerPrefs.SetInt ("ingame", 0);

		}
	}
}
