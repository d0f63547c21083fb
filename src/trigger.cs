/*
 * Ends an exchange when a player crosses a boundary: player 1 below z 0.1, or player 2 above z
 * 12.2, clears nuhugd, resets both players through replay and gives that player a ShidoG penalty.
 */
using UnityEngine;

public class trigger : MonoBehaviour {

	public strength str;
	public PointSystem pSys;
	public Timer tim;
	public GameObject pl1;
	public GameObject pl2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (pl1.transform.position.z < 0.1f) {
			str.nuhugd = false;
			str.anSp = true;
			str.replay ();
			pSys.player = 1;
			pSys.ShidoG ();
		} 
		if (pl2.transform.position.z > 12.2f) {
			str.nuhugd = false;
			str.anSp = true;
			str.replay ();
			pSys.player = 2;
			pSys.ShidoG ();
		} 
	}
}
