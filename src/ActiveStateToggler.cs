/*
 * Flips its own GameObject between active and inactive each time ToggleActive is called.
 */
using UnityEngine;

public class ActiveStateToggler : MonoBehaviour {
	
	public void ToggleActive () {
		gameObject.SetActive(!gameObject.activeSelf);
	}
}
