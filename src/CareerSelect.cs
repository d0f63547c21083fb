using UnityEngine;
using UnityEngine.UI;

public class CareerSelect : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
	}

	// Update is called once per frame
	private void Update()
	{
		next.GetComponent<CareerPlayer>().CarName.text = CareerName.text;
		// ind counts opponents already beaten in this career for this slot, from 0 to 11; a
		// missing key gives 0, and wins past the eleventh still show 11.
		ind = Mathf.Min(PlayerPrefs.GetInt(CareerName.text + PlayerPrefs.GetInt("PI")), 11);
		PlayerPrefs.SetString("currentCareer", CareerName.text);
		// Eleven opponents fill the slider, so 4 wins gives 0.36.
		percentSlider.value = ind / 11f;
		for (int i = 0; i < 11 - ind; i++)
		{
			// Rows are ordered from last opponent to first: with ind 4, rows 0-6 are grey, row 6
			// then turns blue as next, rows 7-10 are green.
			backList[i].color = new Color(0.7882353f, 0.7882353f, 0.7882353f);
		}
		if (ind < 11)
		{
			backList[11 - ind - 1].color = Color.blue;
		}
		for (int j = 11 - ind; j < 11; j++)
		{
			backList[j].color = Color.green;
		}
	}

	public void ok()
	{
		ooroo.SetActive(false);
		next.SetActive(true);
		// With ind 4 the CPU index is 6, the blue row; with all 11 beaten, the last opponent (0)
		// again.
		CPN.setCPUPlayer(Mathf.Max(10 - ind, 0), pageIndex);
	}

	public void back()
	{
		prev.SetActive(true);
		ooroo.SetActive(false);
	}

	public CPUPlayerNames CPN;
	public GameObject ooroo;
	public GameObject next;
	public GameObject prev;
	public Text CareerName;
	public Text[] nameList;
	public Image[] imageList;
	public Image[] backList;
	public Slider percentSlider;
	public int pageIndex;
	public int ind;
}
