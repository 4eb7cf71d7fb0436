using UnityEngine;

/// <summary>
/// Turns the camera around the lion while enabled, looking at it.
/// </summary>
public class CAMRotateArroundLion : MonoBehaviour {

	public Transform target;

	public float speed = 30;

	void LateUpdate () {
		transform.RotateAround (target.position, Vector3.up, speed * Time.deltaTime);
		transform.LookAt (target);
	}
}
