/*
 * Runs one target-practice round. Awake reads the saved mode, mission flag and level index from
 * PlayerPrefs, rolls a mission goal, and shows one of four level objects with either a lives
 * counter or a time-attack object. Each Update reads static shot flags on SimpleSoundLogic and
 * TargetPractice, takes a life for each counted miss, and clears those flags so a shot counts
 * once. When Timer.Over or a game-over condition fires, it banks the hits into saved totals and
 * shows the win panel. The button handlers save a "LevelLoad" value and load build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TargetShootController : MonoBehaviour {

	public GameObject PausePanel;
	public GameObject LosePanel;
	public GameObject WInPanel;
	public GameObject DrawnPanel;
	/// <summary>
	/// Rounds finished this session. Start reads it from "TWINCOUNT" after Awake has zeroed that
	/// key, and the round-end block adds one to it and saves it.
	/// </summary>
	int WinCount;
	//TargetPractice Levels
	public GameObject timeAttack;

	/// <summary>
	/// Four level roots indexed by checkL. In modes 1 to 3, Awake activates the one at checkL and
	/// turns off the other three, so this array needs at least four entries.
	/// </summary>
	public GameObject[] Levels;
	/// <summary>
	/// Saved "TargetL" level index. Awake wraps any value of 4 or more back to 0.
	/// </summary>
	int checkL;
	/// <summary>
	/// Lives left: 10 in mode 1 and 1 in mode 3. Each counted miss takes one, and at 0 or below the
	/// round ends.
	/// </summary>
	public int Chances;
	int modecheck;
	public GameObject Chanceso;
	public Text ChancesT;
	/// <summary>
	/// Set when lives run out or the mission count is met. Update consumes it in the round-end
	/// block and clears it there.
	/// </summary>
	bool OverGame;

	public int Coins;
	public Text coins;

	/// <summary>
	/// Saved "Mission" value. Only 4 turns on the random hit-count mission.
	/// </summary>
	public int mission;
	public Text MissionText;
	public int MissionObject;

	/// <summary>
	/// Hits needed for the mission, from 3 to 9. It is set to -1 once reached, so the equality test
	/// stops matching.
	/// </summary>
	public int Missiontar;

	public GameObject MissionTextObj;

	/// <summary>
	/// Static hit count of the last finished round. Start resets it to 0.
	/// </summary>
	public static int TargetHitsGoals;

	/// <summary>
	/// Called through Invoke from Awake: after 1 second for the welcome text, or after 3 seconds
	/// for a mission goal.
	/// </summary>
	private void DisableText(){

		MissionText.text = "  ";

		MissionTextObj.SetActive (false);


	}

	
	// Use this for initialization

	public int totalcount;

	void Awake () {
		totalcount = PlayerPrefs.GetInt ("WealthCoin");
		
		// Random.Range with int arguments excludes the maximum, so this gives 0 to 6, one value
		// per mission branch below. For example, 2 selects 5 hits.
		MissionObject = Random.Range (0, 7);

		// Zeroing "TWINCOUNT" here, before Start reads it, makes every scene load begin with
		// WinCount 0.
		PlayerPrefs.SetInt ("TWINCOUNT", 0);

		mission = PlayerPrefs.GetInt ("Mission");

		if (mission != 4) {

			MissionText.text = " Welcome ";
			Invoke ("DisableText", 1);

		} 

		// When mission is not 4, Missiontar keeps its inspector value, but Update compares it only
		// when mission is 4.
		if (mission == 4) {
			Invoke ("DisableText", 3);
			if (MissionObject == 0) {
				MissionText.text = "Hit Three Targets";

				Missiontar = 3;
			}


			if (MissionObject == 1) {
				MissionText.text = " Hit 4 Targets";
				Missiontar = 4;
			}


			if (MissionObject == 2) {
				MissionText.text = " Hit 5 Targets";
				Missiontar = 5;
			}

			if (MissionObject == 3) {
				MissionText.text = " Hit 6 Targets";
				Missiontar = 6;
			}

			if (MissionObject == 4) {
				MissionText.text = " Hit 7 Targets";

				Missiontar = 7;
			}


			if (MissionObject == 5) {
				MissionText.text = " Hit 8 Targets";
				Missiontar = 8;
			}

			if (MissionObject == 6) {
				MissionText.text = " Hit 9 Targets";
				Missiontar = 9;


			}
		}


		Coins = 0;
		OverGame = false;
		modecheck = PlayerPrefs.GetInt ("MODE");

		checkL = PlayerPrefs.GetInt ("TargetL");

		// There are only four levels, so an index of 4 (for example after NextLevelW on level 3)
		// wraps to level 0, and the wrap is saved.
		if (checkL >= 4) {
			checkL = 0;
			PlayerPrefs.SetInt ("TargetL", 0);
		}

		if (modecheck == 1) {
			Chanceso.SetActive (true);
			Chances = 10;

			timeAttack.SetActive (false);

			if (checkL == 0) {
				Levels [0].SetActive (true);
				Levels [1].SetActive (false);
				Levels [2].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 1) {
				Levels [1].SetActive (true);
				Levels [0].SetActive (false);
				Levels [2].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 2) {
				Levels [2].SetActive (true);
				Levels [0].SetActive (false);
				Levels [1].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 3) {
				Levels [3].SetActive (true);
				Levels [0].SetActive (false);
				Levels [2].SetActive (false);
				Levels [1].SetActive (false);
			}

		}


		// Mode 2 sets no lives. Update sets OverGame only in modes 1 and 3, so a mode 2 round ends
		// only through Timer.Over.
		if (modecheck == 2) {
			timeAttack.SetActive (true);

			Chanceso.SetActive (false);

			if (checkL == 0) {
				Levels [0].SetActive (true);
				Levels [1].SetActive (false);
				Levels [2].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 1) {
				Levels [1].SetActive (true);
				Levels [0].SetActive (false);
				Levels [2].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 2) {
				Levels [2].SetActive (true);
				Levels [0].SetActive (false);
				Levels [1].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 3) {
				Levels [3].SetActive (true);
				Levels [0].SetActive (false);
				Levels [2].SetActive (false);
				Levels [1].SetActive (false);
			}
		}
		// Mode 3 gives a single life, so the first counted miss ends the round.
		if (modecheck == 3) {
			Chanceso.SetActive (true);
			Chances = 1;

			timeAttack.SetActive (false);

			if (checkL == 0) {
				Levels [0].SetActive (true);
				Levels [1].SetActive (false);
				Levels [2].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 1) {
				Levels [1].SetActive (true);
				Levels [0].SetActive (false);
				Levels [2].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 2) {
				Levels [2].SetActive (true);
				Levels [0].SetActive (false);
				Levels [1].SetActive (false);
				Levels [3].SetActive (false);
			} else if (checkL == 3) {
				Levels [3].SetActive (true);
				Levels [0].SetActive (false);
				Levels [2].SetActive (false);
				Levels [1].SetActive (false);
			}
		}


	}

	void Start () {
		TargetHitsGoals = 0;
		OverGame = false;
		PlayerPrefs.SetInt ("Winnn", 349);
		SimpleMatchLogic.isPause = false;
		WinCount = PlayerPrefs.GetInt ("TWINCOUNT");
		PausePanel.SetActive (false);
		LosePanel.SetActive (false);
		WInPanel.SetActive (false);
		// Caps the goalkeeper's base speed at 13, whatever the saved round count.
		if (WinCount > 13) {
			WinCount = 13;
		}
		// GoalKeeperRootMotion.share must be assigned by the time Start runs, or this line throws.
		GoalKeeperRootMotion.share.baseSpeed = WinCount;


	}


	// Update is called once per frame
	void Update () {

		//TargetPractice Level for time and lives

		if (modecheck == 1 && mission == 4 && Missiontar == TargetPractice.Coins_Earned) {
			// Missiontar becomes -1 so the equality cannot match again when Coins_Earned is later
			// reset or keeps rising.
			OverGame = true;
			Missiontar = -1;
		}

		// Lives apply only to modes 1 and 3. Mode 2 skips all miss counting and flag clearing.
		if (modecheck == 1 || modecheck == 3) {
			if (Chances <= 0 && !WInPanel.activeSelf) {
				OverGame = true;
			}

			// In mode 1 the check above has already set Missiontar to -1, so this one only adds
			// mode 3.
			if (mission == 4 && Missiontar == TargetPractice.Coins_Earned) {
				OverGame = true;
				Missiontar = -1;
			}

			ChancesT.text = Chances.ToString ();

			// A taken turn that missed the target with no confirmed hit costs one life and one
			// saved miss. All four shot flags are cleared so the same shot is not counted again on
			// the next frame.
			if (SimpleSoundLogic.turntaken && SimpleSoundLogic.targetMissed && TargetPractice.confirmationhit == false) {
				Chances = Chances - 1;
				PlayerPrefs.SetInt ("TargetPrefsTotalMissed", PlayerPrefs.GetInt ("TargetPrefsTotalMissed") + 1);
				ChancesT.text = Chances.ToString ();
				SimpleSoundLogic.turntaken = false;
				TargetPractice.confirmationhit = false;
				SimpleSoundLogic.targetMissed = false;
				SimpleSoundLogic.isGaol = false;
			}

			// A flagged goal without a confirmed target hit also costs a life. For example,
			// Chances 1 becomes 0, and the lives check ends the round on the next Update.
			if (SimpleSoundLogic.isGaol == true && TargetPractice.confirmationhit == false) {
				Chances = Chances - 1; 
				PlayerPrefs.SetInt ("TargetPrefsTotalMissed", PlayerPrefs.GetInt ("TargetPrefsTotalMissed") + 1);
				ChancesT.text = Chances.ToString ();
				SimpleSoundLogic.isGaol = false;
				TargetPractice.confirmationhit = false;
				SimpleSoundLogic.targetMissed = false;
				SimpleSoundLogic.turntaken = false;

			} else {
				// A goal shot with a confirmed hit only clears the flags and leaves lives
				// unchanged.
				if (SimpleSoundLogic.turntaken && TargetPractice.confirmationhit && SimpleSoundLogic.targetGaol) {

					SimpleSoundLogic.turntaken = false;
					TargetPractice.confirmationhit = false;
					SimpleSoundLogic.targetGaol = false;
					SimpleSoundLogic.isGaol = false;
				}
			}

		}
	
		// DemoShoot.PauseP is a one-shot request. Clearing it stops the panel from being reopened
		// every frame after resumeP hides it.
		if (DemoShoot.PauseP) {
			PausePanel.SetActive (true);
			DemoShoot.PauseP = false;
		}
		// The round pays 10 coins per target hit, so 4 hits add 40 to "WealthCoin". Timer.Over,
		// OverGame and Coins_Earned are reset, and lost lives end only a round whose win panel is
		// still off, so this block runs once per round, and it always shows the win panel.
		if (Timer.Over || OverGame) {
			Coins = TargetPractice.Coins_Earned * 10;

			totalcount = Coins;

			// TargetHitsGoals and "TargetPrefsTotal" keep the raw hit count, not the coins.
			TargetHitsGoals = TargetPractice.Coins_Earned;
			PlayerPrefs.SetInt ("TargetPrefsTotal", PlayerPrefs.GetInt ("TargetPrefsTotal")+TargetPractice.Coins_Earned);

			totalcount = Coins;

			// totalcount has just been overwritten with this round's coins, so only those coins
			// are added to the saved balance.
			PlayerPrefs.SetInt ("WealthCoin", PlayerPrefs.GetInt ("WealthCoin") + totalcount);

			coins.text = PlayerPrefs.GetInt ("WealthCoin").ToString ();

			WInPanel.SetActive (true);

			// Each finished round adds one to the saved "TWINCOUNT".
			WinCount = WinCount + 1;
			PlayerPrefs.SetInt ("TWINCOUNT", WinCount);
			SimpleMatchLogic.iswin = false;
			Timer.Over = false;
			OverGame = false;
			TargetPractice.Coins_Earned = 0;
		}


		// The lose and draw flags are one-shot: each shows its panel once and is then cleared.
		if (SimpleMatchLogic.isLose) {
			LosePanel.SetActive (true);
			SimpleMatchLogic.isLose = false;
		}

		if (SimpleMatchLogic.isDrawn) {
			DrawnPanel.SetActive (true);
			SimpleMatchLogic.isDrawn = false;
		}


	}

	//buttonpass

	public void resumeP(){
		// Sets time scale back to 1 before hiding the pause panel.
		Time.timeScale = 1;
		PausePanel.SetActive (false);
	}

	/// <summary>
	/// The restart and main-menu buttons all load build index 1 and differ only in the "LevelLoad"
	/// value saved first. It is 6 here, 0 for the main menu, 3 for the draw restart, and the
	/// current build index for the win buttons.
	/// </summary>
	public void RestartP(){
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("LevelLoad", 6);
		// The scene switch takes effect after this frame, so hiding the panel afterwards still
		// runs on the current scene.
		Application.LoadLevel(1);
		PausePanel.SetActive (false);
	}

	public void MainMenuP(){
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("LevelLoad", 0);
		Application.LoadLevel(1);
		PausePanel.SetActive (false);
	}

	//buttons for P


	public void RestartL(){
		Time.timeScale = 1;
		LosePanel.SetActive (false);
		PlayerPrefs.SetInt ("LevelLoad", 6);
		Application.LoadLevel(1);
	}

	public void MainMenuL(){
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("LevelLoad", 0);
		Application.LoadLevel(1);
		LosePanel.SetActive (false);
	}
	//buttons for L

	public void RewardVideo(){

	}
		
	//Drawnbuttons
	public void RestartD(){
		// Unlike the pause and lose buttons, the draw and win buttons leave Time.timeScale
		// unchanged.
		PlayerPrefs.SetInt ("LevelLoad", 3);
		SceneManager.LoadScene (1);
		DrawnPanel.SetActive (false);
	}

	public void MainMenuD(){
		PlayerPrefs.SetInt ("LevelLoad", 0);
		SceneManager.LoadScene (1);
		DrawnPanel.SetActive (false);
	}
	//Drawn buttons




	//Winbuttons
	public void RestartW(){
		PlayerPrefs.SetInt ("LevelLoad", SceneManager.GetActiveScene().buildIndex);
		SceneManager.LoadScene (1);
		WInPanel.SetActive (false);
	}

	public void MainMenuW(){
		PlayerPrefs.SetInt ("LevelLoad", 0);
		SceneManager.LoadScene (1);
		WInPanel.SetActive (false);
	}

	public void NextLevelW(){
		PlayerPrefs.SetInt ("LevelLoad", SceneManager.GetActiveScene().buildIndex);
		SceneManager.LoadScene (1);
		// Works like RestartW plus one on "TargetL". For example, 3 becomes 4, which Awake wraps
		// back to level 0.
		PlayerPrefs.SetInt ("TargetL", PlayerPrefs.GetInt ("TargetL") + 1);
		WInPanel.SetActive (false);
	}
	//win buttons
}
