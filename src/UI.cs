/*
 * Draws the in-match immediate-mode GUI and changes scenes by build index. It shows a scoreboard
 * with both teams' crests, the clock and both goal counts, plus half-time, pause, full-time and
 * result panels that freeze Time.timeScale while they are open. Start turns the team names saved
 * in PlayerPrefs into the static crest numbers logo_int and logo_int_oop, which OnGUI adds to 2 to
 * pick a custom style, and resets the flags for each scene. OnGUI branches on the loaded level, on
 * static flags held by timeee and friendly_win_camera1, and on PlayerPrefs strings such as
 * "career_mode_select" and "final_match". It writes goals, win counts and the next opponent back
 * into PlayerPrefs for the scenes it loads.
 */
using UnityEngine;

public class UI : MonoBehaviour {
	
	/// <summary>
	/// True while the pause panel is open. The pause button or Escape sets it, and resume or any
	/// button that loads another scene clears it.
	/// </summary>
	private bool pause_bool;
	/// <summary>
	/// Makes the pause panel write the "Menu" key only once per pause. Resume clears it, so the
	/// next pause writes the key again.
	/// </summary>
	private bool pause_ads;
	/// <summary>
	/// Set once a full-time or result panel has handled its "Menu" write, so later OnGUI calls in
	/// the same scene skip it.
	/// </summary>
	private bool gameover_bool;
	public GUISkin Gameplay;
	/// <summary>
	/// Crest number for the player's team, 1 to 8 from Start's switch; OnGUI draws style 2 + this,
	/// so styles 3 to 10. Because it is static, a team name that matches no case keeps the value
	/// from the previous scene.
	/// </summary>
	public static int logo_int;
	public static int logo_int_oop;
	public Texture BG;
	/// <summary>
	/// Static scene-11 switch: false shows the match result, true replaces it with the next-round
	/// panel. Start resets it.
	/// </summary>
	public static bool continue_1_bool;
	private int count;
	public AudioClip click;
	/// <summary>
	/// Limits the half-time "Menu" write to once per scene load, because only Start sets it back to
	/// true.
	/// </summary>
	private bool halftime_Ads;
	/// <summary>
	/// Guards the friendlies_win increment. OnGUI runs several times per frame, so without this
	/// flag one win would be counted many times.
	/// </summary>
	private bool total_friendly_bool;
	/// <summary>
	/// Guards the total_win increment in the same way, so each full-time win is counted once.
	/// </summary>
	private bool total_win_bool;
	
