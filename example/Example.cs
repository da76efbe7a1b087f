using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the scenes 4, 6, 9, 10 and 11 as their scene files would wire them,
/// plays the steps given as arguments, and prints the screen at each "show" and after the last
/// step. The shot: and result: steps stand in for the shooting and the penalty match, which this
/// project does not hold.
/// </summary>
public static class Example {

	// The scene's round controller, whose methods the uGUI buttons call.
	static MonoBehaviour controller;

	public static void Main (string[] args) {
		Register ();
		foreach (string step in args) {
			Step (step);
		}
		Console.Write (Show ());
	}

	public static void Register () {
		Screen.width = 1000;
		Screen.height = 1000;
		Engine.Register (4, GoalRound);
		Engine.Register (6, TargetRound);
		Engine.Register (9, WalkOn);
		Engine.Register (10, Match);
		Engine.Register (11, Result);
	}

	static GameObject Make (string name, bool active) {
		GameObject o = new GameObject (name);
		o.SetActive (active);
		return o;
	}

	static Text Label (string name) {
		return new GameObject (name).AddComponent<Text> ();
	}

	static GameObject TimerObject (string name, float seconds) {
		GameObject o = new GameObject (name);
		o.AddComponent<Timer> ().seconds = seconds;
		return o;
	}

