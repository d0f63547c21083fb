/*
 * Shows and hides two objects on delays: tr1 shows fa1 after two seconds, while fal hides it after
 * one, replacing any hide already pending.
 */
using UnityEngine;

public class setActive : MonoBehaviour {
	public GameObject fa1;
	public GameObject fa2;
	public void hud(){
		fa1.SetActive(false);
	}
	public void tr1(){
		Invoke ("tr",2f);
	}	
	public void tr(){
		fa1.SetActive(true);
	}
	public void next(){
		fa2.SetActive(true);
	}
	public void fal(){
		CancelInvoke("hud");
		Invoke ("hud",1f);
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
