/*
 * Runs the strength and stamina side of a two-player bout. Hit methods, called from other scripts,
 * lower one player's bars by a ratio of the two players' stats, and Update regenerates the bars
 * toward 1 and copies them into the sliders. Animator state tags set animation speed and pick
 * which score to award and when to reset. A round goes begin, then hits, then a tagged animation
 * that schedules replay and vnelgee. nuhugd gates this round logic, and nFalse clears it so each
 * result fires only once. Outside Bluetooth mode, per-player countdowns hand out penalties through
 * PointSystem.
 */
using UnityEngine;
using UnityEngine.UI;

public class strength : MonoBehaviour {

	public ShakeCamera shakeCam;
	public CameraMovement camMove;
	public PointSystem pSystem;
	public inputTouchManager InputTouch;
	public Timer tim;
	public Player1 _player1;
	public Player2 _player2;
	public GameObject player1;
	public GameObject player2;
	public GameObject rest;
	public GameObject camStart;
	public GameObject camPlay;
	public Transform cameraPos;
	public Transform shTra;
	public Transform shTraz;
	Vector3 tra1pos;
	Vector3 tra2pos;
	Quaternion tra1rot;
	Quaternion tra2rot;

	public Animator animator;
	public Animator animator1;

	public Slider pl1;
	public Slider pl2;
	public Slider pl1sta;
	public Slider pl2sta ;
	public Slider pl1Met;
	public Slider pl2Met;
	/// <summary>
	/// These bars stay in the range 0 to 1: the hit methods clamp them at 0, and Update caps them
	/// at 1 before copying them into the sliders.
	/// </summary>
	public float str1=0.5f;
	public float str2=1;
	public float sta1 = 1;
	public float sta2 = 1;
	public bool nuhugd = true;
	public bool tut = true;
	public float regeStr1;
	public float regeStr2;
	public float regeSta1;
	public float regeSta2;
	/// <summary>
	/// These are per-player countdowns in seconds and per-player counters; when either reaches
	/// zero, Update hands out a penalty and then restores 30 and 3.
	/// </summary>
	public float torguulTime1 = 30;
	public float torguulTime2 = 30;
	public int torguulIndex1=3;
	public int torguulIndex2=3;
	public bool shake=true;

	public bool blueTooth;

	public bool meh1;
	public bool meh2;
	public float speed1 = 1;
	public bool anSp;
	private int scoreCall;
	public Solbitsol solbi;


	public void bluetoothmode(){
		blueTooth=true;
	}
	public void noneMode(){
		blueTooth=false;
	}
	// Use this for initialization
	void Start () {
		// The start poses are captured before begin so that replay can put both players back;
		// player2 is later restored to the pose taken here from rest.
		tra1pos = player1.gameObject.transform.position;
		tra2pos = rest.gameObject.transform.position;
		tra1rot = player1.gameObject.transform.rotation;
		tra2rot = rest.gameObject.transform.rotation;

		begin ();

		// A stored value of 0 sets tut, which stops the countdowns and regeneration in Update.
		if (PlayerPrefs.GetInt ("tutorial") == 0) {
			tut = true;
		} else {
			tut = false;
		}
	}

