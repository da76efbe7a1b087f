/*
 * Drives the HUD and end screen for a round of scoring goals. Awake reads "MODE" and "Mission":
 * mode 1 gives ten tries, mode 3 gives one try, mode 2 shows a timer, and modes 1 and 2 roll a
 * mission. Start shows the rolled goal for three seconds when mission is 4. Each Update spends a
 * try on SimpleSoundLogic.gameOver and checks the mission. On game over or Timer.Over, it shows
 * the game-over panel, pays ten coins per goal into "WealthCoin" and zeroes the goal count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class UIREsults : MonoBehaviour {

	/// <summary>
	/// Loaded from "CoinsNmber" in Start and saved back under the same key on game over.
	/// </summary>
	public static int coinsNbr;
	public GameObject PauseP;
	public GameObject GameOverP;
	public Text GaolsScored;
	public Text GameGaols;
	public Text GameCoins;
	public Text  GameOverCoins;
	public GameObject Timer0;
	public GameObject TimeImg;
	public int modeCheck;
	/// <summary>
	/// Tries left. Only modes 1 and 3 set or use it.
	/// </summary>
	public int Choices;
	public GameObject choices;
	bool isGameOver;
	int mission;
	int missionObj;
	/// <summary>
	/// Goals the mission needs. 500 marks the post mission, and -1 marks a mission already met.
	/// </summary>
	int missionTarget;
	public GameObject missionobje;
	public Text MissionText;
	// Use this for initialization
	void Awake(){
		missionTarget = 5000;
		mission = PlayerPrefs.GetInt ("Mission");
		isGameOver = false;
		modeCheck = PlayerPrefs.GetInt ("MODE");
		if (modeCheck == 1) {
		// Mode 1 rolls 0 to 8 and mode 2 rolls 0 to 6. Mode 3 leaves missionObj at 0, so a mission
		// in mode 3 asks for 5 goals.
		missionObj = Random.Range (0, 9);
			Choices = 10;
			Timer0.SetActive (false);
			choices.SetActive (true);
			TimeImg.SetActive (false);
		}
		if(modeCheck == 3){
			Choices = 1;
			Timer0.SetActive (false);
			choices.SetActive (true);
			TimeImg.SetActive (false);
		}
		if(modeCheck == 2){
			missionObj = Random.Range (0, 7);
			Timer0.SetActive (true);
			choices.SetActive (false);
			TimeImg.SetActive (true);
		}
	}
	void DeactivateObje(){
		missionobje.SetActive (false);
	}
	void Start () {
		
		PlayerPrefs.SetInt ("Menu",1);
	
	// missionObj was rolled in Awake, which runs before Start, so the goal chosen here matches
	// that roll.
	if (mission == 4) {
			missionobje.SetActive (true);
			Invoke ("DeactivateObje", 3);
			if (missionObj == 0) {
				missionTarget = 5;
				MissionText.text = "Score 5 goals";
			}
			if (missionObj == 1) {
				missionTarget = 8;
				MissionText.text = "Score 8 goals";
			}
			if (missionObj == 2) {
				missionTarget = 10;
				MissionText.text = "Score 10 goals";
			}
			if (missionObj == 3) {
				missionTarget = 12;
				MissionText.text = "Score 12 goals";
			}
			if (missionObj == 4) {
				missionTarget = 14;
				MissionText.text = "Score 14 goals";
			}
			if (missionObj == 5) {
				// Rolls 5 and 6 both give the post mission, which Update ends on Pole.HitPole
				// instead of on a goal count.
				missionTarget = 500;
				MissionText.text = "HIT THE POST";
			}
		if (missionObj == 6) {
				missionTarget = 500;
				MissionText.text = "HIT THE POST";
		}
		// Only mode 1's draw of 0 to 8 can reach 7 or 8, because mode 2 draws 0 to 6.
		if (missionObj == 7) {
				missionTarget = 20;
				MissionText.text = "Score 20 goals";
			}
			if (missionObj == 8) {
				missionTarget = 25;
				MissionText.text = "Score 25 goals";
			}
		}
		coinsNbr = PlayerPrefs.GetInt ("CoinsNmber");
		PauseP.SetActive (false);
		GameOverP.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if(modeCheck == 1 || modeCheck == 3){
			GameCoins.text = Choices.ToString ();
		} 
		//mission
		if (mission == 4) {
			// For example, a target of 8 ends the round when the goal count is exactly 8. The -1
			// set afterwards keeps this from firing again.
			if (missionTarget == SimpleSoundLogic.NbrGoals || (missionTarget == 500 && Pole.HitPole)) {
				isGameOver = true;
				Pole.HitPole = false;
				missionTarget = -1;
			}
		}
		//mission
		if (SimpleSoundLogic.gameOver) {
			
			// In mode 2 this flag costs nothing. The round ends only through Timer.Over or the
			// mission.
			if (modeCheck == 1 || modeCheck == 3) {
				Choices = Choices - 1;
				if (Choices <= 0) {
					isGameOver = true;
				}
				SimpleSoundLogic.gameOver = false;
			}
			
		} 
		//Game Over Check
		
		if (isGameOver || Timer.Over) {
			// Coins shown and banked are goals times 10, so 6 goals pay 60. Clearing Timer.Over,
			// isGameOver and NbrGoals makes this block run once per round.
			GameOverP.SetActive (true);
			GaolsScored.text = "Goals :" + SimpleSoundLogic.NbrGoals.ToString ();
			GameOverCoins.text = (SimpleSoundLogic.NbrGoals*10).ToString ();
			PlayerPrefs.SetInt ("CoinsNmber", coinsNbr);
			PlayerPrefs.SetInt ("WealthCoin", PlayerPrefs.GetInt ("WealthCoin") + SimpleSoundLogic.NbrGoals*10);
			Timer.Over = false;
			isGameOver = false;
			SimpleSoundLogic.NbrGoals = 0;
			PlayerPrefs.SetInt ("Menu",1);
		}
		//Game OVer Check Ends
		
		//pause on  pause key
		if (DemoShoot.PauseP) {
			// On the frame that handles a pause request, the goal label is not refreshed.
			PauseP.SetActive (true);
			DemoShoot.PauseP = false;
			PlayerPrefs.SetInt ("Menu",1);
		} else {
			GameGaols.text = "Goals :" + SimpleSoundLogic.NbrGoals.ToString ();
		}
	}
	//Buttons Pause  and Game Over
	public void Resume(){
		Time.timeScale = 1;
		PauseP.SetActive (false);
	}

	/// <summary>
	/// Loads build index 0 directly, while Restart and GameOverRetry save 4 under "LevelLoad" and
	/// load index 1.
	/// </summary>
	public void MainMenu(){
		Time.timeScale = 1;
		SceneManager.LoadScene (0);
		PlayerPrefs.SetInt ("Menu",1);
	}

	public void Restart(){
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("LevelLoad", 4);
		SceneManager.LoadScene (1);
	}


	public void GameOverRetry(){
		GameOverP.SetActive (false);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("LevelLoad", 4);
		SceneManager.LoadScene (1);
	}
}