	static void TargetRound () {
		TargetShootController c = new GameObject ("TargetShootController").AddComponent<TargetShootController> ();
		c.PausePanel = new GameObject ("PausePanel");
		c.LosePanel = new GameObject ("LosePanel");
		c.WInPanel = new GameObject ("WInPanel");
		c.DrawnPanel = Make ("DrawnPanel", false);
		c.timeAttack = TimerObject ("timeAttack", 60);
		c.Levels = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			c.Levels[i] = new GameObject ("Levels[" + i + "]");
		}
		c.Chanceso = new GameObject ("Chanceso");
		c.ChancesT = Label ("ChancesT");
		c.coins = Label ("coins");
		c.MissionText = Label ("MissionText");
		c.MissionTextObj = new GameObject ("MissionTextObj");
		new GameObject ("GoalKeeper").AddComponent<GoalKeeperRootMotion> ();
		GameObject target = new GameObject ("Target");
		target.AddComponent<Animator> ();
		target.AddComponent<targetMovement> ();
		new GameObject ("Shooter").AddComponent<DemoShoot> ();
		controller = c;
	}

	static void GoalRound () {
		UIREsults r = new GameObject ("UIREsults").AddComponent<UIREsults> ();
		r.PauseP = new GameObject ("PauseP");
		r.GameOverP = new GameObject ("GameOverP");
		r.GaolsScored = Label ("GaolsScored");
		r.GameGaols = Label ("GameGaols");
		r.GameCoins = Label ("GameCoins");
		r.GameOverCoins = Label ("GameOverCoins");
		r.MissionText = Label ("MissionText");
		r.Timer0 = TimerObject ("Timer0", 60);
		r.TimeImg = new GameObject ("TimeImg");
		r.choices = new GameObject ("choices");
		r.missionobje = Make ("missionobje", false);
		new GameObject ("Shooter").AddComponent<DemoShoot> ();
		controller = r;
	}

	// The main camera of the match scenes, with the IMGUI overlay and its skin of 30 styles.
	static GameObject MainCamera () {
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		UI ui = camera.AddComponent<UI> ();
		ui.Gameplay = new GUISkin ();
		ui.Gameplay.customStyles = new GUIStyle[30];
		for (int i = 0; i < 30; i++) {
			ui.Gameplay.customStyles[i] = new GUIStyle { name = "customStyles[" + i + "]" };
		}
		ui.BG = new Texture { name = "BG" };
		ui.click = new AudioClip { name = "click" };
		camera.AddComponent<AudioSource> ();
		return camera;
	}

	static void WalkOn () {
		MainCamera ();
		Team ("GoalKeeper_ply", "Player_Calvo_", "goal keeper_ply", "ply", "ply_goal", "ply_", -1);
		Team ("GoalKeeper", "OponentPlayer_", "goal keeper", "oop", "OOp_goal", "OOp_", 1);
	}

	// Eleven players, each wired to its own marker, a trigger 6 m ahead on its side of the pitch.
	static void Team (string keeper, string player, string keeperMarker, string marker, string keeperField, string field, int side) {
		for (int i = -1; i < 10; i++) {
			GameObject spot = new GameObject (i < 0 ? keeperMarker : marker + i);
			spot.transform.position = new Vector3 (i * 3, 0, side * 4);
			Collider trigger = spot.AddComponent<Collider> ();
			trigger.radius = 0.5f;
			trigger.isTrigger = true;
			GameObject o = new GameObject (i < 0 ? keeper : player + i);
			o.transform.position = new Vector3 (i * 3, 0, side * 10);
			start_animation walk = o.AddComponent<start_animation> ();
			typeof (start_animation).GetField (i < 0 ? keeperField : field + i).SetValue (walk, spot.transform);
			o.AddComponent<Animation> ();
			o.AddComponent<Collider> ().radius = 0.5f;
		}
	}

	static void Match () {
		MainCamera ().AddComponent<InGameState_Script> ();
		new GameObject ("timeee").AddComponent<timeee> ().speed = 1;
	}

	static void Result () {
		MainCamera ().AddComponent<friendly_win_camera1> ().delay = 2;
	}

	/// <summary>
	/// Plays one step. A step with input runs the frame with it and one more, so what a player
	/// would see a moment later shows whatever order the components update in.
	/// </summary>
	public static void Step (string step) {
		int colon = step.IndexOf (':');
		if (step == "show") {
			Console.Write (Show ());
			return;
		}
		if (colon < 0) {
			int eq = step.IndexOf ('=');
			string key = step.Substring (0, eq), value = step.Substring (eq + 1);
			int number;
			if (int.TryParse (value, out number)) {
				PlayerPrefs.SetInt (key, number);
			} else {
				PlayerPrefs.SetString (key, value);
			}
			return;
		}
		string verb = step.Substring (0, colon), arg = step.Substring (colon + 1);
		switch (verb) {
		case "load":
			Engine.Load (int.Parse (arg));
			Engine.Frame ();
			return;
		case "wait":
			for (int frames = (int)Math.Round (float.Parse (arg, CultureInfo.InvariantCulture) / 0.02f); frames > 0; frames--) {
				Engine.Frame ();
			}
			return;
		case "key":
			Engine.Press ((KeyCode)Enum.Parse (typeof (KeyCode), arg));
			break;
		case "click":
			string[] at = arg.Split (',');
			Engine.Click (float.Parse (at[0], CultureInfo.InvariantCulture), float.Parse (at[1], CultureInfo.InvariantCulture));
			break;
		case "press":
			controller.GetType ().GetMethod (arg).Invoke (controller, null);
			break;
		case "shot":
			Shot (arg);
			break;
		case "result":
			if (arg == "lose") {
				SimpleMatchLogic.isLose = true;
			} else if (arg == "draw") {
				SimpleMatchLogic.isDrawn = true;
			} else {
				throw new ArgumentException ("result:lose or result:draw, not " + step);
			}
			break;
		case "target":
			targetMovement.Instance.SetAnimators (int.Parse (arg));
			break;
		default:
			throw new ArgumentException ("unknown step " + step);
		}
		Engine.Frame ();
		Engine.Frame ();
	}

	// How a shot ended, as the shooting reports it.
	static void Shot (string how) {
		if (how == "post") {
			Pole.HitPole = true;
			return;
		}
		if (how == "miss") {
			SimpleSoundLogic.turntaken = true;
			SimpleSoundLogic.targetMissed = true;
			SimpleSoundLogic.gameOver = true;
			return;
		}
		if (how != "goal" && how != "target") {
			throw new ArgumentException ("shot:miss, goal, target or post, not " + how);
		}
		SimpleSoundLogic.turntaken = true;
		SimpleSoundLogic.isGaol = true;
		SimpleSoundLogic.NbrGoals = SimpleSoundLogic.NbrGoals + 1;
		if (how == "target") {
			SimpleSoundLogic.targetGaol = true;
			TargetPractice.confirmationhit = true;
			TargetPractice.Coins_Earned = TargetPractice.Coins_Earned + 1;
		}
	}

	/// <summary>
	/// The screen: the scene, each active object with its text, its animator's true bools or its
	/// position and clip, what the last OnGUI drew, the time scale and the saved settings.
	/// </summary>
	public static string Show () {
		StringBuilder s = new StringBuilder ();
		s.AppendLine ("scene " + Application.loadedLevel + (Engine.asked < 0 ? "" : ", scene " + Engine.asked + " asked"));
		foreach (GameObject o in Engine.objects) {
			if (!o.activeSelf) {
				continue;
			}
			string line = "  " + o.name;
			if (o.GetComponent<Text> () != null) {
				line += " \"" + o.GetComponent<Text> ().text + "\"";
			}
			if (o.GetComponent<Animator> () != null) {
				foreach (KeyValuePair<string, bool> b in o.GetComponent<Animator> ().bools) {
					line += b.Value ? " " + b.Key : "";
				}
			}
			if (o.GetComponent<Animation> () != null) {
				Vector3 p = o.transform.position;
				line += string.Format (CultureInfo.InvariantCulture, " at {0:0.##},{1:0.##},{2:0.##} {3}", p.x, p.y, p.z, o.GetComponent<Animation> ().played);
			}
			s.AppendLine (line);
		}
		foreach (string drawn in GUI.drawn) {
			s.AppendLine ("  gui " + drawn);
		}
		s.AppendLine ("timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture));
		s.AppendLine ("PlayerPrefs");
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.values) {
			s.AppendLine ("  " + pref.Key + "=" + pref.Value);
		}
		return s.ToString ();
	}
}
