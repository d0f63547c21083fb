/*
 * Records a match result on a three-text results panel and in PlayerPrefs. won and ippon show the
 * PI slot's win totals and add to them. Unless BlueMode is set, they also pay cash. In CareerMode
 * they count wins for the current rank, and on the eleventh win they open the next rank key and
 * raise Belt. lose only displays the totals. The four mode setters must run before a result
 * method, since they decide cash and career handling. ac hides d and, two seconds later, calls
 * pause.off through sd.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class active : MonoBehaviour {
	/// <summary>
	/// The object ac hides at once.
	/// </summary>
	public GameObject d;
	public PointSystem pSys;
	public ControlPause pause;
	public Text txt1;
	public Text txt2;
	public Text txt3;
	/// <summary>
	/// When true, won and ippon add no cash and show 0 as the reward.
	/// </summary>
	public bool BlueMode;
	/// <summary>
	/// When false, won and ippon skip the rank counter and Belt entirely.
	/// </summary>
	public bool CareerMode;
	public void careerModetrue(){
		CareerMode = true;
	}
	public void careerModefalse(){
		CareerMode = false;
	}
	public void bluetoothmode(){
		BlueMode = true;
	}
	public void noneMode(){
		BlueMode = false;
	}
	public void ac(){
		d.SetActive(false);
		// Invoke finds sd by its name string, so renaming sd means pause.off is silently never
		// called.
		Invoke ("sd",2f);
	}
	void sd(){
		pause.off();
	}
	void Start () {
	}
	public void won(){
		// Won is read before the increment below, so the text shows the stored total plus a
		// literal "+1": a stored 4 shows "4+1". A missing key reads as 0 in PlayerPrefs, so the
		// first win shows "0+1".
		txt1.text = String.Format("{0}+1",PlayerPrefs.GetInt ("Won"+PlayerPrefs.GetInt("PI")));
		txt2.text = String.Format("{0}",PlayerPrefs.GetInt ("WonByIppon"+PlayerPrefs.GetInt("PI")));
		if(!BlueMode){
			txt3.text = ""+100;
			// Cash0 is a fixed key with no PI suffix, so every slot adds to the same balance.
			PlayerPrefs.SetInt("Cash0",PlayerPrefs.GetInt("Cash0")+100);
		}else{
			txt3.text = ""+0;
		}
		// Only Won rises here; WonByIppon is left for ippon().
		PlayerPrefs.SetInt ("Won"+PlayerPrefs.GetInt("PI"),PlayerPrefs.GetInt ("Won"+PlayerPrefs.GetInt("PI"))+1);
		if(CareerMode){
			// The counter key is currentCareer followed by PI: career "3kyu" with PI 0 gives
			// "3kyu0". won and ippon add to this same counter, so both kinds of win count toward
			// the limit.
			PlayerPrefs.SetInt (PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"),PlayerPrefs.GetInt (PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI")) + 1);
			// Only the eleventh win passes this check, so the next rank is opened and Belt goes up
			// once; later wins in the same rank leave both as they are.
			if(PlayerPrefs.GetInt (PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))==11){
				// These checks compare the key's name, not a stored value, so at most one of them
				// matches. Every literal ends in 0, so a match needs PI to be 0. Writing 0 to the
				// next key does not affect the later checks. A key that matches none of them, such
				// as "10dan0", still raises Belt but opens nothing.
				if ("8kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("7kyu0",0);
				}
				if ("7kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("6kyu0",0);
				}
				if ("6kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("5kyu0",0);
				}
				if ("5kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("4kyu0",0);
				}
				if ("4kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("3kyu0",0);
				}
				if ("3kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("2kyu0",0);
				}
				if ("2kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("1kyu0",0);
				}
				if ("1kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("1dan0",0);
				}
				if ("1dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("2dan0",0);
				}
				if ("2dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("3dan0",0);
				}
				if ("3dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("4dan0",0);
				}
				if ("4dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("5dan0",0);
				}
				if ("5dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("6dan0",0);
				}
				if ("6dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("7dan0",0);
				}
				if ("7dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("8dan0",0);
				}
				if ("8dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("9dan0",0);
				}
				if ("9dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("10dan0",0);
				}
				// Belt for the PI slot goes up by one each time a rank's counter reaches eleven.
				PlayerPrefs.SetInt ("Belt"+PlayerPrefs.GetInt("PI"),PlayerPrefs.GetInt ("Belt"+PlayerPrefs.GetInt("PI"))+1);
			}
		}
	}
	public void ippon(){
		// As in won(), these keys are suffixed with the PI slot.
		txt1.text = String.Format("{0}",PlayerPrefs.GetInt ("Won"+PlayerPrefs.GetInt("PI")));
		// Here the "+1" goes on WonByIppon and not on Won, because only WonByIppon is incremented
		// below.
		txt2.text = String.Format("{0}+1",PlayerPrefs.GetInt ("WonByIppon"+PlayerPrefs.GetInt("PI")));
		if(!BlueMode){
			txt3.text = ""+150;
			// An ippon pays 150 where won pays 100, into the same shared Cash0.
			PlayerPrefs.SetInt("Cash0",PlayerPrefs.GetInt("Cash0")+150);
		}else{
			txt3.text = ""+0;
		}
		PlayerPrefs.SetInt ("WonByIppon"+PlayerPrefs.GetInt("PI"),PlayerPrefs.GetInt ("WonByIppon"+PlayerPrefs.GetInt("PI"))+1);
		if(CareerMode){
			PlayerPrefs.SetInt (PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"),PlayerPrefs.GetInt (PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI")) + 1);
			// The rank ladder below is a copy of the one in won(), so any change to the ranks must
			// be made in both methods.
			if(PlayerPrefs.GetInt (PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))==11){
				if ("8kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("7kyu0",0);
				}
				if ("7kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("6kyu0",0);
				}
				if ("6kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("5kyu0",0);
				}
				if ("5kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("4kyu0",0);
				}
				if ("4kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("3kyu0",0);
				}
				if ("3kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("2kyu0",0);
				}
				if ("2kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("1kyu0",0);
				}
				if ("1kyu0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("1dan0",0);
				}
				if ("1dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("2dan0",0);
				}
				if ("2dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("3dan0",0);
				}
				if ("3dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("4dan0",0);
				}
				if ("4dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("5dan0",0);
				}
				if ("5dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("6dan0",0);
				}
				if ("6dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("7dan0",0);
				}
				if ("7dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("8dan0",0);
				}
				if ("8dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("9dan0",0);
				}
				if ("9dan0".Equals(PlayerPrefs.GetString("currentCareer")+PlayerPrefs.GetInt("PI"))){
					PlayerPrefs.SetInt("10dan0",0);
				}
				PlayerPrefs.SetInt ("Belt"+PlayerPrefs.GetInt("PI"),PlayerPrefs.GetInt ("Belt"+PlayerPrefs.GetInt("PI"))+1);
			}
		}
	}
	public void lose(){
		// A loss only shows the PI slot's totals and a reward of 0; nothing is saved.
		txt1.text = String.Format("{0}",PlayerPrefs.GetInt ("Won"+PlayerPrefs.GetInt("PI")));
		txt2.text = String.Format("{0}",PlayerPrefs.GetInt ("WonByIppon"+PlayerPrefs.GetInt("PI")));
		// The reward shows 0 whatever BlueMode is, and no key is written.
		txt3.text = ""+0;
	}
	// Update is called once per frame	
	void Update () {
	}
}
