/*
 * Component holding a rank name and its belt display color.
 */
using UnityEngine;

public class BeltClass : MonoBehaviour
{
    public string name;
    public Color color;

    private BeltClass(string na, Color col)
    {
        name = na;
        color = col;
    }
}
