/*
 * Plays whole matches through Host.Frame, with playing and run from the base class Scenes, and
 * checks the scoreboard, the stopping and resuming of play, the results panel and the prefs that
 * the end of a match writes. Throws are staged by writing an Animator's stateTag directly. Saved
 * stats are put into PlayerPrefs before the match is built, because Player1 and Player2 read them
 * in Awake.
 */
using UnityEngine;
using Xunit;

public class MatchTests : Scenes {
	/// <summary>
	/// Player 1's throw state as the animator would play it: "meh", then the given tag.
	/// </summary>
	static void throw1 (Match m, string tag) {
		// Two frames: one on "meh", the tag of player 1's throw, then one on the result tag that
		// follows it.
		m.animator1.stateTag = "meh";
		Host.Frame (Program.frame);
		m.animator1.stateTag = tag;
		Host.Frame (Program.frame);
	}

	/// <summary>
	/// replay2 scores a yuko and replay1 a waza-ari for player 1. noreplay leaves score1 at its
	/// first empty text, because PointSystem writes the scoreboard only when it counts a call.
	/// </summary>
	[Theory]
	[InlineData ("replay2", "W0 Y1 S0")]
	[InlineData ("replay1", "W1 Y0 S0")]
	[InlineData ("noreplay", "")]
	public void AThrowScoresAfterTheReplayAndPlayResumes (string tag, string score) {
		Match m = playing ();
		throw1 (m, tag);
		// Play is expected to stay stopped from the throw until the resume that follows the call.
		Assert.False (m.stre.nuhugd);
		run (3.5f);
		Assert.Equal (score, m.points.score1.text);
		Assert.True (m.stre.nuhugd);
		Assert.True (m.timer.pause);
		Assert.Equal ("", m.animator1.stateTag);
	}

	[Fact]
	public void AnIpponEndsTheMatch () {
		// Makes this win count under "8kyu0".
		PlayerPrefs.SetString ("currentCareer", "8kyu");
		Match m = playing ();
		throw1 (m, "replay");
		run (2);
		Assert.True (m.results.activeSelf);
		Assert.False (m.stre.nuhugd);
		Assert.False (m.timer.pause);
		Assert.Equal (1, PlayerPrefs.GetInt ("WonByIppon0"));
		Assert.Equal (150, PlayerPrefs.GetInt ("Cash0"));
		Assert.Equal (1, PlayerPrefs.GetInt ("8kyu0"));
	}

	[Fact]
	public void TwoWazaAriOfPlayerTwoAreAnIppon () {
		Match m = playing ();
		// meh1 is the tag of player 2's throw. Two replay1 results give player 2 two waza-ari, and
		// PointSystem.Waza turns the second into an ippon for player 2, which is a loss paying no
		// cash.
		for (int i = 0; i < 2; i++) {
			m.animator1.stateTag = "meh1";
			Host.Frame (Program.frame);
			m.animator1.stateTag = "replay1";
			run (3.5f);
		}
		Assert.Equal ("W2 Y0 S0", m.points.score2.text);
		Assert.True (m.results.activeSelf);
		Assert.Equal ("0", m.act.txt3.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("Cash0"));
	}

	[Fact]
	public void PassivityGivesPlayerOneAShidoAfter30Seconds () {
		Match m = playing ();
		// The shido must not have come within 28.2 seconds and must come within the next 0.4. Play
		// then resumes with hajime, which is invoked one second after the call.
		run (28.2f);
		Assert.Equal ("", m.points.score1.text);
		run (0.4f);
		Assert.Equal ("W0 Y0 S1", m.points.score1.text);
		Assert.False (m.stre.nuhugd);
		run (1);
		Assert.True (m.stre.nuhugd);
		Assert.True (m.timer.pause);
	}

	[Fact]
	public void LeavingTheMatGivesThatFighterAShido () {
		Match m = playing ();
		// z 12.5 is past the mat; the fighter is put back at z 8, the second start position from
		// Match.
		m.fighter2.transform.position = new Vector3 (0, 0, 12.5f);
		Host.Frame (Program.frame);
		Assert.Equal ("W0 Y0 S1", m.points.score2.text);
		Assert.Equal (8, m.fighter2.transform.position.z);
		// This runs past the one-second hajime, and the score stays at one shido, so the exit is
		// counted only once.
		run (1.1f);
		Assert.True (m.stre.nuhugd);
		Assert.Equal ("W0 Y0 S1", m.points.score2.text);
	}

