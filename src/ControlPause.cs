using UnityEngine;

public class ControlPause : MonoBehaviour
{
    public GameObject pauseObj;

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Toggles pause. A timeScale of 0 also stops the CPU's Invoke timers, which run on scaled
    /// time.
    /// </summary>
    public void pause()
    {
        if (pauseObj.activeSelf)
        {
            Time.timeScale = 1;
            pauseObj.SetActive(false);
        }
        else
        {
            Time.timeScale = 0;
            pauseObj.SetActive(true);
        }
        
    }

    /// <summary>
    /// Ends the pause: the un-pausing half of pause().
    /// </summary>
    public void off()
    {
        Time.timeScale = 1;
        pauseObj.SetActive(false);
    }
}
