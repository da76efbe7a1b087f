using UnityEngine;

/// <summary>
/// Raised when a shot hits the post.
/// </summary>
public class Pole : MonoBehaviour {
	public static bool HitPole;
}
