using UnityEngine;

/// <summary>
/// Counts seconds down in scaled time while its object is active, and raises Over once at 0.
/// </summary>
public class Timer : MonoBehaviour {
	public static bool Over;
	public float seconds;

	void Update () {
		if (seconds > 0) {
			seconds = seconds - Time.deltaTime;
			if (seconds <= 0) {
				seconds = 0;
				Over = true;
			}
		}
	}
}