	// Use this for initialization
	void Start () {		
		// Every scene start writes "Menu" as 1; the half-time, pause and result panels write the
		// same value again when they open.
		PlayerPrefs.SetInt("Menu", 1);
		halftime_Ads = true;
		pause_ads = false;
		gameover_bool = false;
		total_win_bool = true;
		total_friendly_bool = true;
		
		// Only the exact strings "true" and "false" change the volume. Any other stored value,
		// including an unset key, leaves AudioListener.volume as it was.
		if(PlayerPrefs.GetString("sound") == "true") {
			AudioListener.volume = 1.0f;
		}
		
		if(PlayerPrefs.GetString("sound") == "false") {
			AudioListener.volume = 0.0f;
		}
		
		// Time.timeScale is global and survives scene loads, so scene 9 sets it back to 1
		// explicitly.
		if(Application.loadedLevel == 9) {
			Time.timeScale = 1f;	
		}
		
		if(Application.loadedLevel == 10) {
		}
		if(Application.loadedLevel == 11) {
		}
		
		pause_bool = false;
		count = 1;
		continue_1_bool = false;
		
		// Scenes other than 9, 11 and 12 start frozen at timeScale 0 until something in play
		// resumes them. Scene 11's result panel freezes time itself when it opens.
		if(Application.loadedLevel != 9 && Application.loadedLevel != 11 && Application.loadedLevel != 12) {
			Time.timeScale = 0f;
			
			// Entering scene 10 zeroes both stored scores, which the scoreboard and the full-time
			// comparison read back on every OnGUI call.
			if(Application.loadedLevel == 10){
				PlayerPrefs.SetInt("ply_goals",0);
				PlayerPrefs.SetInt("oop_goals",0);
			}
		}
		
		
		// Integer arithmetic scales the font to the screen width. At 1280 pixels, 1280*15 = 19200,
		// and 19200/500 truncates to 38.
		Gameplay.customStyles[0].fontSize = (Screen.width*15/500);
		Gameplay.customStyles[0].normal.textColor = Color.black;
		
		Gameplay.customStyles[11].fontSize = (Screen.width*15/500);
		Gameplay.customStyles[11].normal.textColor = Color.red;
		
		
		// Maps the opponent's name to crest 1 to 8; a name matching no case leaves logo_int_oop
		// unchanged. For example, "Milan Galaxy" gives 5, so OnGUI draws customStyles[7].
		switch (PlayerPrefs.GetString("OOP_team")) {
		case "Barca Demons":
			logo_int_oop = 1;
			break;
		case "Madrid Angles":
			logo_int_oop = 2;
			break;
		case "Manchester Devils":
			logo_int_oop = 3;
			break;
		case "West London Blues":
			logo_int_oop = 4;
			break;
		case "Milan Galaxy":
			logo_int_oop = 5;
			break;
		case "Munich Knights":
			logo_int_oop = 6;
			break;
		case "Paris Giants":
			logo_int_oop = 7;
			break;
		case "Los Angles Tigers":
			logo_int_oop = 8;
			break;
		}
		
		// Same mapping for the player's team into logo_int, using the same names in the same
		// order.
		switch (PlayerPrefs.GetString("ply_team")) {
		case "Barca Demons":
			logo_int = 1;
			break;
		case "Madrid Angles":
			logo_int = 2;
			break;
		case "Manchester Devils":
			logo_int = 3;
			break;
		case "West London Blues":
			logo_int = 4;
			break;
		case "Milan Galaxy":
			logo_int = 5;
			break;
		case "Munich Knights":
			logo_int = 6;
			break;
		case "Paris Giants":
			logo_int = 7;
			break;
		case "Los Angles Tigers":
			logo_int = 8;
			break;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI () {
		
		// Every scene except 11 gets the banner and both crests along the top. Scene 11 draws its
		// own copy in the else branch, with a fixed clock.
		if(Application.loadedLevel != 11) {
			if(GUI.Button(new Rect(Screen.width*0.258f,Screen.height*0f,Screen.width*0.48f,Screen.height*0.18f),"",Gameplay.customStyles[1])) {
				
			}
			
			// These buttons have empty bodies, so they only draw a styled box and clicks on them
			// do nothing.
			if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.03f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int])) {
				
			}
			if(GUI.Button(new Rect(Screen.width*0.685f,Screen.height*0.03f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int_oop])) {
				
			}	
			
			if(Application.loadedLevel != 9) {
			
				// The clock is cast to int and padded to two digits, so 7.9 shows as "07". The
				// label rects are ten screens wide so the text is not clipped; only their top-left
				// corner places it.
				GUI.Label(new Rect(Screen.width*0.483f,Screen.height*0.0585f,Screen.width*10,Screen.height*10),((int)(timeee.calc_time)).ToString("00"), Gameplay.customStyles[0]);
				GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.0585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("ply_goals").ToString("0"),Gameplay.customStyles[11]);
				GUI.Label(new Rect(Screen.width*0.605f,Screen.height*0.0585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("oop_goals").ToString("0"),Gameplay.customStyles[11]);
				
				// The half-time panel covers the screen with BG and redraws the scoreboard 0.2
				// screen heights lower.
				if(timeee.half_time_bool1) {
					if(halftime_Ads) {
						PlayerPrefs.SetInt("Menu", 1);
						halftime_Ads = false;	
					}
					
					GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),BG);
					
					if(GUI.Button(new Rect(Screen.width*0.258f,Screen.height*0.2f,Screen.width*0.48f,Screen.height*0.18f),"",Gameplay.customStyles[1])) {
						
					}
					
					if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.23f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int])) {
						
					}
					if(GUI.Button(new Rect(Screen.width*0.685f,Screen.height*0.23f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int_oop])) {
						
					}	
						
					GUI.Label(new Rect(Screen.width*0.483f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),((int)(timeee.calc_time)).ToString("00"), Gameplay.customStyles[0]);
					GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("ply_goals").ToString("0"),Gameplay.customStyles[11]);
					GUI.Label(new Rect(Screen.width*0.605f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("oop_goals").ToString("0"),Gameplay.customStyles[11]);
					
					// Freezing time on every OnGUI call keeps play stopped for as long as the
					// panel is shown.
					Time.timeScale = 0f;
					
					// Continue clears the half-time flag, which hides this panel on the next call.
					// It also switches the main camera's InGameState_Script to KICK_OFF with the
					// opponent's kickoff flag set and the player's cleared.
					if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[12])) {
						GetComponent<AudioSource>().Play(100);
						GetComponent<AudioSource>().PlayOneShot(click);
						
						timeee.half_time_bool1 = false;
						Camera.main.GetComponent<InGameState_Script>().state = InGameState_Script.InGameState.KICK_OFF;
						InGameState_Script.kickoff_OOP_bool = true;
						InGameState_Script.kickoff_player_bool = false;
						InGameState_Script.kickoff_main_bool = true;
						
					}
					// Quitting restores timeScale before loading scene 8, because the scale is
					// global and would otherwise still be 0 there.
					if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[13])) {
						Time.timeScale = 1f;
						Application.LoadLevel(8);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.042f,Screen.width*0.2f,Screen.height*0.06f),"",Gameplay.customStyles[14])) {
					}
					
				} else if(timeee.finish_game) {
					
						// A draw is the only full-time result that keeps this scene open with
						// buttons; a win or a loss below loads scene 11 or 12 straight away.
						if(PlayerPrefs.GetInt("ply_goals") == PlayerPrefs.GetInt("oop_goals")) {
						
						Time.timeScale = 0f;
						
						if(!gameover_bool) {
							PlayerPrefs.SetInt("Menu", 1);
							gameover_bool = true;
						}
						
						
						
						GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),BG);
						
						if(GUI.Button(new Rect(Screen.width*0.45f,Screen.height*0.048f,Screen.width*0.1f,Screen.height*0.05f),"",Gameplay.customStyles[22])) {
						}
						
						if(GUI.Button(new Rect(Screen.width*0.258f,Screen.height*0.2f,Screen.width*0.48f,Screen.height*0.18f),"",Gameplay.customStyles[1])) {
						
						}
						
						if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.23f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int])) {
						
						}
						if(GUI.Button(new Rect(Screen.width*0.685f,Screen.height*0.23f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int_oop])) {
						
						}	
						
						
						GUI.Label(new Rect(Screen.width*0.483f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),((int)(timeee.calc_time)).ToString("00"), Gameplay.customStyles[0]);
						GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("ply_goals").ToString("0"),Gameplay.customStyles[11]);
						GUI.Label(new Rect(Screen.width*0.605f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("oop_goals").ToString("0"),Gameplay.customStyles[11]);
						
						if(PlayerPrefs.GetString("career_mode_select") == "true") {
							if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.22f),"",Gameplay.customStyles[25])) {
							}
							// In career mode, a draw offers only this button, which unfreezes time
							// and loads scene 9.
							if(GUI.Button(new Rect(Screen.width*0.71f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[24])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
								Application.LoadLevel(9);
								pause_bool = false;
								Time.timeScale = 1f;
						}
						}
						
						// In friendly mode, a draw offers scene 8 or scene 9, and both buttons
						// restore timeScale.
						if(PlayerPrefs.GetString("friendly_mode_select") == "true") {
							if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.22f),"",Gameplay.customStyles[25])) {
							}
							if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[18])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
								Time.timeScale = 1f;
								Application.LoadLevel(8);
							}
							if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[16])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
								Application.LoadLevel(9);
								pause_bool = false;
								Time.timeScale = 1f;
						}
						}
					}
					
					// A win adds one to total_win and stores player_win for scene 11.
					// "final_match" picks the next scene: "false" loads 11, "true" loads 12, and
					// any other value loads nothing, so this branch runs again on the next call.
					if(PlayerPrefs.GetInt("ply_goals") > PlayerPrefs.GetInt("oop_goals")) {
						
						if(total_win_bool) {
							PlayerPrefs.SetInt("total_win",PlayerPrefs.GetInt("total_win")+1);
							total_win_bool = false;
						}
						
						PlayerPrefs.SetString("player_win","true");
						
						if(PlayerPrefs.GetString("final_match") == "false"){
							Application.LoadLevel(11);
						}
						if(PlayerPrefs.GetString("final_match") == "true"){
							Application.LoadLevel(12);	
						}
						
					}
					
					// A loss follows the same routing without touching total_win.
					if(PlayerPrefs.GetInt("ply_goals") < PlayerPrefs.GetInt("oop_goals")) {
						
						PlayerPrefs.SetString("player_win","false");
						
						if(PlayerPrefs.GetString("final_match") == "false"){
							Application.LoadLevel(11);
						}
						if(PlayerPrefs.GetString("final_match") == "true"){
							Application.LoadLevel(12);	
						}
						
					}
															
				} else {
					
					if(!pause_bool) {
						// GetKeyDown stays true in every OnGUI call of the frame the key goes
						// down. The pause_bool check keeps that from opening the panel again once
						// it is open.
						if(GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.08f,Screen.width*0.04f,Screen.height*0.06f),"",Gameplay.customStyles[17]) || Input.GetKeyDown(KeyCode.Escape)) {
							Time.timeScale = 0f;
							pause_bool = true;
						}
					}
					
					if(pause_bool) {
						
						GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),BG);
						
						// The pause panel writes "Menu" on its first call only, then redraws the
						// scoreboard over BG with time frozen.
						if(!pause_ads) {
							PlayerPrefs.SetInt("Menu", 1);
							pause_ads = true;
						}
						
						if(GUI.Button(new Rect(Screen.width*0.436f,Screen.height*0.042f,Screen.width*0.12f,Screen.height*0.05f),"",Gameplay.customStyles[15])) {
						}
						
						if(GUI.Button(new Rect(Screen.width*0.258f,Screen.height*0.2f,Screen.width*0.48f,Screen.height*0.18f),"",Gameplay.customStyles[1])) {
						
						}
						
						if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.23f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int])) {
						
						}
						if(GUI.Button(new Rect(Screen.width*0.685f,Screen.height*0.23f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int_oop])) {
						
						}	
						
						GUI.Label(new Rect(Screen.width*0.483f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),((int)(timeee.calc_time)).ToString("00"), Gameplay.customStyles[0]);
						GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("ply_goals").ToString("0"),Gameplay.customStyles[11]);
						GUI.Label(new Rect(Screen.width*0.605f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("oop_goals").ToString("0"),Gameplay.customStyles[11]);
						
						Time.timeScale = 0f;
						
						if(GUI.Button(new Rect(Screen.width*0.14f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[18])) {
							Time.timeScale = 1f;
							Application.LoadLevel(8);
						}
						
						// Resume clears pause_ads so the next pause writes "Menu" again, unfreezes
						// time and closes the panel.
						if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[12])) {
							GetComponent<AudioSource>().Play(100);
							pause_ads = false;
							GetComponent<AudioSource>().PlayOneShot(click);
							Time.timeScale = 1f;
							pause_bool = false;
						}
						
						if(GUI.Button(new Rect(Screen.width*0.61f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[16])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
								Application.LoadLevel(9);
								pause_bool = false;
								Time.timeScale = 1f;
						}
					}
				}
			} else {
				// In scene 9 the only control here is a button that loads scene 10.
				if(GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.06f,Screen.width*0.1f,Screen.height*0.07f),"",Gameplay.customStyles[28])) {
						Application.LoadLevel(10);
				}	
			}
		} else if(Application.loadedLevel == 11) {
			if(GUI.Button(new Rect(Screen.width*0.258f,Screen.height*0f,Screen.width*0.48f,Screen.height*0.18f),"",Gameplay.customStyles[1])) {
				
			}
			// While continue_1_bool is false, the result scoreboard shows with the clock fixed at
			// "90".
			if(!continue_1_bool) {
				if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.03f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int])) {
				
				}
				if(GUI.Button(new Rect(Screen.width*0.685f,Screen.height*0.03f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int_oop])) {
				
				}	
		
				GUI.Label(new Rect(Screen.width*0.483f,Screen.height*0.0585f,Screen.width*10,Screen.height*10),"90", Gameplay.customStyles[0]);
				GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.0585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("ply_goals").ToString("0"),Gameplay.customStyles[11]);
				GUI.Label(new Rect(Screen.width*0.605f,Screen.height*0.0585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("oop_goals").ToString("0"),Gameplay.customStyles[11]);
				
				// show_dailog is read from friendly_win_camera1; once it is set, the full-time
				// panel opens over scene 11 and time stays frozen.
				if(friendly_win_camera1.show_dailog) {
				
					Time.timeScale = 0f;
					
					GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),BG);
				
					if(GUI.Button(new Rect(Screen.width*0.45f,Screen.height*0.048f,Screen.width*0.1f,Screen.height*0.05f),"",Gameplay.customStyles[22])) {
					}
				
					if(GUI.Button(new Rect(Screen.width*0.258f,Screen.height*0.2f,Screen.width*0.48f,Screen.height*0.18f),"",Gameplay.customStyles[1])) {
				
					}
				
					if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.23f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int])) {
				
					}
					if(GUI.Button(new Rect(Screen.width*0.685f,Screen.height*0.23f,Screen.width*0.066f,Screen.height*0.125f),"",Gameplay.customStyles[2+logo_int_oop])) {
				
					}	
					GUI.Label(new Rect(Screen.width*0.483f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),"90", Gameplay.customStyles[0]);
					GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("ply_goals").ToString("0"),Gameplay.customStyles[11]);
					GUI.Label(new Rect(Screen.width*0.605f,Screen.height*0.2585f,Screen.width*10,Screen.height*10),PlayerPrefs.GetInt("oop_goals").ToString("0"),Gameplay.customStyles[11]);
				
					if(PlayerPrefs.GetString("career_mode_select") == "true") {
						
						if(!gameover_bool) {
							PlayerPrefs.SetInt("Menu", 1);
							gameover_bool = true;
						}
						
						// A career loss offers only the button that unfreezes time and loads scene
						// 8.
						if(PlayerPrefs.GetString("player_win") == "false") {
							if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.22f),"",Gameplay.customStyles[27])) {
							}
						
							if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[18])) {
								Time.timeScale = 1f;
								Application.LoadLevel(8);
							}
						}
						
						if(PlayerPrefs.GetString("player_win") == "true") {
							// From the semifinal stage, continue keeps "semifinal_match" true and
							// clears "final", so the next-round block shows the semifinal panel.
							// From the "final" stage it writes the reverse, so the final panel
							// shows.
							if(PlayerPrefs.GetString("semifinal_match") == "true") {
								if(GUI.Button(new Rect(Screen.width*0.71f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[21])) {
									
									GetComponent<AudioSource>().Play(100);
									GetComponent<AudioSource>().PlayOneShot(click);
									continue_1_bool = true;
									PlayerPrefs.SetString("semifinal_match","true");
									PlayerPrefs.SetString("final","false");
								}
							}
							if(PlayerPrefs.GetString("final") == "true") {
								if(GUI.Button(new Rect(Screen.width*0.71f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[21])) {
									
									GetComponent<AudioSource>().Play(100);
									GetComponent<AudioSource>().PlayOneShot(click);
									continue_1_bool = true;
									PlayerPrefs.SetString("final","true");
									PlayerPrefs.SetString("semifinal_match","false");
								}
							}
						}
						
					}
				
					if(PlayerPrefs.GetString("friendly_mode_select") == "true") {
						if(PlayerPrefs.GetString("player_win") == "true") {
							
							// A friendly win increments friendlies_win once and writes "Menu". A
							// loss only sets gameover_bool and skips the "Menu" write.
							if(total_friendly_bool) {
							PlayerPrefs.SetInt("friendlies_win",PlayerPrefs.GetInt("friendlies_win")+1);
							total_friendly_bool = false;
							}
							if(!gameover_bool) {
							PlayerPrefs.SetInt("Menu", 1);
							gameover_bool = true;
							}
							
							if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.47f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[29])) {
							}
						} else {
							if(!gameover_bool) {
							gameover_bool = true;
							}
							if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.22f),"",Gameplay.customStyles[27])) {
							}
						}
						// Both friendly buttons restore timeScale before loading, scene 8 on the
						// left and scene 9 on the right.
						if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[18])) {
							GetComponent<AudioSource>().PlayOneShot(click);
							Time.timeScale = 1f;
							pause_bool = false;
							Application.LoadLevel(8);
						}
						if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[16])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
								Application.LoadLevel(9);
								pause_bool = false;
								Time.timeScale = 1f;
						}
					}
			
					}
				}
				if(continue_1_bool) {
					if(PlayerPrefs.GetString("semifinal_match") == "true") {
						GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),BG);
				
						// This write repeats on every OnGUI call while the panel is up, so the
						// stored opponent stays "second_team3" for the next match.
						PlayerPrefs.SetString("OOP_team",PlayerPrefs.GetString("second_team3"));
					
						if(GUI.Button(new Rect(Screen.width*0.205f,Screen.height*0.238f,Screen.width*0.6f,Screen.height*0.15f),"",Gameplay.customStyles[26])) {
					
							}
					
					if(GUI.Button(new Rect(Screen.width*0.205f,Screen.height*0.478f,Screen.width*0.6f,Screen.height*0.15f),"",Gameplay.customStyles[26])) {
					
							}	
				
						// Crest styles come from stored ints plus 2, the same offset as logo_int,
						// so stored values 1 to 8 pick styles 3 to 10.
						if(GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.238f,Screen.width*0.075f,Screen.height*0.15f),"",Gameplay.customStyles[PlayerPrefs.GetInt("second_team1_int")+2])) {
					
							}
						if(GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.238f,Screen.width*0.075f,Screen.height*0.15f),"",Gameplay.customStyles[PlayerPrefs.GetInt("second_team2_int")+2])) {
					
							}	
					
						if(GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.478f,Screen.width*0.075f,Screen.height*0.15f),"",Gameplay.customStyles[PlayerPrefs.GetInt("second_team_int")+2])) {
					
							}
						if(GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.478f,Screen.width*0.075f,Screen.height*0.15f),"",Gameplay.customStyles[2+logo_int])) {
				
							}
					
						if(GUI.Button(new Rect(Screen.width*0.45f,Screen.height*0.048f,Screen.width*0.1f,Screen.height*0.05f),"",Gameplay.customStyles[20])) {
						
							}
					
						// The two writes after LoadLevel still run in this call, so "final" is
						// true from then on and the next time this screen opens it takes the
						// "final" branches.
						if(GUI.Button(new Rect(Screen.width*0.71f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[21])) {
							Application.LoadLevel(9);
							PlayerPrefs.SetString("semifinal_match","false");
							PlayerPrefs.SetString("final","true");
							
							}
					}
					
					if(PlayerPrefs.GetString("final") == "true") {
						GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),BG);
				
						// The final's opponent, "third1", is stored when continue is pressed, so
						// the semifinal's is not overwritten; its crest index is "third_oop".
					
						if(GUI.Button(new Rect(Screen.width*0.205f,Screen.height*0.39f,Screen.width*0.6f,Screen.height*0.15f),"",Gameplay.customStyles[26])) {
					}
					
						if(GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.39f,Screen.width*0.075f,Screen.height*0.15f),"",Gameplay.customStyles[PlayerPrefs.GetInt("third_oop")+2])) {
					
							}
						if(GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.39f,Screen.width*0.075f,Screen.height*0.15f),"",Gameplay.customStyles[2+logo_int])) {
				
							}
					
						if(GUI.Button(new Rect(Screen.width*0.45f,Screen.height*0.048f,Screen.width*0.1f,Screen.height*0.05f),"",Gameplay.customStyles[19])) {
						
							}
					
						// Setting "final_match" to true reroutes the full-time check above: a
						// decided match then loads scene 12 instead of 11.
						if(GUI.Button(new Rect(Screen.width*0.71f,Screen.height*0.7f,Screen.width*0.28f,Screen.height*0.15f),"",Gameplay.customStyles[21])) {
							GetComponent<AudioSource>().PlayOneShot(click);
							PlayerPrefs.SetString("OOP_team",PlayerPrefs.GetString("third1"));
							Application.LoadLevel(9);
							PlayerPrefs.SetString("final_match","true");
							}
					}
				}
		}
	}
}