	public void player1strM(){
		// With Strength 50 and Weight 10 for both players, this removes 50/500 = 0.1; the A
		// variants double the divisor and remove 0.05.
		str1 -= (float)_player2.Strength / (_player1.Strength * _player1.Weight);
	
		if (str1 < 0) {
			str1 = 0;
		}
	}
	public void player2strM(){		
		str2 -= (float)_player1.Strength /( _player2.Strength * _player2.Weight);
	
		if (str2 < 0) {
			str2 = 0;
		}
	}
	public void player1strA(){		
		str1 -= (float)_player2.Strength / (_player1.Strength * _player1.Weight*2);
	
		if (str1 < 0) {
			str1 = 0;
		}
	}
	public void player2strA(){		
		str2 -= (float)_player1.Strength / (_player2.Strength * _player2.Weight*2);
		if (str2 < 0) {
			str2 = 0;
		}
	}
	public void player1staM(){
		// Stamina hits are harsher: with Strength 50 and Weight 10 this removes 50/(500/10) = 1
		// and empties the bar, while the /5f variants remove 0.5.
		sta1 -= (_player2.Strength) / (_player1.Strength * _player1.Weight / 10f);

		if (sta1 < 0) {
			sta1 = 0;
		}
	}
	public void player2staM(){		
		sta2 -= (_player1.Strength) / ( _player2.Strength * _player2.Weight /10f);

		if (sta2 < 0) {
			sta2 = 0;
		}
	}
	public void player1sta(){		
		sta1 -= (_player2.Strength) / (_player1.Strength * _player1.Weight / 5f);

		if (sta1 < 0) {
			sta1 = 0;
		}
	}
	public void player2sta(){		
		sta2 -= (_player1.Strength) / ( _player2.Strength * _player2.Weight /5f);

		if (sta2 < 0) {
			sta2 = 0;
		}
	}
	public void begin(){
		torguulTime1=30;
		torguulTime2=30;
		torguulIndex1=3;
		torguulIndex2=3;

		camMove.daga=false;
		// The regeneration rate per second falls as the stat rises. Strength 60 gives 0.004, so an
		// empty bar takes 250 s to refill; Weight 70 gives 0.1 stamina per second.
		regeStr1 = (100-_player1.Strength) / 10000f ;
		regeStr2 = (100-_player2.Strength) / 10000f;
		regeSta1 = (100-_player1.Weight) / 300f;
		regeSta2 = (100-_player2.Weight) / 300f;		

		// The camera swap runs at 1 s, HajBegin at 1.5 s and camera following at 3 s, while the
		// play camera is snapped to its start pose at once.
		Invoke ("HajBegin", 1.5f);

		InputTouch.poss ();

		Invoke ("camBegin", 1f);
		Invoke ("camDaga", 3);

		camPlay.gameObject.transform.position = cameraPos.position;
		camPlay.gameObject.transform.rotation = cameraPos.rotation;
		shTra.position = shTraz.position;
		shTra.rotation = shTraz.rotation;

		}
	void camDaga(){
		camMove.daga=true;
	}
	void camBegin(){
		camPlay.SetActive (true);
		camStart.SetActive (false);
	}
	void HajBegin(){pSystem.HajBegin ();}
	void twoShido(){
		pl1Shido ();
		// The two penalties are 4 s apart, so the second replay comes after the first.
		Invoke ("pl2Shido", 4);
	}
	void pl1Shido(){
		// player is set before ShidoNon is called; nFalse halts the gated round logic, and anSp
		// lets replay rebind the animators and restore the poses.
		pSystem.player = 1;
		pSystem.ShidoNon ();
		nFalse ();
		anSp = true;
		replay ();
	}
	void pl2Shido(){
		pSystem.player = 2;
		pSystem.ShidoNon ();
		nFalse ();
		anSp = true;
		replay ();

	}
	// Update is called once per frame
	void Update () {
		
		if (nuhugd == true && tut == false) {	
			if (blueTooth == false) {
				torguulTime1 -= Time.deltaTime;
				torguulTime2 -= Time.deltaTime;

				// When both countdowns expire or both counters reach 0, both players are
				// penalized. Otherwise the expired player is penalized and reset to 30 s, and the
				// opponent gains 10 s. For example, if player 1 hits 0 while player 2 has 12 s
				// left, player 2 is left with 22 s.
				if ((torguulTime1 <= 0 && torguulTime2 <= 0) || (torguulIndex1 <= 0 && torguulIndex2 <= 0)) {
					twoShido ();
					torguulTime1 = 30;
					torguulTime2 = 30;
					torguulIndex1 = 3;
					torguulIndex2 = 3;
				} else if (torguulTime1 <= 0 || torguulIndex1 <= 0) {
					pl1Shido ();
					torguulTime1 = 30;
					torguulTime2+=10;
					torguulIndex1 = 3;
				} else if (torguulTime2 <= 0 || torguulIndex2 <= 0) {
					pl2Shido ();
					torguulTime1+=10;
					torguulTime2 = 30;
					torguulIndex2 = 3;
				}
			}

			// Regeneration adds the rate times the frame time and snaps to exactly 1 once it gets
			// there.
			if (str1 < 1) {
				str1 += regeStr1 * Time.deltaTime;
			} else {
				str1 = 1;
			}
			if (str2 < 1) {
				str2 += regeStr2 * Time.deltaTime;
			} else {
				str2 = 1;
			}
			if (sta1 < 1) {
				sta1 += regeSta1 * Time.deltaTime;
			} else {
				sta1 = 1;
			}
			if (sta2 < 1) {
				sta2 += regeSta2 * Time.deltaTime;
			} else {
				sta2 = 1;
			}
		}


		pl1.value = str1;
		pl2.value = str2;
		pl1sta.value = sta1;
		pl2sta.value = sta2;
		// animSpeed2 runs before animSpeed, so this frame's speeds are set before any result is
		// scheduled.
		animSpeed2 ();
		animSpeed ();

		if (nuhugd == true) {
			// Each frame one countdown is held at 30: player 1's while the animator is in a state
			// tagged meh, and player 2's otherwise, so only the other one runs down.
			if (animator.GetCurrentAnimatorStateInfo (0).IsTag ("meh") == true) {
				pSystem.player = 1;
				torguulTime1 = 30;

			} else {
				pSystem.player = 2;
				torguulTime2 = 30;
			}
		}
	}

