using UnityEngine;

public class AddCash : MonoBehaviour {
	/// <summary>
	/// The reward for a finished ad: 100 into the purse that active.won() pays into.
	/// </summary>
	public void addCash () {
		PlayerPrefs.SetInt ("Cash0", PlayerPrefs.GetInt ("Cash0") + 100);
	}
}
