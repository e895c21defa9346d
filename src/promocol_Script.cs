using UnityEngine;

public class promocol_Script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter(Collider Col)
	{
		if (Col.CompareTag ("A")) 
		{
			// The Animator may sit on the collider's object or any parent.
			Col.GetComponentInParent<Animator> ().SetBool ("Jump",true);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
