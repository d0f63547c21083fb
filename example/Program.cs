using System;
using UnityEngine;

/// <summary>
/// Does the host's part that Unity does for the game: builds the career menu and the match as the
/// scenes would, runs frames, and turns the swipes read from standard input ("x1 y1 x2 y2" a line,
/// in screen pixels) into touches.
/// </summary>
public static class Program {
	public const float frame = 1f / 30;
	static int printed;

	public static void Main () {
		// The player profile of slot 0, as the device would hold it.
		PlayerPrefs.SetString ("Name0", "Player");
		PlayerPrefs.SetInt ("Strength0", 70);
		PlayerPrefs.SetInt ("Speed0", 80);
		PlayerPrefs.SetInt ("Weight0", 70);
		PlayerPrefs.SetInt ("Belt0", 0);

		CareerMenu menu = new CareerMenu ("8kyu", 0);
		Host.Frame (frame);
		menu.select.ok ();
		Host.Frame (frame);
		CareerPlayer o = menu.opponent;
		Console.WriteLine ("career {0}: {1} ({2}) against {3}", o.CarName.text, o.Name1.text, o.Belt1.text, o.Name2.text);
		Console.WriteLine ("strength {0} / {1}, speed {2} / {3}, weight {4} / {5}", o.Strength1.text, o.Strength2.text, o.Speed1.text, o.Speed2.text, o.Weight1.text, o.Weight2.text);
		menu.next.SetActive (false);

		Match match = new Match (60);
		match.fighter1.AddComponent<ThrowStates> ();
		match.fighter2.AddComponent<ThrowStates> ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] p = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length < 4) {
				continue;
			}
			Vector2 from = new Vector2 (float.Parse (p [0]), float.Parse (p [1]));
			Vector2 to = new Vector2 (float.Parse (p [2]), float.Parse (p [3]));
			swipe (from, to);
			for (int i = 0; i < 15; i++) {
				run (match);
			}
		}
		while (!match.results.activeSelf) {
			run (match);
		}
		Console.WriteLine ("result: won {0}, won by ippon {1}, cash {2}", match.act.txt1.text, match.act.txt2.text, match.act.txt3.text);
		Console.WriteLine ("saved: Won {0}, Cash0 {1}, 8kyu wins {2}, Belt {3}", PlayerPrefs.GetInt ("Won0"), PlayerPrefs.GetInt ("Cash0"), PlayerPrefs.GetInt ("8kyu0"), PlayerPrefs.GetInt ("Belt0"));
	}

	/// <summary>
	/// A swipe: a touch that begins, moves and ends, over three frames.
	/// </summary>
	public static void swipe (Vector2 from, Vector2 to) {
		foreach (TouchPhase phase in new TouchPhase[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended }) {
			Input.touches = new Touch[] { new Touch { phase = phase, position = phase == TouchPhase.Began ? from : to } };
			Host.Frame (frame);
		}
		Input.touches = new Touch[0];
	}

	/// <summary>
	/// Runs one frame, and prints the clock, the four bars and both scores once a second.
	/// </summary>
	static void run (Match match) {
		Host.Frame (frame);
		if ((int)Time.time > printed) {
			printed = (int)Time.time;
			strength s = match.stre;
			Console.WriteLine ("{0,5} strength {1:0.00} {2:0.00} stamina {3:0.00} {4:0.00} score {5} | {6}", match.timer.timeText.text,
				s.pl1.value, s.pl2.value, s.pl1sta.value, s.pl2sta.value, match.points.score1.text, match.points.score2.text);
		}
	}
}
