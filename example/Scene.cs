/*
 * Builds the career menu and the match as plain objects and links their components through public
 * fields, the way the scenes would. Each AddComponent runs that component's Awake at once, while
 * Start and Update wait for Host.Frame, so everything read later is wired here before the first
 * frame. Anything read in Awake, such as the PlayerPrefs profiles that Player1 and Player2 load,
 * must already be saved before a constructor runs. Scene.ui gives each Text and Slider field that
 * the wiring leaves empty an object of its own, and Scene.hidden gives objects that begin
 * inactive.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects that the game's scenes would hold and wires them as the scenes do. Scenes
/// are Unity assets and are not here.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Gives every public Text and Slider field of the component that is still empty a UI object
	/// of its own.
	/// </summary>
	public static T ui<T> (T component) {
		// GetFields() with no flags yields only public fields, taken from typeof(T), the type the
		// call names. A field that already holds a value, from the wiring or from the component's
		// own initializer, is skipped, so calling ui twice on one component adds nothing.
		foreach (FieldInfo f in typeof(T).GetFields ()) {
			if (f.GetValue (component) != null) {
				continue;
			}
			if (f.FieldType == typeof(Text)) {
				// Each Text or Slider gets a new active object of its own, so no two fields share
				// one, and their texts and values stay apart.
				f.SetValue (component, new GameObject ().AddComponent<Text> ());
			} else if (f.FieldType == typeof(Slider)) {
				f.SetValue (component, new GameObject ().AddComponent<Slider> ());
			}
		}
		// Returning the same component lets the calls below wrap AddComponent and keep its result
		// in one expression.
		return component;
	}

	/// <summary>
	/// Host.Frame skips Start and Update for components on this object until SetActive(true), which
	/// then runs their OnEnable.
	/// </summary>
	public static GameObject hidden () {
		GameObject g = new GameObject ();
		g.SetActive (false);
		return g;
	}
}

/// <summary>
/// The career menu: a career page with its 11 opponent rows, and the opponent panel it opens.
/// </summary>
public class CareerMenu {
	public GameObject panel = new GameObject ();
	/// <summary>
	/// The opponent panel starts hidden, so the CareerPlayer and BeltCalc placed on it below
	/// neither start nor update until it is shown.
	/// </summary>
	public GameObject next = Scene.hidden ();
	public GameObject prev = Scene.hidden ();
	public CPUPlayerNames names;
	public CareerSelect select;
	public CareerPlayer opponent;
	public BeltCalc belts;

	public CareerMenu (string career, int page) {
		names = panel.AddComponent<CPUPlayerNames> ();
		select = Scene.ui (panel.AddComponent<CareerSelect> ());
		select.CPN = names;
		select.ooroo = panel;
		select.next = next;
		select.prev = prev;
		select.CareerName.text = career;
		select.pageIndex = page;
		select.backList = new Image[11];
		for (int i = 0; i < 11; i++) {
			select.backList [i] = new GameObject ().AddComponent<Image> ();
		}
		opponent = Scene.ui (next.AddComponent<CareerPlayer> ());
		belts = next.AddComponent<BeltCalc> ();
		opponent.belCa = belts;
		belts.car = opponent;
	}
}

/// <summary>
/// The match: two fighters on a 1800 x 920 screen, the referee, bars, clock, scoreboard, results
/// and pause panels, camera and the tutorial's panels.
/// </summary>
public class Match {
	public GameObject fighter1 = new GameObject ();
	public GameObject fighter2 = new GameObject ();
	public GameObject rest = new GameObject ();
	public GameObject results = Scene.hidden ();
	public GameObject pausePanel = Scene.hidden ();
	public GameObject camStart = new GameObject ();
	public GameObject camPlay = Scene.hidden ();
	public GameObject shaker = new GameObject ();
	public Animator animator1;
	public Animator animator2;
	public Player1 player1;
	public Player2 player2;
	public Bi bi;
	public CPU cpu;
	public Solbitsol solbi;
	public strength stre;
	public inputTouchManager touch;
	public Timer timer;
	public PointSystem points;
	public trigger mat;
	public active act;
	public ControlPause pause;
	public ShakeCamera shake;
	public CameraMovement follow;
	public setActive good;
	public setActive wrong;
	public setActive endTut;

	public Match (float seconds) {
		// Set before any component is added, so an Awake that reads the screen size already sees
		// 1800 x 920; Program's swipes are given in these pixels.
		Screen.width = 1800;
		Screen.height = 920;
		Transform start1 = new GameObject ().transform;
		Transform start2 = new GameObject ().transform;
		start1.position = new Vector3 (0, 0, 4);
		start2.position = new Vector3 (0, 0, 8);
		// Turned 180 degrees about y, so the second start faces the first across the 4 units
		// between z 4 and z 8.
		start2.eulerAngles = new Vector3 (0, 180, 0);
		fighter1.transform.position = start1.position;
		// Only fighter1 is moved to its start. fighter2 stays at the origin, and rest takes the
		// second start's position and rotation instead.
		rest.transform.position = start2.position;
		rest.transform.rotation = start2.rotation;
		animator1 = fighter1.AddComponent<Animator> ();
		player1 = fighter1.AddComponent<Player1> ();
		animator2 = fighter2.AddComponent<Animator> ();
		player2 = fighter2.AddComponent<Player2> ();

		// Update order follows the add order across all objects: Bi, CPU, Solbitsol, strength,
		// inputTouchManager, Timer, PointSystem, trigger, active, ControlPause, ShakeCamera,
		// CameraMovement, then the three setActive. Both fighters' components come before all of
		// these, and CameraMovement, on the hidden camPlay, is skipped until camPlay is shown.
		GameObject referee = new GameObject ();
		bi = referee.AddComponent<Bi> ();
		cpu = referee.AddComponent<CPU> ();
		solbi = referee.AddComponent<Solbitsol> ();
		stre = Scene.ui (referee.AddComponent<strength> ());
		touch = referee.AddComponent<inputTouchManager> ();
		timer = Scene.ui (referee.AddComponent<Timer> ());
		points = Scene.ui (referee.AddComponent<PointSystem> ());
		mat = referee.AddComponent<trigger> ();
		act = Scene.ui (referee.AddComponent<active> ());
		pause = referee.AddComponent<ControlPause> ();
		shake = shaker.AddComponent<ShakeCamera> ();
		follow = camPlay.AddComponent<CameraMovement> ();
		good = referee.AddComponent<setActive> ();
		wrong = referee.AddComponent<setActive> ();
		endTut = referee.AddComponent<setActive> ();

		bi.set1 = Scene.hidden ();
		bi.set2 = Scene.hidden ();
		bi.set3 = Scene.hidden ();
		bi.set4 = Scene.hidden ();
		bi.good = good;
		bi.wrong = wrong;
		bi.endTut = endTut;
		bi.solbi = solbi;
		good.fa1 = Scene.hidden ();
		wrong.fa1 = Scene.hidden ();
		endTut.fa1 = Scene.hidden ();

		cpu.mat = new Material ();
		cpu.solbi = solbi;

		solbi.animator = animator1;
		solbi.ib = bi;
		solbi.cpu = cpu;
		solbi.pSystem = points;
		solbi._player1 = player1;
		solbi._player2 = player2;
		solbi.Stre = stre;
		solbi.InputTouch = touch;

		stre.shakeCam = shake;
		stre.camMove = follow;
		stre.pSystem = points;
		stre.InputTouch = touch;
		stre.tim = timer;
		stre._player1 = player1;
		stre._player2 = player2;
		stre.player1 = fighter1;
		stre.player2 = fighter2;
		stre.rest = rest;
		stre.camStart = camStart;
		stre.camPlay = camPlay;
		stre.cameraPos = new GameObject ().transform;
		stre.cameraPos.position = new Vector3 (0, 3, -4);
		stre.shTra = shaker.transform;
		stre.shTraz = new GameObject ().transform;
		// stre.animator is fighter 1's Animator, and stre.animator1 is fighter 2's.
		stre.animator = animator1;
		stre.animator1 = animator2;
		stre.solbi = solbi;

		touch.player1 = fighter1;
		touch.player2 = fighter2;
		touch.player1pos = start1;
		touch.player2pos = start2;
		touch.animator = animator1;

		// The match length in seconds, 60 when Program builds the match.
		timer.timer = seconds;
		timer.pSys = points;
		points.str = stre;
		points.tim = timer;
		points.act = act;
		mat.str = stre;
		mat.pSys = points;
		mat.tim = timer;
		mat.pl1 = fighter1;
		mat.pl2 = fighter2;
		act.d = results;
		act.pSys = points;
		act.pause = pause;
		act.careerModetrue ();
		pause.pauseObj = pausePanel;
		follow.player1 = fighter1;
		follow.player2 = fighter2;
	}
}
