/*
 * Checks the referee logic that turns queued moves and throw codes into animator parameters and
 * costs to stamina or strength. Each test starts from playing(), a running match with the CPU
 * switched off, then sets queue fields or stats directly and advances Host frames.
 */
using UnityEngine;
using Xunit;

public class RefereeTests : Scenes {
	[Fact]
	public void ThrowBufferHoldsTwoDigitsAndClearsAfterASecond () {
		Match m = playing ();
		// Digits build a two-digit code, so 4 then 2 gives 42; a third digit starts over at 1, and
		// the buffer empties between 0.9 and 1.1 seconds later.
		m.solbi.addPl1M (4);
		m.solbi.addPl1M (2);
		Assert.Equal (42, m.solbi.AnimPlMeh1);
		m.solbi.addPl1M (1);
		Assert.Equal (1, m.solbi.AnimPlMeh1);
		run (0.9f);
		Assert.Equal (1, m.solbi.AnimPlMeh1);
		run (0.2f);
		Assert.Equal (0, m.solbi.AnimPlMeh1);
		// With nuhugd false, new digits are ignored.
		m.stre.nuhugd = false;
		m.solbi.addPl1M (1);
		Assert.Equal (0, m.solbi.AnimPlMeh1);
	}

	[Fact]
	public void AMoveIsDispatchedOnceAndCostsStamina () {
		Match m = playing ();
		m.solbi.addPl1 (1);
		float sta = m.stre.sta1;
		Host.Frame (Program.frame);
		Assert.Equal (0, m.solbi.AnimPlAlhaa1);
		Assert.Equal (1, m.animator1.GetInteger ("tvreh"));
		Assert.False (m.touch.Possible ());
		Assert.True (m.stre.sta1 < sta);
	}

	[Fact]
	public void TheStrongerSideMovesFirst () {
		Match m = playing ();
		m.solbi.addPl1 (1);
		m.solbi.addPl2 (1);
		Host.Frame (Program.frame);
		// With both moves queued at the default stats, tvreh becomes 2 and player one's move
		// waits; after str2 drops to 0.1, the roles swap.
		Assert.Equal (2, m.animator1.GetInteger ("tvreh"));
		Assert.Equal (1, m.solbi.AnimPlAlhaa1);

		run (0.7f);
		m.stre.str2 = 0.1f;
		m.solbi.addPl2 (1);
		Host.Frame (Program.frame);
		Assert.Equal (1, m.animator1.GetInteger ("tvreh"));
		Assert.Equal (1, m.solbi.AnimPlAlhaa2);
	}

	/// <summary>
	/// In the first row player one has full stamina but holds only digit 4, so player two's 42
	/// throws; in the second row player one, at 0.1 stamina, still throws with 42 against a
	/// one-digit 4.
	/// </summary>
	[Theory]
	[InlineData (1f, 4, 42, 2)]
	[InlineData (0.1f, 42, 4, 1)]
	public void TheStrongerSideThrowsOnlyWithATwoDigitCode (float sta1, int code1, int code2, int thrower) {
		Match m = playing ();
		m.stre.sta1 = sta1;
		m.solbi.AnimPlMeh1 = code1;
		m.solbi.AnimPlMeh2 = code2;
		Host.Frame (Program.frame);
		Assert.Equal (thrower == 1, m.solbi.mehbool1);
		Assert.Equal (thrower == 2, m.solbi.mehbool2);
	}

	[Fact]
	public void AnUnknownThrowCodeCostsStrengthAndStamina () {
		Match m = playing ();
		m.solbi.addPl1M (1);
		m.solbi.addPl1M (1);
		float str = m.stre.str1, sta = m.stre.sta1;
		run (0.1f);
		Assert.Equal (0, m.solbi.AnimPlMeh1);
		Assert.True (m.stre.str1 < str);
		Assert.True (m.stre.sta1 < sta);
	}

	[Fact]
	public void PlayerTwosThrowIsWeighedByItsOwnStamina () {
		Match m = playing ();
		m.solbi.hamgaa1 = false;
		m.solbi.AnimPlAlhaa2old = 12;
		m.animator1.stateTag = "meh1";
		bool scored = false;
		// The outcome is checked over 20 frames, and the test passes if any frame sets uki2 below
		// 4.
		for (int i = 0; i < 20; i++) {
			m.stre.sta1 = 0.1f;
			m.stre.sta2 = 1;
			m.solbi.mehbool2 = true;
			Host.Frame (Program.frame);
			scored |= m.animator1.GetInteger ("uki2") < 4;
		}
		Assert.True (scored);
	}

	[Fact]
	public void AGuardedThrowOfPlayerTwoEndsWithOutcome0 () {
		Match m = playing ();
		m.solbi.AnimPlAlhaa2old = 12;
		m.animator1.SetInteger ("uki2", 1);
		m.animator1.stateTag = "meh1";
		m.stre.sta2 = 0.5f;
		m.solbi.mehbool2 = true;
		Host.Frame (Program.frame);
		Assert.Equal (0, m.animator1.GetInteger ("uki2"));
		Assert.False (m.solbi.mehbool2);
		Assert.False (m.solbi.hamgaa1);
	}
}
