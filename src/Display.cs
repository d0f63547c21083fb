using UnityEngine;

public class Display : MonoBehaviour
{
    public GameObject display;
    // Start is called before the first frame update
    void Start()
    {
        // Scales from a 900 by 460 layout; 1800 by 920 gives (2, 2, 1).
        display.transform.localScale = new Vector3(Screen.width / 900f, Screen.height / 460f, 1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
