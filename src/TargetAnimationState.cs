/*
 * An empty animator state behaviour that overrides no state callbacks.
 */
using UnityEngine;

public class TargetAnimationState : StateMachineBehaviour {

}
