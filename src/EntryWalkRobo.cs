/*
 * While its animator state runs, moves the animator's own transform forward by speed units per
 * second.
 */
using UnityEngine;

public class EntryWalkRobo : StateMachineBehaviour {

	public int speed=1;

	 override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
		animator.GetComponentInParent<Transform> ().Translate (Vector3.forward * Time.deltaTime*speed);
		}
}
