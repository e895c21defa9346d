/*
 * Logs the tag of a collider entering its trigger when that tag is exactly "BHC ".
 */
using UnityEngine;

public class BHC : MonoBehaviour {
	
	void OnTriggerEnter(Collider B_Col)
	{	
		if(B_Col.tag == "BHC ")
		{	
			Debug.Log("from BHC : " + B_Col.tag);
		}

	}
}