	public void animSpeed1(){

		if (meh1 == true) {	
			speed1 = _player1.Speed * sta1 / 100f;
			if (speed1 < 0.6f) {
				speed1 = 0.6f;
			}
			meh1 = false;
		}
		if (animator1.GetCurrentAnimatorStateInfo (0).IsTag ("meh1") == true) {
			animator.speed = 30;
			animator1.speed = 30;
		} else {
			animator.speed = 1;
			animator1.speed = 1;
		}
	}
	public void animSpeed2(){
		if (meh1 == true) {	
			// Speed scales with stamina and has a floor of 0.6. For example, Speed 80 with stamina
			// 0.5 gives 0.4, which is raised to 0.6, while full stamina gives 0.8. Clearing the
			// flag means the value is computed once per request.
			speed1 = _player1.Speed * sta1 / 100f;
			if (speed1 < 0.6f) {
				speed1 = 0.6f;
			}
			meh1 = false;
		}
		if (meh2 == true) {	
			speed1 = _player2.Speed * sta2 / 100f;
			if (speed1 < 0.6f) {
				speed1 = 0.6f;
			}
			meh2 = false;
		}
		// shake stays false after one shake until replay sets it again, which gives one camera
		// shake per exchange.
		if (shake == true && (animator1.GetCurrentAnimatorStateInfo (0).IsTag ("shake") == true || animator.GetCurrentAnimatorStateInfo (0).IsTag ("shake") == true)) {
			
			shakeCam.DoShake();
			shake = false;
		}
		// A state tagged meh slows both animators to 0.07. A state tagged meh1 plays at speed1, or
		// at 2 in CPU mode, and any other state runs at 1.
		if (animator1.GetCurrentAnimatorStateInfo (0).IsTag ("meh") == true) {
			animator.speed = 0.07f;
			animator1.speed = 0.07f;
		} else {
			animator.speed = 1;
			animator1.speed = 1;
		}
		if (animator1.GetCurrentAnimatorStateInfo (0).IsTag ("meh1") == true) {
			if (solbi.cpuMode == true) {
				animator.speed = 2;
				animator1.speed = 2;
			} else {
				animator.speed = speed1;
				animator1.speed = speed1;
			}
		} else if (animator1.GetCurrentAnimatorStateInfo (0).IsTag ("meh") == false) {
			animator.speed = 1;
			animator1.speed = 1;
		}
	}

	void animSpeed(){
		if (nuhugd == true) {
			if (animator.GetCurrentAnimatorStateInfo (0).IsTag ("noreplay") == true) {
				// Update runs this each frame while the tag holds, so the nFalse call after
				// scheduling is what stops replay and vnelgee from being scheduled again.
				Invoke ("replay", 2.2f);

				scoreCall = 6;
				// scoreCall is read when vnelgee fires, so a second scheduling before then would
				// overwrite it.
				Invoke ("vnelgee", 2.2f);
				nFalse();
				anSp=true;
			}
			if (animator.GetCurrentAnimatorStateInfo (0).IsTag ("replay2") == true) {
				Invoke ("replay", 2f);

				scoreCall = 1;
				Invoke ("vnelgee", 2f);
				nFalse();
				anSp=true;
			}
			if (animator.GetCurrentAnimatorStateInfo (0).IsTag ("replay1") == true) {
				Invoke ("replay", 1.8f);

				// scoreCall is set after Invoke here and is still read in time, because the call
				// runs seconds later.
				Invoke ("vnelgee", 1.8f);	
				scoreCall = 2;
				nFalse ();
				anSp=true;
			}
			if (animator.GetCurrentAnimatorStateInfo (0).IsTag ("replay") == true) {
				Invoke ("replay", 1f);

				Invoke ("vnelgee", 1f);
				scoreCall = 3;
				nFalse();
				anSp=true;
			}
		}
	}

	void vnelgee(){
		// Each scoreCall value comes from a tag in animSpeed: noreplay gives 6, replay2 gives 1,
		// replay1 gives 2 and replay gives 3.
		switch (scoreCall) {
		case 1:
			pSystem.Yuko ();
			break;
		case 2:
			pSystem.Waza ();
			break;
		case 3:
			pSystem.Ippon ();
			break;
		case 4:
			pSystem.ShidoNon ();
			break;
		case 5:
			pSystem.ShidoG ();
			break;
		case 6:
			pSystem.hajime ();
			break;
		}
	}

	public void replay(){		
		tim.pause = false;
		// The timer always unpauses, but the animators rebind and the poses reset only when a
		// caller has set anSp. Clearing anSp and re-arming shake keeps this reset to once per
		// exchange.
		if (anSp == true) {
			animator.Rebind ();
			animator1.Rebind ();
			player1.gameObject.transform.rotation = tra1rot;
			player1.gameObject.transform.position = tra1pos;
			player2.gameObject.transform.rotation = tra2rot;
			player2.gameObject.transform.position = tra2pos;
			anSp = false;
			shake = true;
		}
	}
	public void nFalse(){
		nuhugd=false;
	}
}
