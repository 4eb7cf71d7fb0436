using UnityEngine;

/// <summary>
/// Keeps the camera at its starting offset from the lion.
/// </summary>
public class CamFollowLion : MonoBehaviour {

	public Transform target;

	Vector3 offset;

	void Start () {
		offset = transform.position - target.position;
	}

	void LateUpdate () {
		transform.position = target.position + offset;
	}
}
