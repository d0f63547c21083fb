using UnityEngine;

/// <summary>
/// Player 2's stats for the match: the opponent profile that CPUPlayerNames.set() saves.
/// </summary>
public class Player2 : MonoBehaviour {
	public int Strength;
	public int Speed;
	public int Weight;

	void Awake () {
		Strength = PlayerPrefs.GetInt ("StrengthP");
		Speed = PlayerPrefs.GetInt ("SpeedP");
		Weight = PlayerPrefs.GetInt ("WeightP");
	}

	public int getStrength () {
		return Strength;
	}
}
