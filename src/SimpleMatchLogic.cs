using UnityEngine;

/// <summary>
/// The result of a match, which the round controllers turn into their panels.
/// </summary>
public class SimpleMatchLogic : MonoBehaviour {
	public static bool isPause;
	public static bool iswin;
	public static bool isLose;
	public static bool isDrawn;
}
