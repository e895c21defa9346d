using UnityEngine;

public class lookatGateScript : MonoBehaviour {

	public Transform LookatPt;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns toward LookatPt only after RayCastOnDoor sets AretheyIn.
		if (RayCastOnDoor.AretheyIn) {
			transform.LookAt (LookatPt);
		}
	
	}
}
