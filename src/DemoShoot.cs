using UnityEngine;

/// <summary>
/// The pause key freezes time and raises PauseP, which the round controllers turn into their
/// pause panel; their resume buttons restore timeScale.
/// </summary>
public class DemoShoot : MonoBehaviour {
	public static bool PauseP;

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Time.timeScale = 0;
			PauseP = true;
		}
	}
}
