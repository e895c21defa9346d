using UnityEngine;

/// <summary>
/// On robot A: the Proceed and Retreat buttons set the flags that WalkBwdScript moves A by.
/// </summary>
public class lookAt : MonoBehaviour {

	public static bool proceed, retreat, stopMoving;

	// Use this for initialization
	void Start () {
		proceed = false;
		retreat = false;
		stopMoving = false;
	}

	// Update is called once per frame
	void Update () {
		// A halts in front of B, inside B's close band (2.9 to 3.3).
		stopMoving = scriptManager.disAB < 3f;
	}
	public void ProceedDown(){
		proceed = true;
	}
	public void ProceedUp(){
		proceed = false;
	}
	public void RetreatDown(){
		retreat = true;
	}
	public void RetreatUp(){
		retreat = false;
	}
}
