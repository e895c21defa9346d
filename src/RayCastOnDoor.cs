/*
 * Runs an entrance sequence from trigger events and a backward raycast. C and D colliders
 * entering, and B colliders leaving, jump to a spawn point, turn to 150 degrees and set animator
 * bool OP. B entering activates Robo_A and mypart. An A collider moves to BublePt, sets the static
 * AretheyIn, opens UpperGate, and shifts Door 3 units left after 0.2 seconds. Each frame, Door
 * slides right while a 10 unit ray hits B, C or D, and UpperGate drifts along JanglaPos while
 * AretheyIn is true.
 */
using UnityEngine;
using System.Collections;

public class RayCastOnDoor : MonoBehaviour {
	public Transform OptimusPt,SWPt,MiragePt,BublePt;
	public GameObject UpperGate,Door,entryDoor;
	float dis;
	Transform DoorOrigTransform ;
	public static bool AretheyIn;
	public GameObject Robo_A;
	Vector3 JanglaPos ;
	public GameObject mypart;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
	
		dis = 10f;
		mypart.SetActive (false);

		// This keeps a reference to Door's Transform, not a copy, so it follows every later move
		// of Door.
		DoorOrigTransform = Door.transform;
		// AretheyIn is static, so without this reset a value from an earlier load of the scene
		// would carry over.
		AretheyIn = false;
		Robo_A.SetActive (false);

		JanglaPos = new Vector3 (-0.0217f,-0.78f,-0.0128f);

	}

	void OnTriggerExit(Collider other){
		if (other.tag == "B") {

			// GetComponentInParent checks the collider's own GameObject first, so the collider's
			// own Transform is the one moved.
			other.GetComponentInParent<Transform> ().localPosition = OptimusPt.localPosition;
			other.GetComponentInParent<Transform>().localRotation = Quaternion.Euler(0f,150f,0f);
			other.GetComponentInParent<Animator> ().SetBool ("OP",true);
		}
			
	}
		
	void OnTriggerEnter(Collider other){

		if(other.tag == "B"){
			Robo_A.SetActive (true);
			mypart.SetActive (true);
		}
		
		if (other.tag == "C") {
		
			other.GetComponentInParent<Transform> ().localPosition = SWPt.localPosition;
			other.GetComponentInParent<Transform>().localRotation = Quaternion.Euler(0f,150f,0f);
			other.GetComponentInParent<Animator> ().SetBool ("OP",true);
		}

		if (other.tag == "D") {
		
			other.GetComponentInParent<Transform> ().localPosition = MiragePt.localPosition;
			other.GetComponentInParent<Transform>().localRotation = Quaternion.Euler(0f,150f,0f);
			other.GetComponentInParent<Animator> ().SetBool ("OP",true);
		}
		if (other.tag == "A") {
		
			other.GetComponentInParent<Transform> ().localPosition =  BublePt.localPosition;
			AretheyIn = true;

			UpperGate.GetComponent<Animator> ().SetBool ("OP", true);
			other.GetComponentInParent<Animator> ().SetBool ("OP",true);
			StartCoroutine (closetheDoor ());
		}
	}
	IEnumerator closetheDoor(){
	
		yield return new WaitForSeconds (0.2f);

		Door.transform.Translate (Vector3.left *3f);
		yield return null;
	
	}
	void Update(){
		RaycastHit hit;

		// Vector3.back is in world space, so the ray points along world -Z whatever this object's
		// rotation.
		Ray ray = new Ray (transform.position, Vector3.back);

		if (Physics.Raycast (ray, out hit, dis)) {
			

			if(hit.collider.tag =="B" || hit.collider.tag =="C" || hit.collider.tag =="D"){
				Debug.Log ( hit.collider.tag);
				Door.transform.Translate (Vector3.right * Time.deltaTime *1.3f);
			}
			
		}
		if (AretheyIn) {

			UpperGate.transform.Translate (JanglaPos * Time.deltaTime * 1.3f);

		}
	
	}
}
