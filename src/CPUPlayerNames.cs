/*
 * Generates an opponent's stats and name, either from a career level or from given base values,
 * and stores them in PlayerPrefs under keys ending in P.
 */
using UnityEngine;

public class CPUPlayerNames : MonoBehaviour
{
	private int sel;
	public string[] Finame = { "Henk", "Ryu", "Khaibulaev", "Maxim", "Cyrille", "Luciano", "Dimitri", "Elio", "Jake", "Elmar", "Nicholas"};
	public string[] Laname = { "GROL", "SHICHINOHE", "TAGIR", "RAKOV", "MARET", "CORREA", "PETERS", "VERDE", "BENSTED", "GASIMOV", "DELPOPOLO"};
	public string name;
	public int belt;
	public int strength;
	public int speed;
    public int weight;
	public int won;
	public int wonByIppon;

	public void setCPUPlayer(int index, int career)
	{
		sel = index;
		belt = career;
		// The int Random.Range excludes its maximum, so each stat is 60 plus a value from career*5
		// to career*5+4; for example, career 3 gives 75 to 79.
		strength = (60 + Random.Range(career * 5, (career * 5  + 5)));
		speed = (60 + Random.Range(career * 5, (career * 5  + 5)));
		weight = (60 + Random.Range(career * 5, (career * 5  + 5)));
		won = (Random.Range(career * 5, career * 5  + 5 + index));
		wonByIppon = (Random.Range(career * 5, career * 5  + 5 + index));
		set();
	}
	public void setCPUPlayer1(int index, int str, int sp, int wei, int bel)
	{
		belt = bel;
		sel = index;
		// Each stat lands between two below and one above the given value.
		strength = Random.Range(str - 2, str + 2);
        speed = Random.Range(sp - 2, sp + 2);
        weight = Random.Range(wei - 2, wei + 2);
		won = Random.Range(0, 50);
		wonByIppon = Random.Range(0, 50);
        set();
    }
    /// <summary>
    /// Clamps stats to 100 before saving. The index must be 0 to 10 to pick a name from the two
    /// 11-entry arrays.
    /// </summary>
    public void set()
    {
        if (strength > 100) strength = 100;
        if (speed > 100) speed = 100;
        if (weight > 100) weight = 100;
        PlayerPrefs.SetInt("StrengthP", strength);
        PlayerPrefs.SetInt("SpeedP", speed);
        PlayerPrefs.SetInt("BeltP", belt);
        PlayerPrefs.SetInt("WeightP", weight);
        PlayerPrefs.SetInt("WonP", won);
        PlayerPrefs.SetInt("WonByIpponP", wonByIppon);
        PlayerPrefs.SetInt("ModelNumberP", 0);
        PlayerPrefs.SetString("NameP", Finame[sel] + " " + Laname[sel]);
    }


}
