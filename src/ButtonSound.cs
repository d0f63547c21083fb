using UnityEngine;

public class ButtonSound : MonoBehaviour
{
    public AudioSource ads;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Play restarts the clip from the start if it is already playing.
    /// </summary>
    public void click()
    {
        ads.Play();
    }
}
