using UnityEngine;

public class support : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Public so a UI Button's OnClick can call it.
    /// </summary>
    public void suppertMe()
    {
        Application.OpenURL("https://www.patreon.com/example-creator");
    }
}
