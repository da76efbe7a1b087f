using UnityEngine;

/// <summary>
/// How the last shot ended. The shooting raises these flags when a shot ends; the round
/// controllers read and clear them.
/// </summary>
public class SimpleSoundLogic : MonoBehaviour {
	public static bool turntaken;
	public static bool targetMissed;
	public static bool isGaol;
	public static bool targetGaol;
	public static bool gameOver;
	public static int NbrGoals;
}
