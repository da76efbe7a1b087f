using UnityEngine;

/// <summary>
/// The match clock in minutes: speed is match minutes a second. At 45 it holds and raises
/// half_time_bool1, once a match; at 90 it holds and raises finish_game.
/// </summary>
public class timeee : MonoBehaviour {
	public static float calc_time;
	public static bool half_time_bool1;
	public static bool finish_game;
	public float speed;
	bool half_time_done;

	void Start () {
		calc_time = 0;
		half_time_bool1 = false;
		finish_game = false;
		half_time_done = false;
	}

	void Update () {
		calc_time = calc_time + Time.deltaTime * speed;
		if (!half_time_done && calc_time >= 45) {
			calc_time = 45;
			half_time_bool1 = true;
			half_time_done = true;
		}
		if (calc_time >= 90) {
			calc_time = 90;
			finish_game = true;
		}
	}
}
