using UnityEngine;

public class link : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void click(){
		// Opens a fixed store page through the platform's URL handler.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenletec.warlockwars");
	}
}
