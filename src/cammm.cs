using UnityEngine;

public class cammm : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Time.timeScale carries over between scenes, so this restores normal speed.
		Time.timeScale = 1;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
