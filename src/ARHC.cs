/*
 * When a collider tagged "BBC " enters while scriptManager.isA_attacking is set, takes 20 from
 * lookatMe_B.health_B on a super kick, or else restarts SmashReceive, which takes one point and
 * sets R_SmashReceive on Anim_B for 0.1 seconds.
 */
using UnityEngine;
using System.Collections;

public class ARHC : MonoBehaviour {
	public Animator Anim_B, Anim_A;

	void Start () {
		Time.timeScale = 1;
	}
	void OnTriggerEnter(Collider B_Col){
		if (B_Col.tag == "BBC " && scriptManager.isA_attacking) {
			if (scriptManager.isSuperKick) {
				death_B ();
			} else {
				// Stopping by name first means a repeat hit restarts the 0.1 second window.
				StopCoroutine ("SmashReceive");
				StartCoroutine ("SmashReceive");
			}
		}
	}
	public System.Collections.IEnumerator SmashReceive(){

		lookatMe_B.health_B--; 
		Anim_B.SetBool ("R_SmashReceive", true);

		yield return new WaitForSeconds (0.1f);
		
		Anim_B.SetBool ("R_SmashReceive", false);
		yield return null;
	}

	void death_B(){
		lookatMe_B.health_B -= 20f;
	}
}
