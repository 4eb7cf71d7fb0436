/*
 * When the Player touches an enemy, the AI object is hidden, this object is destroyed after 0.2
 * seconds, a ragdoll spawns, CaughtEnemy is set and GamePlay decrements its enemy count.
 */
using UnityEngine;
using System.Collections;

public class TargetScript : MonoBehaviour
{
	public static bool CaughtEnemy;
	public GameObject TargetRagdoll;
	public GameObject RAINAIOwn;

	void Start ()
	{
	}

	void Update ()
	{
	}

	void OnTriggerEnter (Collider mycollider)
	{
		// The AI object is hidden on the first catch, so a second contact is not counted again.
		if (this.gameObject.tag == "Enemy" && mycollider.gameObject.tag == "Player" && RAINAIOwn.activeSelf) {
			RAINAIOwn.SetActive (false);
			Destroy (this.gameObject, 0.2f);
			StartCoroutine (WaitForInstantiateTargetRagdoll ());
			CaughtEnemy = true;

			GameObject.Find ("OBJforCallingFunctions").GetComponent<GamePlay> ().EnemyDeadDecrement ();

			Debug.Log (" Enemy Caught");
		}
	}

	IEnumerator WaitForInstantiateTargetRagdoll ()
	{
		// The 0.1 s wait ends before the 0.2 s destroy, which would stop this coroutine; the
		// ragdoll then removes itself after 5 seconds.
		yield return new WaitForSeconds (0.1f);
		GameObject rag = Instantiate (TargetRagdoll, transform.position, transform.rotation)as GameObject;
		Destroy (rag, 5);
	}
}