	[Fact]
	public void TimeUpWinsForTheLeaderAndOnlyTheEleventhCareerWinRaisesTheBelt () {
		PlayerPrefs.SetString ("currentCareer", "8kyu");
		PlayerPrefs.SetInt ("8kyu0", 10);
		Match m = playing (3);
		// PointSystem counts a call for whoever player names. At time-up, waza-ari and yuko are
		// level at 0, and shido 0 against 1 decides for player 1.
		m.points.player = 2;
		m.points.ShidoG ();
		run (3);
		Assert.True (m.results.activeSelf);
		Assert.Equal ("0+1", m.act.txt1.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("Won0"));
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash0"));
		// 8kyu0 goes from 10 to 11, and Belt0 goes from 0 to 1.
		Assert.Equal (11, PlayerPrefs.GetInt ("8kyu0"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Belt0"));

		PlayerPrefs.SetInt ("7kyu0", 5);
		// Two more wins take 8kyu0 to 13, while Belt0 stays at 1 and 7kyu0 stays at 5.
		m.act.won ();
		m.act.ippon ();
		Assert.Equal (13, PlayerPrefs.GetInt ("8kyu0"));
		Assert.Equal (5, PlayerPrefs.GetInt ("7kyu0"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Belt0"));
	}

	[Fact]
	public void TimeUpLosesWhenLevelAndSavesNothing () {
		// All counts are 0: waza-ari and yuko are level, and shido 0 < 0 is false, so end() calls
		// lose().
		Match m = playing (2);
		run (3);
		Assert.True (m.results.activeSelf);
		Assert.Equal ("0", m.act.txt3.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("Won0"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Cash0"));
	}

	[Fact]
	public void SavedStatsDriveDrainsAndRegeneration () {
		PlayerPrefs.SetInt ("Strength0", 60);
		PlayerPrefs.SetInt ("StrengthP", 50);
		PlayerPrefs.SetInt ("WeightP", 80);
		Match m = playing ();
		Assert.Equal (0.004f, m.stre.regeStr1);
		Assert.Equal (0.1f, m.stre.regeSta1, 5);
		Assert.Equal (0.005f, m.stre.regeStr2);
		float str1 = m.stre.str1;
		m.stre.player1strM ();
		// 50 / (60 x 70) is about 0.0119 taken off str1; the next check expects sta2 at 1 - 60 /
		// 400 = 0.85.
		Assert.Equal (str1 - 50f / (60 * 70), m.stre.str1, 5);
		m.stre.player2staM ();
		Assert.Equal (1 - 60 / (50 * 80 / 10f), m.stre.sta2, 5);
		str1 = m.stre.str1;
		run (1);
		// One second of play is expected to add regeStr1, 0.004, to str1, and the bars must then
		// show the new values.
		Assert.Equal (str1 + 0.004f, m.stre.str1, 3);
		Assert.Equal (m.stre.str1, m.stre.pl1.value);
		Assert.Equal (m.stre.sta2, m.stre.pl2sta.value);
	}

	[Fact]
	public void AThrowIsSlowedAndPlayerTwosThrowPlaysAtItsOwnSpeed () {
		PlayerPrefs.SetInt ("SpeedP", 70);
		Match m = playing ();
		m.animator2.stateTag = "meh";
		Host.Frame (Program.frame);
		Assert.Equal (0.07f, m.animator1.speed);
		m.stre.meh2 = true;
		Host.Frame (Program.frame);
		Assert.Equal (0.7f, m.stre.speed1, 3);
	}

	[Fact]
	public void TheCpuActsOnlyOutsideTheTutorialAndBluetoothMode () {
		Assert.False (cpuActs (0, false));
		Assert.False (cpuActs (1, true));
		Assert.True (cpuActs (1, false));
	}

	/// <summary>
	/// Host.Reset runs first, so the prefs, objects and invokes of the previous case are gone; 150
	/// frames of 1/30 s make 5 seconds.
	/// </summary>
	static bool cpuActs (int tutorial, bool bluetooth) {
		Host.Reset ();
		PlayerPrefs.SetInt ("tutorial", tutorial);
		Match m = new Match (60);
		if (bluetooth) {
			m.cpu.bluetoothmode ();
		}
		bool acted = false;
		for (int i = 0; i < 150; i++) {
			Host.Frame (Program.frame);
			// Either of these fields turning nonzero counts as the CPU acting.
			acted |= m.solbi.AnimPlAlhaa2 != 0 || m.solbi.AnimPlMeh2 != 0;
		}
		return acted;
	}

	[Fact]
	public void TheCameraShakesOncePerExchangeAndFollowsOnlyWhileDagaIsOn () {
		Match m = playing ();
		Vector3 still = m.shaker.transform.position;
		// ShakeCamera lasts 0.5 s, so 0.6 s in, the shaker is back where it was, and 0.2 s more
		// with the tag unchanged starts no second shake.
		m.animator2.stateTag = "shake";
		run (0.2f);
		Assert.NotEqual (still, m.shaker.transform.position);
		run (0.4f);
		Assert.Equal (still, m.shaker.transform.position);
		run (0.2f);
		Assert.Equal (still, m.shaker.transform.position);

		Vector3 cam = m.camPlay.transform.position;
		m.fighter1.transform.position = new Vector3 (0, 0, 2);
		Host.Frame (Program.frame);
		Assert.Equal (cam, m.camPlay.transform.position);
		run (1.5f);
		m.fighter1.transform.position = new Vector3 (0, 0, 4);
		Host.Frame (Program.frame);
		// The camera keeps its offset from the fighters' midpoint, so moving fighter1 from z 2 to
		// z 4 moves the camera 1 unit in z.
		Assert.Equal (cam.z + 1, m.camPlay.transform.position.z, 3);
	}
}
