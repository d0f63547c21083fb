using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the animator controller's part for a fighter's Animator, since that asset isn't here.
/// When a throw parameter with suffix 1 becomes 1 the state is tagged "meh", with suffix 2 "meh1";
/// a second later the tag follows that parameter's value. "duus" ends after half a second, and
/// Rebind clears the state.
/// </summary>
public class ThrowStates : MonoBehaviour {
	static readonly string[] throws = { "uki1", "ouchi1", "kouchi1", "seoi1", "uchi1", "uki2", "ouchi2", "kouchi2", "seoi2", "uchi2" };
	static readonly string[] tags = { "duus", "replay", "replay1", "replay2", "noreplay" };
	Dictionary<string, int> last = new Dictionary<string, int> ();
	string playing;
	float since;

	void Update () {
		Animator anim = GetComponent<Animator> ();
		if (anim.stateTag == "") {
			playing = null;
		}
		foreach (string t in throws) {
			int value = anim.GetInteger (t);
			int before;
			last.TryGetValue (t, out before);
			if (value == 1 && before != 1 && playing == null) {
				playing = t;
				since = Time.time;
				anim.stateTag = t.EndsWith ("1") ? "meh" : "meh1";
			}
			last [t] = value;
		}
		if (playing != null && Time.time - since >= 1 && anim.stateTag.StartsWith ("meh")) {
			anim.stateTag = tags [anim.GetInteger (playing)];
			since = Time.time;
		} else if (anim.stateTag == "duus" && Time.time - since >= 0.5f) {
			anim.stateTag = "";
		}
	}
}
