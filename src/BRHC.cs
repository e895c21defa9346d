/*
 * When a collider tagged ABC enters while scriptManager.isR_punch_B is true and isA_attacking is
 * false, restarts health_Dec. health_Dec takes 3 from scriptManager.health_A, logs it, and sets
 * R_PunchReceive_A on Anim_A for 0.6 seconds.
 */
using UnityEngine;
using System.Collections;

public class BRHC : MonoBehaviour {
	public Animator Anim_B,Anim_A;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	
	void OnTriggerEnter(Collider A_Col){
		
		if (A_Col.CompareTag ("ABC") && scriptManager.isR_punch_B==true && scriptManager.isA_attacking == false ) {
			// Each hit still subtracts 3, but a new hit restarts the 0.6 second flag window.
			StopCoroutine ("health_Dec");
			StartCoroutine ("health_Dec");
		}
	}
	
	public System.Collections.IEnumerator health_Dec(){
		scriptManager.health_A-=3f;
		Debug.Log ("health_A is : " + scriptManager.health_A);
		
		Anim_A.SetBool ("R_PunchReceive_A",true);
		
		yield return new WaitForSeconds(0.6f);
		Anim_A.SetBool ("R_PunchReceive_A",false);
		yield return null;
	}
}
