using UnityEngine;
using Xunit;

// The engine stand-in holds static state (PlayerPrefs, clock, objects): tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts each test on an empty host, with the saved player of slot 0 and its opponent.
/// </summary>
public abstract class Scenes {
	protected Scenes () {
		Host.Reset ();
		PlayerPrefs.SetInt ("Strength0", 70);
		PlayerPrefs.SetInt ("Speed0", 80);
		PlayerPrefs.SetInt ("Weight0", 70);
		PlayerPrefs.SetInt ("StrengthP", 62);
		PlayerPrefs.SetInt ("WeightP", 60);
	}

	protected static void run (float seconds) {
		for (float t = 0; t < seconds; t += Program.frame) {
			Host.Frame (Program.frame);
		}
	}

	/// <summary>
	/// A match after the tutorial, its clock of the given seconds running; the CPU is left out, as in Bluetooth mode.
	/// </summary>
	protected static Match playing (float seconds = 60) {
		PlayerPrefs.SetInt ("tutorial", 1);
		Match m = new Match (seconds);
		m.cpu.bluetoothmode ();
		run (1.6f);
		return m;
	}
}
