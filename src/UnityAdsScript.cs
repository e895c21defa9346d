/*
 * Initializes Unity Ads once at Start with gameId, with test mode off.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsScript : MonoBehaviour {

	private bool testMode = false;
	private string gameId = "YOUR_GAME_ID";

	// Use this for initialization
	void Start () {
		Advertisement.Initialize (gameId, testMode);
	}
}
