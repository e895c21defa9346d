using UnityEngine;

/// <summary>
/// On robot B: holds B's health, as scriptManager holds health_A.
/// </summary>
public class lookatMe_B : MonoBehaviour {

	public static float health_B;

	// Use this for initialization
	void Start () {
		health_B = 100f;
	}
}
