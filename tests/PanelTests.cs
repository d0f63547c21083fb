/*
 * Drives the in-match panels and menu buttons frame by frame: pausing, the action that closes the
 * results, rewarded ads, link and sound buttons, timed panel toggles and screen scaling. Timed
 * checks bracket each delay with run, so one assertion falls just before it and one just after.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class PanelTests : Scenes {
	[Fact]
	public void PauseTogglesTheClockAndThePanel () {
		Match m = playing ();
		m.pause.pause ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (m.pausePanel.activeSelf);
		string clock = m.timer.timeText.text;
		// While timeScale is 0, two seconds of frames leave the clock text unchanged.
		run (2);
		Assert.Equal (clock, m.timer.timeText.text);
		m.pause.pause ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (m.pausePanel.activeSelf);
	}

	[Fact]
	public void AcHidesTheResultsAndEndsThePauseTwoSecondsLater () {
		Match m = playing ();
		m.results.SetActive (true);
		m.pausePanel.SetActive (true);
		Time.timeScale = 0.5f;
		m.act.ac ();
		Assert.False (m.results.activeSelf);
		// At timeScale 0.5 the two-second delay spans about four seconds of frames, so the checks
		// at 3.9 and 4.1 seconds bracket it.
		run (3.9f);
		Assert.True (m.pausePanel.activeSelf);
		run (0.2f);
		Assert.False (m.pausePanel.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void RewardedAdsPayOnlyWhenFinished () {
		GameObject g = new GameObject ();
		unityad ad = g.AddComponent<unityad> ();
		ad.AdsBtn = Scene.hidden ();
		ad._adCahc = g.AddComponent<AddCash> ();
		Host.Frame (Program.frame);
		Assert.True (ad.AdsBtn.activeSelf);
		// The first ad pays 100 cash; once the result is set to Skipped, a second showing leaves
		// Cash0 at 100.
		ad.showAd ();
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash0"));
		Advertisement.result = ShowResult.Skipped;
		ad.showAd ();
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash0"));

		PlayerPrefs.SetInt ("ingame", 1);
		GameObject panel = Scene.hidden ();
		unityadGame game = panel.AddComponent<unityadGame> ();
		game.btns = Scene.hidden ();
		panel.SetActive (true);
		Assert.True (game.btns.activeSelf);
		// While the result is still Skipped, ingame stays 1; only a Finished ad clears it to 0.
		game.showAd ();
		Assert.Equal (1, PlayerPrefs.GetInt ("ingame"));
		Advertisement.result = ShowResult.Finished;
		game.showAd ();
		Assert.Equal (0, PlayerPrefs.GetInt ("ingame"));
	}

	[Fact]
	public void ButtonsOpenLinksPlaySoundsAndShowPanels () {
		GameObject g = new GameObject ();
		g.AddComponent<link> ().click ();
		Assert.StartsWith ("https://play.google.com/store/apps/details?id=", Application.openedURL);
		g.AddComponent<support> ().suppertMe ();
		Assert.StartsWith ("https://www.patreon.com/", Application.openedURL);

		ButtonSound sound = g.AddComponent<ButtonSound> ();
		sound.ads = g.AddComponent<AudioSource> ();
		sound.click ();
		Assert.Equal (1, sound.ads.plays);

		setActive panels = g.AddComponent<setActive> ();
		panels.fa1 = Scene.hidden ();
		panels.tr1 ();
		// tr1 shows fa1 between 1.9 and 2.1 seconds later; fal, called twice half a second apart,
		// hides it between 1.4 and 1.6 seconds after the first call.
		run (1.9f);
		Assert.False (panels.fa1.activeSelf);
		run (0.2f);
		Assert.True (panels.fa1.activeSelf);
		panels.fal ();
		run (0.5f);
		panels.fal ();
		run (0.9f);
		Assert.True (panels.fa1.activeSelf);
		run (0.2f);
		Assert.False (panels.fa1.activeSelf);
	}

	[Fact]
	public void DisplayScalesToTheScreen () {
		Screen.width = 1800;
		Screen.height = 920;
		Display d = new GameObject ().AddComponent<Display> ();
		d.display = new GameObject ();
		Host.Frame (Program.frame);
		Assert.Equal (new Vector3 (2, 2, 1), d.display.transform.localScale);
	}
}
