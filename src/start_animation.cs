/*
 * Moves each of twenty-two figures to its starting spot, with one copy of this script on each
 * figure. Every frame, a copy reads its own GameObject name to choose one target Transform and one
 * arrival flag. While the flag is false, it turns the figure toward the target, plays the running
 * clip and moves it there at a fixed speed. A trigger contact with a collider of the matching name
 * turns the figure and sets the flag, after which Update only plays a standing clip. Flags are per
 * instance, so copies share no state, and a figure whose name matches no branch is left alone.
 */
using UnityEngine;
using UnityEngine.UI;
using GUIAnimator;



/// <summary>
/// One script type serves both teams, so every figure carries all twenty-two targets and flags but
/// only reads the pair that its name selects.
/// </summary>
public class start_animation : MonoBehaviour
{
	/// <summary>
	/// Home-side destinations, read only by the figure whose name is GoalKeeper_ply or
	/// Player_Calvo_0 to Player_Calvo_9. Each must be assigned for the figure that uses it, because
	/// Update reads its position every frame.
	/// </summary>
	public Transform ply_goal;
	public Transform ply_0;
	public Transform ply_1;
	public Transform ply_2;
	public Transform ply_3;
	public Transform ply_4;
	public Transform ply_5;
	public Transform ply_6;
	public Transform ply_7;
	public Transform ply_8;
	public Transform ply_9;
	/// <summary>
	/// Movement speed in units per second. Start sets it to 5, so until Start runs it is 0 and a
	/// figure would not move.
	/// </summary>
	private int obj_Speed;
	/// <summary>
	/// Arrival flags for the home side. Each turns true once, in OnTriggerEnter, and nothing shown
	/// sets it back, so arrival is final for the life of the component.
	/// </summary>
	private bool col_ply_goal_keeper;
	private bool col_ply0;
	private bool col_ply1;
	private bool col_ply2;
	private bool col_ply3;
	private bool col_ply4;
	private bool col_ply5;
	private bool col_ply6;
	private bool col_ply7;
	private bool col_ply8;
	private bool col_ply9;

	/// <summary>
	/// Arrival flags for the opposing side, which follow the same one-way rule as the home flags.
	/// </summary>
	private bool col_OOp_goal_keeper;
	private bool col_OOP0;
	private bool col_OOP1;
	private bool col_OOP2;
	private bool col_OOP3;
	private bool col_OOP4;
	private bool col_OOP5;
	private bool col_OOP6;
	private bool col_OOP7;
	private bool col_OOP8;
	private bool col_OOP9;

	/// <summary>
	/// Opposing-side destinations, read only by the figure named GoalKeeper or OponentPlayer_0 to
	/// OponentPlayer_9.
	/// </summary>
	public Transform OOp_goal;
	public Transform OOp_0;
	public Transform OOp_1;
	public Transform OOp_2;
	public Transform OOp_3;
	public Transform OOp_4;
	public Transform OOp_5;
	public Transform OOp_6;
	public Transform OOp_7;
	public Transform OOp_8;
	public Transform OOp_9;

