using UnityEngine;

/// <summary>
/// On the main camera: follows the target from distance behind and height above it.
/// </summary>
public class SceneOneSmoothCam : MonoBehaviour {

	public Transform target;
	public float distance = 5.68f;
	public float height = 1f;

	void LateUpdate () {
		Vector3 wantedPosition = target.position - target.forward * distance + Vector3.up * height;
		// Eases toward the wanted point instead of snapping, scaled by frame time.
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * 3f);
		transform.LookAt (target);
	}
}
