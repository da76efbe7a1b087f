using UnityEngine;

/// <summary>
/// The goalkeeper. share is the one in the scene, so the round controller can set its baseSpeed.
/// </summary>
public class GoalKeeperRootMotion : MonoBehaviour {
	public static GoalKeeperRootMotion share;
	public float baseSpeed;

	void Awake () {
		share = this;
	}
}
