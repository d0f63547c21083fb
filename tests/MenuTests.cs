/*
 * Checks the career screens against PlayerPrefs: the selection menu reads a win count and saves
 * the next opponent, the opponent panel shows both fighters, the CPU profile writer clamps stats,
 * and the belt lookup turns an index into a rank. Slot 0's stats of 70, 80 and 70 and the
 * opponent's strength of 62 and weight of 60 come from the Scenes constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scenes {
	[Fact]
	public void CareerSelectShowsWinsAndOkSavesTheNextOpponent () {
		// Four saved wins for career 8kyu, slot 0, should fill the progress slider to 4/11.
		PlayerPrefs.SetInt ("8kyu0", 4);
		CareerMenu menu = new CareerMenu ("8kyu", 0);
		Host.Frame (Program.frame);
		Assert.Equal (4 / 11f, menu.select.percentSlider.value);
		Assert.Equal (new Color (0.7882353f, 0.7882353f, 0.7882353f), menu.select.backList [5].color);
		Assert.Equal (Color.blue, menu.select.backList [6].color);
		Assert.Equal (Color.green, menu.select.backList [7].color);
		Assert.Equal ("8kyu", PlayerPrefs.GetString ("currentCareer"));

		// Confirming hides the selection panel, shows the next one and saves an opponent whose
		// strength falls between 60 and 64.
		menu.select.ok ();
		Assert.False (menu.panel.activeSelf);
		Assert.True (menu.next.activeSelf);
		Assert.Equal ("Dimitri PETERS", PlayerPrefs.GetString ("NameP"));
		Assert.InRange (PlayerPrefs.GetInt ("StrengthP"), 60, 64);

		// Twelve wins is more than 11, yet the slider reads 1 once the reopened panel runs a
		// frame.
		PlayerPrefs.SetInt ("8kyu0", 12);
		menu.panel.SetActive (true);
		Host.Frame (Program.frame);
		Assert.Equal (1, menu.select.percentSlider.value);
		Assert.Equal (Color.green, menu.select.backList [0].color);
		menu.select.ok ();
		Assert.Equal ("Henk GROL", PlayerPrefs.GetString ("NameP"));
	}

	[Fact]
	public void OpponentPanelShowsBothFightersAndTheBelt () {
		PlayerPrefs.SetString ("Name0", "Player");
		PlayerPrefs.SetInt ("Belt0", 4);
		PlayerPrefs.SetString ("NameP", "Ryu SHICHINOHE");
		CareerMenu menu = new CareerMenu ("8kyu", 0);
		menu.next.SetActive (true);
		Host.Frame (Program.frame);
		CareerPlayer o = menu.opponent;
		Assert.Equal ("8kyu", o.CarName.text);
		Assert.Equal (new[] { "Player", "70", "80", "70" }, new[] { o.Name1.text, o.Strength1.text, o.Speed1.text, o.Weight1.text });
		Assert.Equal (new[] { "Ryu SHICHINOHE", "62", "60" }, new[] { o.Name2.text, o.Strength2.text, o.Weight2.text });
		// Belt index 4 is four steps up from 8 kyu, so both labels read 4 kyu.
		Assert.Equal ("4 kyu", o.Belt1.text);
		Assert.Equal ("4 kyu", o.Belt2.text);
		Assert.Equal (Color.blue, o.Belt2.color);
	}

	[Fact]
	public void OpponentProfilesAreSavedWithStatsClampedAt100 () {
		CPUPlayerNames names = new GameObject ().AddComponent<CPUPlayerNames> ();
		names.setCPUPlayer (2, 10);
		// With belt 10, strength and weight are saved at 100, the cap.
		Assert.Equal (100, PlayerPrefs.GetInt ("StrengthP"));
		Assert.Equal (100, PlayerPrefs.GetInt ("WeightP"));
		Assert.Equal (10, PlayerPrefs.GetInt ("BeltP"));
		Assert.InRange (PlayerPrefs.GetInt ("WonP"), 50, 56);
		Assert.Equal ("Khaibulaev TAGIR", PlayerPrefs.GetString ("NameP"));

		// A strength of 102 is also clamped to 100, while belt 3 is saved as passed.
		names.setCPUPlayer1 (1, 102, 50, 60, 3);
		Assert.Equal (100, PlayerPrefs.GetInt ("StrengthP"));
		Assert.InRange (PlayerPrefs.GetInt ("SpeedP"), 48, 51);
		Assert.Equal (3, PlayerPrefs.GetInt ("BeltP"));
		Assert.Equal ("Ryu SHICHINOHE", PlayerPrefs.GetString ("NameP"));
	}

	[Fact]
	public void BeltTableRunsFrom8Kyu0To10Dan () {
		BeltCalc belts = new GameObject ().AddComponent<BeltCalc> ();
		// Indexes 0 to 7 run from 8 kyu to 1 kyu, and 8 to 17 run from 1 dan to 10 dan; -1 also
		// gives 10 dan.
		Assert.Equal ("8 kyu", belts.calc (0));
		Assert.Equal ("1 kyu", belts.calc (7));
		Assert.Equal ("1 dan", belts.calc (8));
		Assert.Equal ("9 dan", belts.calc (16));
		Assert.Equal ("10 dan", belts.calc (17));
		Assert.Equal ("10 dan", belts.calc (-1));
	}

	[Fact]
	public void PlayerStatsShowsTheSavedBelt () {
		PlayerPrefs.SetInt ("PI", 1);
		PlayerPrefs.SetInt ("Belt1", 13);
		GameObject g = new GameObject ();
		BeltCalc belts = g.AddComponent<BeltCalc> ();
		PlayerStats stats = g.AddComponent<PlayerStats> ();
		belts.pls = stats;
		stats.belCa = belts;
		stats.belt = new GameObject ().AddComponent<Text> ();
		Host.Frame (Program.frame);
		// Belt1 of 13 is five past 1 dan at index 8, so it reads 6 dan, in red.
		Assert.Equal ("6 dan", stats.belt.text);
		Assert.Equal (Color.red, stats.belt.color);
	}
}
