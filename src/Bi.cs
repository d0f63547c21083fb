/*
 * Reads touch swipes, sorts each into one of eight gestures by screen half, dominant axis and
 * direction, and forwards them to Solbitsol as player-one actions. The tut field gates which
 * gestures are accepted. When the saved "tutorial" value is 0, play starts at step 0 with set1
 * shown; each correct swipe advances to the next step, swaps the visible hint object and flashes
 * good, while a wrong swipe flashes wrong. With tut at 10, every mapped gesture goes straight to
 * solbi. While blueTooth is set, all gesture handlers do nothing, although the touch loop keeps
 * running.
 */
using UnityEngine;

public class Bi : MonoBehaviour
{
    public GameObject set1;
    public GameObject set2;
    public GameObject set3;
    public GameObject set4;
    public setActive good;
    public setActive wrong;
    public setActive endTut;

    public Solbitsol solbi;

    /// <summary>
    /// Start and end of the tracked touch; every touch in the loop shares these two fields, so with
    /// several fingers down a Began or Moved from one finger overwrites the positions of another.
    /// </summary>
    private Vector2 fingerStart;
    private Vector2 fingerEnd;

    public bool blueTooth;
    /// <summary>
    /// Tutorial step: 0, 1 and 2 are the guided steps and 10 means normal play; this class assigns
    /// only those four values.
    /// </summary>
    public int tut;



    public void bluetoothmode()
    {
        blueTooth = true;
    }
    public void noneMode()
    {
        blueTooth = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 when the key was never saved, so a first run starts the tutorial, and
        // any other stored value skips it.
        if (PlayerPrefs.GetInt("tutorial") == 0)
        {
            tut = 0;
            set1.SetActive(true);
        }
        else
        {
            tut = 10;
        }
    }

    // Update is called once per frame
    void Update()
    {
        foreach (Touch t in Input.touches)
        {

            if (t.phase == TouchPhase.Began)
            {
                fingerStart = t.position;
                fingerEnd = t.position;
            }

            if (t.phase == TouchPhase.Moved)
            {
                fingerEnd = t.position;
            }

            if (t.phase == TouchPhase.Ended)
            {
                // A swipe whose start and end lie on opposite sides of the midline is discarded.
                // Because Screen.width / 2 is integer division, a touch exactly on the midline
                // counts as neither side here and as the right half below.
                if ((fingerStart.x < Screen.width / 2 && fingerEnd.x > Screen.width / 2) || (fingerStart.x > Screen.width / 2 && fingerEnd.x < Screen.width / 2))
                {
                    continue;
                }
                // The larger of the x and y displacements picks the axis, and a tie counts as
                // vertical; movement must exceed 20 pixels or nothing fires. Example on a
                // 1080-wide screen: start (100, 300) and end (40, 310) both stay left of 540, dx
                // 60 beats dy 10, and start minus end is 60 > 20, so RZvvn is called.
                if (Mathf.Abs(fingerStart.x - fingerEnd.x) > Mathf.Abs(fingerStart.y - fingerEnd.y))
                {
                    //horizontal
                    if (fingerStart.x < Screen.width / 2)
                    {
                        //left
                        if (fingerStart.x - fingerEnd.x > 20)
                        {
                            RZvvn();
                        }
                        else if (fingerEnd.x - fingerStart.x > 20)
                        {
                            RBaruun();
                        }
                    }
                    else
                    {
                        //right
                        if (fingerStart.x - fingerEnd.x > 20)
                        {

                            LZvvn4();
                        }
                        else if (fingerEnd.x - fingerStart.x > 20)
                        {
                            LBaruun3();
                        }

                    }
                }
                else
                {
                    //vertical
                    if (fingerStart.x < Screen.width / 2)
                    {
                        //left
                        if (fingerStart.y - fingerEnd.y > 20)
                        {

                            RDooshooProtect();
                        }
                        else if (fingerEnd.y - fingerStart.y > 20)
                        {

                            RDeeshee();
                        }

                    }
                    else
                    {
                        //right
                        if (fingerStart.y - fingerEnd.y > 20)
                        {

                            LDooshoo2();
                        }
                        else if (fingerEnd.y - fingerStart.y > 20)
                        {

                            LDeeshee1();
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// Active only in normal play; at any tutorial step this swipe counts as wrong.
    /// </summary>
    public void LDeeshee1()
    {
        if (!blueTooth)
        {
            if (tut == 10)
            {
                solbi.addPl1M(1);
            }
            else
            {
                wrong.tr();
                wrong.fal();
            }
        }
    }
    public void LDooshoo2()
    {
        if (!blueTooth)
        {
            // Step 2 accepts this swipe without advancing tut: two of them make code 22, and
            // Solbitsol.sendMeh ends the tutorial when that seoi starts.
            if (tut == 2)
            {
                solbi.addPl1M(2);
            }
            else if (tut == 10)
            {
                solbi.addPl1M(2);
            }
            else
            {
                wrong.tr();
                wrong.fal();
            }
        }
    }
    public void LBaruun3()
    {
        if (!blueTooth)
        {
            if (tut == 10)
            {
                solbi.addPl1M(3);
            }
            else
            {
                wrong.tr();
                wrong.fal();
            }
        }
    }

    public void LZvvn4()
    {
        if (!blueTooth)
        {
            if (tut == 10)
            {
                solbi.addPl1M(4);
            }
            else
            {
                wrong.tr();
                wrong.fal();
            }
        }
    }

    public void RDeeshee()
    {
        if (!blueTooth)
        {
        }

    }
    /// <summary>
    /// Sends a protect action instead of a move and, like the other non-tutorial gestures, is
    /// rejected until tut reaches 10.
    /// </summary>
    public void RDooshooProtect()
    {
        if (!blueTooth)
        {
            if (tut == 10)
            {
                solbi.protect1click();
            }
            else
            {
                wrong.tr();
                wrong.fal();
            }

        }
    }
    /// <summary>
    /// First tutorial step: at tut 0 it adds the action, moves to step 1 and swaps the hint from
    /// set1 to set2. At steps 1 and 2 it counts as a wrong swipe.
    /// </summary>
    public void RBaruun()
    {
        if (!blueTooth)
        {
            if (tut == 0)
            {
                solbi.addPl1(1);
                tut = 1;
                set1.SetActive(false);
                set2.SetActive(true);
                good.tr();
                good.fal();
            }
            else if (tut == 10)
            {
                solbi.addPl1(1);
            }
            else
            {
                wrong.tr();
                wrong.fal();
            }
        }
    }

    /// <summary>
    /// Second tutorial step: accepted at tut 1, it shows set3 and moves to step 2, where only
    /// LDooshoo2 is accepted.
    /// </summary>
    public void RZvvn()
    {
        if (!blueTooth)
        {
            if (tut == 1)
            {
                solbi.addPl1(2);
                set2.SetActive(false);
                set3.SetActive(true);
                good.tr();
                good.fal();
                tut = 2;
            }
            else if (tut == 10)
            {
                solbi.addPl1(2);
            }
            else
            {
                wrong.tr();
                wrong.fal();
            }
        }
    }
}
