/*
 * Feeds screen swipes through Program.swipe into a running match: swipes on the right half add
 * throw digits, swipes on the left half move or guard, and the tutorial advances on set gestures.
 */
using UnityEngine;
using Xunit;

public class SwipeTests : Scenes {
	static void swipe (float x1, float y1, float x2, float y2) {
		Program.swipe (new Vector2 (x1, y1), new Vector2 (x2, y2));
	}

	/// <summary>
	/// Vertical swipes give 1 when y rises and 2 when it falls; horizontal ones give 3 going right
	/// and 4 going left.
	/// </summary>
	[Theory]
	[InlineData (1300, 300, 1300, 700, 1)]
	[InlineData (1300, 700, 1300, 300, 2)]
	[InlineData (1200, 460, 1500, 460, 3)]
	[InlineData (1500, 460, 1200, 460, 4)]
	public void RightHalfSwipesReachTheirThrowDigit (float x1, float y1, float x2, float y2, int digit) {
		Match m = playing ();
		swipe (x1, y1, x2, y2);
		Assert.Equal (digit, m.solbi.AnimPlMeh1);
	}

	[Fact]
	public void LeftHalfSwipesMoveAndGuard () {
		Match m = playing ();
		swipe (300, 460, 600, 460);
		Assert.Equal (1, m.animator1.GetInteger ("tvreh"));
		run (0.7f);
		swipe (600, 460, 300, 460);
		Assert.Equal (1, m.animator1.GetInteger ("tatah"));
		// A vertical swipe on the left half, made with hamgaa1 false, costs strength.
		m.solbi.hamgaa1 = false;
		float before = m.stre.str1;
		swipe (300, 700, 300, 300);
		Assert.True (m.stre.str1 < before);
	}

	[Fact]
	public void TapsSwipesAcrossTheMidlineAndBluetoothModeDoNothing () {
		Match m = playing ();
		// A zero-length tap and a swipe from x 800 to 1100, across the middle, register nothing,
		// and neither does a swipe after bluetoothmode.
		swipe (1300, 300, 1300, 300);
		swipe (800, 460, 1100, 460);
		m.bi.bluetoothmode ();
		swipe (1300, 300, 1300, 700);
		Assert.Equal (0, m.solbi.AnimPlMeh1);
		Assert.Equal (0, m.animator1.GetInteger ("tvreh"));
	}

	[Fact]
	public void TutorialGuidesThreeStepsAndTheSeoiEndsIt () {
		Match m = new Match (60);
		Host.Frame (Program.frame);
		Assert.True (m.bi.set1.activeSelf);
		swipe (1300, 300, 1300, 700);
		Assert.True (m.wrong.fa1.activeSelf);
		Assert.Equal (0, m.solbi.AnimPlMeh1);
		run (1.1f);
		Assert.False (m.wrong.fa1.activeSelf);

		swipe (300, 460, 600, 460);
		Assert.Equal (1, m.bi.tut);
		Assert.True (m.bi.set2.activeSelf);
		Assert.False (m.bi.set1.activeSelf);
		run (0.7f);
		swipe (600, 460, 300, 460);
		Assert.Equal (2, m.bi.tut);
		Assert.True (m.bi.set3.activeSelf);
		run (0.7f);
		// The first downward swipe adds digit 2 and leaves tut at 2; the second makes code 22,
		// which ends the tutorial with tut at 10 and seoi1 set.
		swipe (1300, 700, 1300, 300);
		Assert.Equal (2, m.bi.tut);
		swipe (1300, 700, 1300, 300);
		Assert.Equal (10, m.bi.tut);
		Assert.True (m.bi.set4.activeSelf);
		Assert.Equal (1, m.animator1.GetInteger ("seoi1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("tutorial"));
		Assert.False (m.cpu.tut);
		Assert.False (m.stre.tut);
	}
}
