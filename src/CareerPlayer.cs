/*
 * Fills a two-column stat screen from values saved in PlayerPrefs, with the player on one side and
 * the current opponent on the other. Start and every Update call setP1 and then setP2, so the
 * labels pick up any saved change by the next frame. Player keys are the stat name plus the slot
 * number stored under "PI", while opponent keys end in "P". The belt number goes to belCa, and
 * importBelt writes one name and colour to both belt labels.
 */
using UnityEngine;
using System.Text;
using UnityEngine.UI;

public class CareerPlayer : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{	
		setP1();
		setP2();
	}

	public void setP1()
	{
		// A key that was never saved reads as 0, so an empty slot shows zeros and an empty name.
		Strength = PlayerPrefs.GetInt("Strength" + PlayerPrefs.GetInt("PI"));
		Speed = PlayerPrefs.GetInt("Speed" + PlayerPrefs.GetInt("PI"));
		Belt = PlayerPrefs.GetInt("Belt" + PlayerPrefs.GetInt("PI"));
		Weight = PlayerPrefs.GetInt("Weight" + PlayerPrefs.GetInt("PI"));
		Won = PlayerPrefs.GetInt("Won" + PlayerPrefs.GetInt("PI"));
		WonByIppon = PlayerPrefs.GetInt("WonByIppon" + PlayerPrefs.GetInt("PI"));
		Strength1.text = "" + Strength;
		Speed1.text = "" + Speed;
		belCa.CalcBelt1(Belt);
		Weight1.text = "" + Weight;
		Won1.text = "" + Won;
		WonByIppon1.text = "" + WonByIppon;
		Ranking1.text = "Testing";
		Name1.text = "" + PlayerPrefs.GetString("Name" + PlayerPrefs.GetInt("PI"));
	}

	public void setP2()
	{
		StrengthCPU = PlayerPrefs.GetInt("StrengthP");
		SpeedCPU = PlayerPrefs.GetInt("SpeedP");
		// The opponent takes the player's belt, so setP2 must run after setP1 each frame.
		BeltCPU = Belt;
		WeightCPU = PlayerPrefs.GetInt("WeightP");
		WonCPU = PlayerPrefs.GetInt("WonP");
		WonByIpponCPU = PlayerPrefs.GetInt("WonByIpponP");
		RankingCPU = 111;
		

		Strength2.text = "" + StrengthCPU;
		Speed2.text = "" + SpeedCPU;
		Weight2.text = "" + WeightCPU;
		Won2.text = "" + WonCPU;
		WonByIppon2.text = "" + WonByIpponCPU;
		Ranking2.text = "Testing";
		Name2.text = "" + PlayerPrefs.GetString("NameP");
	}

	// Update is called once per frame
	private void Update()
	{
		setP1();
		setP2();
	}

	public void importBelt(string na, Color col)
	{
		Belt2.text = na;
		Belt1.text = na;
		Belt2.color = col;
		Belt1.color = col;
	}

	public BeltCalc belCa;
	public Text CarName;
	public Text Strength1;
	public Text Speed1;
	public Text Belt1;
	public Text Weight1;
	public Text Won1;
	public Text WonByIppon1;
	public Text Ranking1;
	public Text Name1;
	public Text Strength2;
	public Text Speed2;
	public Text Belt2;
	public Text Weight2;
	public Text Won2;
	public Text WonByIppon2;
	public Text Ranking2;
	public Text Name2;
	private int Strength;
	private int Speed;
	private int Belt;
	private int Weight;
	private int Won;
	private int WonByIppon;
	private int Ranking;
	private int StrengthCPU;
	private int SpeedCPU;
	private int BeltCPU;
	private int WeightCPU;
	private int WonCPU;
	private int WonByIpponCPU;
	private int RankingCPU;
	private int index;
}
