using UnityEngine;

public class rotateOuterCircle : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		// 5 degrees per physics step, 250 degrees per second at the default 50 steps.
		gameObject.transform.Rotate(0, 0, 5);

	
	}
}
