using UnityEngine;

/// <summary>
/// Sits on the main camera. A kick-off resumes play: the scene starts frozen, and so does the
/// second half after the half-time panel.
/// </summary>
public class InGameState_Script : MonoBehaviour {
	public enum InGameState { PLAYING, KICK_OFF }
	public InGameState state = InGameState.KICK_OFF;
	public static bool kickoff_OOP_bool;
	public static bool kickoff_player_bool;
	public static bool kickoff_main_bool;

	void Update () {
		if (state == InGameState.KICK_OFF) {
			Time.timeScale = 1;
			state = InGameState.PLAYING;
		}
	}
}
