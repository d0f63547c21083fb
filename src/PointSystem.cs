using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// The scoreboard and the referee's calls. player (1 or 2) is who scores or is penalised; the
/// callers set it before each call. Once the match is over, no call changes it.
/// </summary>
public class PointSystem : MonoBehaviour {
	public int player;
	public strength str;
	public Timer tim;
	public active act;
	public Text score1;
	public Text score2;
	private int[] yuko = new int[3];
	private int[] waza = new int[3];
	private int[] shido = new int[3];
	private bool over;

	/// <summary>
	/// Resumes play after a stop: strength's nuhugd back on and the clock running again.
	/// </summary>
	public void hajime () {
		if (!over) {
			str.nuhugd = true;
			tim.pause = true;
		}
	}
	public void HajBegin () {
		hajime ();
	}
	public void Yuko () {
		add (yuko);
	}
	/// <summary>
	/// A second waza-ari of the same fighter is an ippon.
	/// </summary>
	public void Waza () {
		add (waza);
		if (waza [player] == 2) {
			Ippon ();
		}
	}
	public void ShidoNon () {
		add (shido);
	}
	public void ShidoG () {
		add (shido);
	}
	/// <summary>
	/// Counts the call for player, shows both sides and resumes play a second later.
	/// </summary>
	void add (int[] count) {
		if (!over) {
			count [player]++;
			score1.text = String.Format ("W{0} Y{1} S{2}", waza [1], yuko [1], shido [1]);
			score2.text = String.Format ("W{0} Y{1} S{2}", waza [2], yuko [2], shido [2]);
			Invoke ("hajime", 1f);
		}
	}
	public void Ippon () {
		if (!over) {
			stop ();
			if (player == 1) {
				act.ippon ();
			} else {
				act.lose ();
			}
		}
	}
	/// <summary>
	/// Time is up: player 1 wins when ahead on waza-ari, then on yuko, then on fewer shido.
	/// </summary>
	public void end () {
		if (!over) {
			stop ();
			if (waza [1] != waza [2] ? waza [1] > waza [2] : yuko [1] != yuko [2] ? yuko [1] > yuko [2] : shido [1] < shido [2]) {
				act.won ();
			} else {
				act.lose ();
			}
		}
	}
	/// <summary>
	/// Stops play and the clock and shows the results panel, which active.ac() hides.
	/// </summary>
	void stop () {
		over = true;
		str.nuhugd = false;
		tim.pause = false;
		act.d.SetActive (true);
	}
}
