/*
 * Drives a target's Animator through eight bool parameters, t1 to t8. Awake publishes the
 * component as the static Instance so other scripts can call SetAnimators. Start caches the
 * Animator and turns t8 on. SetAnimators maps index 0 to 7 onto t1 to t8, setting that one true
 * and the other seven false, and it always clears TargetPractice.confirmationhit.
 */
using UnityEngine;

public class targetMovement : MonoBehaviour {
	public Animator anim;
	/// <summary>
	/// Whichever instance runs Awake last is the one stored here, so with several targets only one
	/// is reachable through Instance.
	/// </summary>
	public static targetMovement Instance;
	void Awake(){
		Instance = this;
	}
	void Start () {
		// anim is fetched in Start, so a SetAnimators call before Start would use the
		// inspector-assigned Animator.
		anim = GetComponent<Animator> ();
		anim.SetBool ("t8", true);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// For example, index 3 sets t4 true and the other seven false. An index outside 0 to 7 changes
	/// no parameter.
	/// </summary>
	public void SetAnimators(int index){
		if (index == 0) {
			anim.SetBool ("t1", true);
			anim.SetBool ("t2", false);
			anim.SetBool ("t3", false);
			anim.SetBool ("t4", false);
			anim.SetBool ("t5", false);
			anim.SetBool ("t6", false);
			anim.SetBool ("t7", false);
			anim.SetBool ("t8", false);
		}
		if (index == 1) {
			anim.SetBool ("t1", false);
			anim.SetBool ("t2", true);
			anim.SetBool ("t3", false);
			anim.SetBool ("t4", false);
			anim.SetBool ("t5", false);
			anim.SetBool ("t6", false);
			anim.SetBool ("t7", false);
			anim.SetBool ("t8", false);
		}

		if (index == 2) {
			anim.SetBool ("t1", false);
			anim.SetBool ("t2", false);
			anim.SetBool ("t3", true);
			anim.SetBool ("t4", false);
			anim.SetBool ("t5", false);
			anim.SetBool ("t6", false);
			anim.SetBool ("t7", false);
			anim.SetBool ("t8", false);
		}

		if (index == 3) {
			anim.SetBool ("t1", false);
			anim.SetBool ("t2", false);
			anim.SetBool ("t3", false);
			anim.SetBool ("t4", true);
			anim.SetBool ("t5", false);
			anim.SetBool ("t6", false);
			anim.SetBool ("t7", false);
			anim.SetBool ("t8", false);
		}

		if (index == 4) {
			anim.SetBool ("t1", false);
			anim.SetBool ("t2", false);
			anim.SetBool ("t3", false);
			anim.SetBool ("t4", false);
			anim.SetBool ("t5", true);
			anim.SetBool ("t6", false);
			anim.SetBool ("t7", false);
			anim.SetBool ("t8", false);
		}
		if (index == 5) {
			anim.SetBool ("t1", false);
			anim.SetBool ("t2", false);
			anim.SetBool ("t3", false);
			anim.SetBool ("t4", false);
			anim.SetBool ("t5", false);
			anim.SetBool ("t6", true);
			anim.SetBool ("t7", false);
			anim.SetBool ("t8", false);
		}
		if (index == 6) {
			anim.SetBool ("t1", false);
			anim.SetBool ("t2", false);
			anim.SetBool ("t3", false);
			anim.SetBool ("t4", false);
			anim.SetBool ("t5", false);
			anim.SetBool ("t6", false);
			anim.SetBool ("t7", true);
			anim.SetBool ("t8", false);
		}
		if (index == 7) {
			anim.SetBool ("t1", false);
			anim.SetBool ("t2", false);
			anim.SetBool ("t3", false);
			anim.SetBool ("t4", false);
			anim.SetBool ("t5", false);
			anim.SetBool ("t6", false);
			anim.SetBool ("t7", false);
			anim.SetBool ("t8", true);
		}

		// Runs for every index, including ones outside 0 to 7.
		TargetPractice.confirmationhit = false;
	}
}
