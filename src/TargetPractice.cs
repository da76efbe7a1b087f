using UnityEngine;

/// <summary>
/// Target hits: confirmationhit for the last shot, Coins_Earned for this round.
/// </summary>
public class TargetPractice : MonoBehaviour {
	public static bool confirmationhit;
	public static int Coins_Earned;
}
