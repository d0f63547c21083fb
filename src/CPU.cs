/*
 * Drives a computer opponent with two self-rescheduling timers that send player-two actions to
 * Solbitsol. Start reads the saved tutorial flag and then schedules RandomAlh and RandomMeh. Each
 * timer waits a random delay around alhaa or meh and reschedules itself on every call, so both
 * loops run for the component's lifetime. While tut or BlueMode is true, they fire no actions but
 * keep rescheduling.
 */
using UnityEngine;

public class CPU : MonoBehaviour
{
    public Material mat;
    public Solbitsol solbi;
    public bool BlueMode;
    public float alhaa = 1;
    public float meh = 1;
    public float range = 0.5f;
    public bool tut = true;

    public void bluetoothmode()
    {
        BlueMode = true;
    }
    public void noneMode()
    {
        BlueMode = false;
    }
    public void tutorialModeFalse()
    {
        tut = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("tutorial") == 0)
        {
            tut = true;
        }
        else
        {
            tut = false;
        }
        // Random.Range with floats includes both ends, so with the default values the first delay
        // falls between 0.5 and 1.5 seconds.
        Invoke("RandomAlh", Random.Range(alhaa - range, alhaa + range));
        Invoke("RandomMeh", Random.Range(meh - range, meh + range));
    }

    // Update is called once per frame
    void Update()
    {

    }
    void RandomAlh()
    {
        if (!tut && !BlueMode)
        {
            // Both outcomes call addPl2(1), so every active tick sends that action.
            switch (Random.Range(0, 2))
            {
                case 0:
                    solbi.addPl2(1);
                    break;
                case 1:
                    solbi.addPl2(1);
                    break;
            }
            Invoke("RandomAlh", Random.Range(alhaa - range, alhaa + range));
        }
        else
        {
            Invoke("RandomAlh", Random.Range(alhaa - range, alhaa + range));
        }
    }
    void RandomMeh()
    {
        if (!tut && !BlueMode)
        {
            // Each active tick has an even chance of doing nothing or calling mehMet.
            switch (Random.Range(0, 2))
            {
                case 0:
                    break;
                case 1:
                    mehMet();
                    break;
            }
            Invoke("RandomMeh", Random.Range(meh - range, meh + range));
        }
        else
        {
            Invoke("RandomMeh", Random.Range(meh - range, meh + range));
        }
    }

    void mehMet()
    {
        // The integer overload excludes its upper bound, so this picks 0 to 4: one of five codes,
        // each with equal odds.
        switch (Random.Range(0, 5))
        {
            case 0:
                solbi.addPl2M(12);
                break;
            case 1:
                solbi.addPl2M(13);
                break;
            case 2:
                solbi.addPl2M(14);
                break;
            case 3:
                solbi.addPl2M(22);
                break;
            case 4:
                solbi.addPl2M(42);
                break;
            case 5:
                break;
            case 6:
                break;

        }
    }
}
