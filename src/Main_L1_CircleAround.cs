using UnityEngine;

/// <summary>
/// On the main camera, disabled until the leg sweep enables it: circles the target.
/// </summary>
public class Main_L1_CircleAround : MonoBehaviour {

	public Transform target;
	public float Rot_Speed = 25f;

	// Update is called once per frame
	void Update () {
		// Rot_Speed degrees a second about the world's up axis.
		transform.RotateAround (target.position, Vector3.up, Rot_Speed * Time.deltaTime);
		transform.LookAt (target);
	}
}
