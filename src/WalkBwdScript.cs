/*
 * While its animator state runs, moves the parent rigidbody's transform backward or forward at
 * speed units per second, following flags read from lookAt.
 */
using UnityEngine;

public class WalkBwdScript : StateMachineBehaviour {

	protected Rigidbody Robo_A;
	public float speed = 3;

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Finds the nearest Rigidbody on the animator's object or its parents.
		Robo_A = animator.GetComponentInParent<Rigidbody> ();

	}

	// OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// The two checks are independent, so both moves can happen in one frame.
		if (lookAt.retreat) {
			Robo_A.transform.Translate (Vector3.back * Time.deltaTime * speed);
		}

		if (lookAt.proceed && !lookAt.stopMoving)
        {
			Robo_A.transform.Translate (Vector3.forward * Time.deltaTime * speed);
        }
    
	}

}
