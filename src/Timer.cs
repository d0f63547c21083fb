using UnityEngine;
using UnityEngine.UI;
using System;
public class Timer : MonoBehaviour {
	
	public Text timeText;
	
	public float timer;
	public bool pause;
	public PointSystem pSys;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Counts down only while pause is true; when it reaches zero, end() fires once and pause
		// turns false so it is not called again.
		if(timer>0 && pause){
			timer-=Time.deltaTime;
			timeText.text = String.Format ("{0}:{1}", (int)timer / 60, (int)timer % 60);
		}else if(pause){
			pSys.end();
			pause = false;
		}
	}
}
