/*
 * Checks the tag of each collider entering its trigger against six values; every matching branch
 * is empty, so nothing happens.
 */
using UnityEngine;

public class ALHC : MonoBehaviour {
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
