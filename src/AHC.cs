/*
 * Reacts to colliders entering its trigger by checking their tag against six values, each with an
 * empty branch.
 */
using UnityEngine;

public class AHC : MonoBehaviour {
	public Animator Anim_B, Anim_A;

	void OnTriggerEnter(Collider B_Col){

		if(B_Col.tag =="BHC ") {

		}
		if (B_Col.tag == "BBC ") {
		}
		if (B_Col.tag == "BLLC ") {

		}
		if (B_Col.tag == "BRLC ") {

		}
		if(B_Col.tag =="BRFC "){
		}
		if(B_Col.tag =="BLFC "){
		}

	}
}