	/// <summary>
	/// Gives the speed its value and puts every figure in the running state before its first
	/// Update. The explicit false values match the bool default.
	/// </summary>
	void Start () {
		obj_Speed = 5;
		col_ply_goal_keeper = false;
		col_ply0 = false;
		col_ply1 = false;
		col_ply2 = false;
		col_ply3 = false;
		col_ply4 = false;
		col_ply5 = false;
		col_ply6 = false;
		col_ply7 = false;
		col_ply8 = false;
		col_ply9 = false;

		col_OOp_goal_keeper = false;
		col_OOP0 = false;
		col_OOP1 = false;
		col_OOP2 = false;
		col_OOP3 = false;
		col_OOP4 = false;
		col_OOP5 = false;
		col_OOP6 = false;
		col_OOP7 = false;
		col_OOP8 = false;
		col_OOP9 = false;

	}
	/// <summary>
	/// Runs every frame on every figure. At most one name test can pass for a given object, so each
	/// frame does the work for one figure only.
	/// </summary>
	void Update () {	 
	
		// The home goalkeeper branch, which shows the pattern that every branch below repeats with
		// its own name, target and flag.
		if (gameObject.name == "GoalKeeper_ply") {
			if (col_ply_goal_keeper == false) {
				GetComponent<Animation>().Play ("corriendo");
				// Turns the figure's forward axis to the target each frame, so it keeps facing it
				// even if the target Transform moves.
				gameObject.transform.LookAt (ply_goal);
				// Distance allowed this frame. At 60 frames per second, deltaTime is about 0.0167,
				// so step is 5 * 0.0167, about 0.083 units, and the speed does not depend on frame
				// rate.
				float step = obj_Speed * Time.deltaTime;
				// MoveTowards stops exactly at the target and never overshoots. If the matching
				// trigger is never entered, the figure stays at the target, still in this branch
				// with the running clip.
				transform.position = Vector3.MoveTowards(transform.position, ply_goal.position, step);
			}
			else{
				// After arrival the figure stops moving and turning, and home figures play the
				// entrada clip instead.
				GetComponent<Animation>().Play ("entrada");
			}
		}

		// Field players take the same path as the goalkeeper. Each figure name is tied to one ply_
		// target and one col_ply flag.
		if (gameObject.name == "Player_Calvo_0") {
			if (col_ply0 == false) {
				gameObject.transform.LookAt (ply_0);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_0.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		if (gameObject.name == "Player_Calvo_1") {
			if (col_ply1 == false) {
				gameObject.transform.LookAt (ply_1);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_1.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		if (gameObject.name == "Player_Calvo_2") {
			if (col_ply2 == false) {
				gameObject.transform.LookAt (ply_2);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_2.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		if (gameObject.name == "Player_Calvo_3") {
			if (col_ply3 == false) {
				gameObject.transform.LookAt (ply_3);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_3.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		if (gameObject.name == "Player_Calvo_4") {
			if (col_ply4== false) {
				gameObject.transform.LookAt (ply_4);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_4.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		if (gameObject.name == "Player_Calvo_5") {
			if (col_ply5 == false) {
				gameObject.transform.LookAt (ply_5);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_5.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		if (gameObject.name == "Player_Calvo_6") {
			if (col_ply6 == false) {
				gameObject.transform.LookAt (ply_6);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_6.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		if (gameObject.name == "Player_Calvo_7") {
			if (col_ply7 == false) {
				gameObject.transform.LookAt (ply_7);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_7.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		if (gameObject.name == "Player_Calvo_8") {
			if (col_ply8== false) {
				gameObject.transform.LookAt (ply_8);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_8.position, step);	
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		// The last home branch. Adding a figure means adding a name test here, a target field, a
		// flag, and a matching block in OnTriggerEnter.
		if (gameObject.name == "Player_Calvo_9") {
			if (col_ply9 == false) {
				gameObject.transform.LookAt (ply_9);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, ply_9.position, step);
			} else {
				GetComponent<Animation>().Play ("entrada");
			}
		}
		/////////OooPlayer////////
		if (gameObject.name == "GoalKeeper") {
			// The opposing goalkeeper matches GoalKeeper exactly, so it never collides with the
			// home name GoalKeeper_ply, because the string comparison is ordinal and exact.
			if (col_OOp_goal_keeper == false) {
				gameObject.transform.LookAt (OOp_goal);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, OOp_goal.position, step);
			}
			else{
				// Opposing figures play reposo after arrival, which is the only difference from
				// the home branches.
				GetComponent<Animation>().Play ("reposo");
			}
		}

		// Opposing field players follow the same pattern with the OOp_ targets and the col_OOP
		// flags.
		if (gameObject.name == "OponentPlayer_0") {
			if (col_OOP0 == false) {
				gameObject.transform.LookAt (OOp_0);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_0.position, step);
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		if (gameObject.name == "OponentPlayer_1") {
			if (col_OOP1 == false) {
				gameObject.transform.LookAt (OOp_1);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_1.position, step);
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		if (gameObject.name == "OponentPlayer_2") {
			if (col_OOP2 == false) {
				gameObject.transform.LookAt (OOp_2);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_2.position, step);
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		if (gameObject.name == "OponentPlayer_3") {
			if (col_OOP3 == false) {
				gameObject.transform.LookAt (OOp_3);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_3.position, step);
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		if (gameObject.name == "OponentPlayer_4") {
			if (col_OOP4== false) {
				gameObject.transform.LookAt (OOp_4);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_4.position, step);
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		if (gameObject.name == "OponentPlayer_5") {
			if (col_OOP5 == false) {
				gameObject.transform.LookAt (OOp_5);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_5.position, step);
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		if (gameObject.name == "OponentPlayer_6") {
			if (col_OOP6 == false) {
				gameObject.transform.LookAt (OOp_6);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_6.position, step);
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		if (gameObject.name == "OponentPlayer_7") {
			if (col_OOP7 == false) {
				gameObject.transform.LookAt (OOp_7);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_7.position, step);
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		if (gameObject.name == "OponentPlayer_8") {
			if (col_OOP8== false) {
				gameObject.transform.LookAt (OOp_8);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, OOp_8.position, step);	
			} else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
		// The last opposing branch. The names must match the scene objects exactly, including the
		// OponentPlayer spelling, or the figure will never move.
		if (gameObject.name == "OponentPlayer_9") {
			if (col_OOP9 == false) {
				gameObject.transform.LookAt (OOp_9);
				GetComponent<Animation>().Play ("corriendo");
				float step = obj_Speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, OOp_9.position, step);
			}else {
				GetComponent<Animation>().Play ("reposo");
			}
		}
	}
	/// <summary>
	/// Unity calls this only when one of the two colliders is a trigger and at least one of the
	/// objects has a Rigidbody. Contacts with any other object fall through every test and change
	/// nothing.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		// Both names must match, so a home figure stops only at its own marker collider. Passing
		// through another figure's marker has no effect.
		if (gameObject.name == "GoalKeeper_ply"  && other.gameObject.name == "goal keeper_ply") {
			// Rotate takes Euler degrees, but the arguments here are quaternion components, each
			// between -1 and 1. With the identity rotation (0,0,0,1) the call is Rotate(0, -90,
			// 0), and other orientations add up to about one degree on each axis.
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			// Setting the flag after the turn means the next Update plays the arrival clip and
			// skips LookAt, so the turn is not undone. A second entry into the same marker would
			// turn the figure by another 90 degrees.
			col_ply_goal_keeper = true;
		}

		// Field player markers are named ply0 to ply9. This name must stay in step with the
		// figure's number, or the figure runs without ever stopping.
		if (gameObject.name == "Player_Calvo_0"  && other.gameObject.name == "ply0") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply0 = true;
		}
		if (gameObject.name == "Player_Calvo_1"  && other.gameObject.name == "ply1") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply1 = true;
		}
		if (gameObject.name == "Player_Calvo_2"  && other.gameObject.name == "ply2") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply2 = true;
		}
		if (gameObject.name == "Player_Calvo_3"  && other.gameObject.name == "ply3") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply3 = true;
		}
		if (gameObject.name == "Player_Calvo_4"  && other.gameObject.name == "ply4") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply4 = true;
		}
		if (gameObject.name == "Player_Calvo_5"  && other.gameObject.name == "ply5") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply5 = true;
		}
		if (gameObject.name == "Player_Calvo_6"  && other.gameObject.name == "ply6") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply6 = true;
		}
		if (gameObject.name == "Player_Calvo_7"  && other.gameObject.name == "ply7") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply7 = true;
		}
		if (gameObject.name == "Player_Calvo_8"  && other.gameObject.name == "ply8") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply8 = true;
		}
		if (gameObject.name == "Player_Calvo_9"  && other.gameObject.name == "ply9") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_ply9 = true;
		}
		//////OpponentPlayer/////
		if (gameObject.name == "GoalKeeper"  && other.gameObject.name == "goal keeper") {
			// The opposing goalkeeper stops at the collider named goal keeper, with a space, which
			// is a different name from the home marker goal keeper_ply.
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOp_goal_keeper = true;
		}
		// Opposing markers are named oop0 to oop9. The turn and flag rules are the same as on the
		// home side.
		if (gameObject.name == "OponentPlayer_0"  && other.gameObject.name == "oop0") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP0 = true;
		}
		if (gameObject.name == "OponentPlayer_1"  && other.gameObject.name == "oop1") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP1 = true;
		}
		if (gameObject.name == "OponentPlayer_2"  && other.gameObject.name == "oop2") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP2 = true;
		}
		if (gameObject.name == "OponentPlayer_3"  && other.gameObject.name == "oop3") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP3 = true;
		}
		if (gameObject.name == "OponentPlayer_4"  && other.gameObject.name == "oop4") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP4 = true;
		}
		if (gameObject.name == "OponentPlayer_5"  && other.gameObject.name == "oop5") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP5 = true;
		}
		if (gameObject.name == "OponentPlayer_6"  && other.gameObject.name == "oop6") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP6 = true;
		}
		if (gameObject.name == "OponentPlayer_7"  && other.gameObject.name == "oop7") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP7 = true;
		}
		if (gameObject.name == "OponentPlayer_8"  && other.gameObject.name == "oop8") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP8 = true;
		}
		// The final opposing pair. As with every block, the turn happens on each matching entry,
		// while the flag makes the stop permanent.
		if (gameObject.name == "OponentPlayer_9"  && other.gameObject.name == "oop9") {
			gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 90, gameObject.transform.rotation.z);
			col_OOP9 = true;
		}
	}
}
