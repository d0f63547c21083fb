using UnityEngine;

/// <summary>
/// Player 1's stats for the match: the saved player of slot "PI", as CareerPlayer reads them.
/// They load in Awake, so strength's Start already sees them.
/// </summary>
public class Player1 : MonoBehaviour {
	public int Strength;
	public int Speed;
	public int Weight;

	void Awake () {
		Strength = PlayerPrefs.GetInt ("Strength" + PlayerPrefs.GetInt ("PI"));
		Speed = PlayerPrefs.GetInt ("Speed" + PlayerPrefs.GetInt ("PI"));
		Weight = PlayerPrefs.GetInt ("Weight" + PlayerPrefs.GetInt ("PI"));
	}

	public int getStrength () {
		return Strength;
	}
}
