using UnityEngine;

/// <summary>
/// The result scene's camera. It raises show_dailog once delay seconds have passed, and UI then
/// opens the result panel.
/// </summary>
public class friendly_win_camera1 : MonoBehaviour {
	public static bool show_dailog;
	public float delay;

	void Start () {
		show_dailog = false;
		Invoke ("ShowDailog", delay);
	}

	void ShowDailog () {
		show_dailog = true;
	}
}
