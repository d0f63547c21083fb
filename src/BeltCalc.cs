/*
 * Turns a zero-based rank index into a judo-style rank label and, through two entry points, a belt
 * color. calc returns only the label, while CalcBelt and CalcBelt1 pick the same label plus a
 * Color and pass both to importBelt on pls or car respectively. The three mappings are separate
 * switch statements, so any change to one rank has to be repeated in all three to keep text and
 * belt in step.
 */
using UnityEngine;

public class BeltCalc : MonoBehaviour
{
    /// <summary>
    /// Receives belts from CalcBelt; it must be assigned in the Inspector before that method runs,
    /// since it is dereferenced without a check.
    /// </summary>
    public PlayerStats pls;
    /// <summary>
    /// Receives belts from CalcBelt1, with the same assignment requirement as pls.
    /// </summary>
    public CareerPlayer car;
    public GameObject pipe1;
    public GameObject pipe2;
    public GameObject pipe3;
    public GameObject pipe4;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void pl1belt(int k)
    {

    }
    public void pl2belt(int k)
    {
        
    }

    /// <summary>
    /// Returns the label for index k. Index 0 is "8 kyu", and each step up lowers the kyu number
    /// until 7 gives "1 kyu"; then 8 gives "1 dan" and 16 gives "9 dan". Every other value,
    /// including 17 and above and any negative index, falls to the default "10 dan".
    /// </summary>
    public string calc(int k)
    {
        // Switching on k + 1 makes the cases one-based, so case 1 handles k = 0; for k = -1 the
        // switch sees 0, matches no case and returns the default.
        switch (k + 1)
        {
            case 1:
                return "8 kyu";
                
            case 2:
                return "7 kyu";
                
            case 3:
                return "6 kyu";
                
            case 4:
                return "5 kyu";
                
            case 5:
                return "4 kyu";
                
            case 6:
                return "3 kyu";
                
            case 7:
                return "2 kyu";
                
            case 8:
                return "1 kyu";
                
            case 9:
                return "1 dan";
                
            case 10:
                return "2 dan";
                
            case 11:
                return "3 dan";
                
            case 12:
                return "4 dan";
                
            case 13:
                return "5 dan";
                
            case 14:
                return "6 dan";
              
            case 15:
                return "7 dan";
               
            case 16:
                return "8 dan";
                
            case 17:
                return "9 dan";
                
            default:
                return "10 dan";
                    
        }
    }

    /// <summary>
    /// Uses the same index-to-label mapping as calc, but also picks a belt Color and passes both to
    /// pls.importBelt; for example, k = 4 reaches case 5 and sends "4 kyu" with Color.blue.
    /// </summary>
    public void CalcBelt(int k)
    {
        switch (k + 1)
        {
            case 1:
                pls.importBelt("8 kyu", Color.white);


                break;
            case 2:
                pls.importBelt("7 kyu", Color.yellow);


                break;
            case 3:
                // Index 2 is the only rank given the RGB value (1, 0.4, 0).
                pls.importBelt("6 kyu", new Color(1.0f, 0.4f, 0, 1));


                break;
            case 4:
                pls.importBelt("5 kyu", Color.green);


                break;
            case 5:
                pls.importBelt("4 kyu", Color.blue);


                break;
            case 6:
                // Indices 5, 6 and 7 all share the RGB value (0.6, 0.2, 0), so these three ranks
                // differ only in their label.
                pls.importBelt("3 kyu", new Color(0.6f, 0.2f, 0, 1));


                break;
            case 7:
                pls.importBelt("2 kyu", new Color(0.6f, 0.2f, 0, 1));


                break;
            case 8:
                pls.importBelt("1 kyu", new Color(0.6f, 0.2f, 0, 1));


                break;
            case 9:
                // Dan ranks 1 through 5 (indices 8 to 12) all use Color.black.
                pls.importBelt("1 dan", Color.black);


                break;
            case 10:
                pls.importBelt("2 dan", Color.black);


                break;
            case 11:
                pls.importBelt("3 dan", Color.black);


                break;
            case 12:
                pls.importBelt("4 dan", Color.black);


                break;
            case 13:
                pls.importBelt("5 dan", Color.black);


                break;
            case 14:
                // From "6 dan" onward every rank, including the default, uses Color.red.
                pls.importBelt("6 dan", Color.red);

         
                break;
            case 15:
                pls.importBelt("7 dan", Color.red);

                
                break;
            case 16:
                pls.importBelt("8 dan", Color.red);

                
                break;
            case 17:
                pls.importBelt("9 dan", Color.red);

                
                break;
            // Reached for k of 17 or more and for any negative k, matching calc's default label.
            default:
                pls.importBelt("10 dan", Color.red);

                
                break;
        }
    }

    /// <summary>
    /// Mirrors CalcBelt, sending the identical label and color pairs to car.importBelt instead of
    /// pls.
    /// </summary>
    public void CalcBelt1(int k)
    {
        switch (k + 1)
        {
            case 1:
                car.importBelt("8 kyu", Color.white);


                break;
            case 2:
                car.importBelt("7 kyu", Color.yellow);


                break;
            case 3:
                car.importBelt("6 kyu", new Color(1.0f, 0.4f, 0, 1));


                break;
            case 4:
                car.importBelt("5 kyu", Color.green);


                break;
            case 5:
                car.importBelt("4 kyu", Color.blue);


                break;
            case 6:
                car.importBelt("3 kyu", new Color(0.6f, 0.2f, 0, 1));


                break;
            case 7:
                car.importBelt("2 kyu", new Color(0.6f, 0.2f, 0, 1));


                break;
            case 8:
                car.importBelt("1 kyu", new Color(0.6f, 0.2f, 0, 1));


                break;
            case 9:
                car.importBelt("1 dan", Color.black);


                break;
            case 10:
                car.importBelt("2 dan", Color.black);


                break;
            case 11:
                car.importBelt("3 dan", Color.black);


                break;
            case 12:
                car.importBelt("4 dan", Color.black);


                break;
            case 13:
                car.importBelt("5 dan", Color.black);


                break;
            case 14:
                car.importBelt("6 dan", Color.red);


                break;
            case 15:
                car.importBelt("7 dan", Color.red);


                break;
            case 16:
                car.importBelt("8 dan", Color.red);


                break;
            case 17:
                car.importBelt("9 dan", Color.red);


                break;
            default:
                car.importBelt("10 dan", Color.red);


                break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
