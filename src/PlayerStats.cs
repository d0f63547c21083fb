using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's belt, which BeltCalc.CalcBelt sends back through importBelt.
/// </summary>
public class PlayerStats : MonoBehaviour
{
    public BeltCalc belCa;
    public Text belt;

    void Start()
    {
        belCa.CalcBelt(PlayerPrefs.GetInt("Belt" + PlayerPrefs.GetInt("PI")));
    }

    public void importBelt(string na, Color col)
    {
        belt.text = na;
        belt.color = col;
    }
}
