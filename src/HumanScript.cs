/*
 * Controls a human character that measures its distance to the object tagged "Enemy" each frame
 * and, while Near is false, keeps the walking animator controller set. Both RagdollInstantiate and
 * a trigger hit from an "Enemys"-tagged collider spawn the ragdoll prefab and destroy this object
 * after 0.1 seconds.
 */
using UnityEngine;

public class HumanScript : MonoBehaviour {

    public GameObject RagdollPrefab;
    public Transform GetPosition;
    float Distance;

    public Animator animator;
    public RuntimeAnimatorController animatorcontrollerRun;
    public RuntimeAnimatorController animatorcontrollerwalk;

    public GameObject RAINAIOwn;
    public static bool rage;
    public static int a;
    RAIN.Core.AIRig ai;
    public bool Near;

    GameObject rag;
    bool rageOnce = false;

    // Use this for initialization
    void Start () {
        rage = true;
        a = 1;
        Near = false;
	}
	
	// Update is called once per frame
	void Update () {
        GetPosition = GameObject.FindGameObjectWithTag("Enemy").transform;
        Distance = Vector3.Distance(transform.position, GetPosition.transform.position);

        if(Near == true)
        {
        }
        else
        {
            Debug.Log("run=false");
            animator.runtimeAnimatorController = animatorcontrollerwalk;
        }
    }



    public void RagdollInstantiate()
    {
          
        // Spawns at most one ragdoll per instance, and none if an object named "rag" already
        // exists.
        if ((GameObject.Find("rag") == null) && !rageOnce)
        {
            rageOnce = true;
            Instantiate(RagdollPrefab, transform.position, transform.rotation);
        }
        else
        {
        }
        rage = true;
        Destroy(this.gameObject, .1f);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Enemys")
        {
            rag = Instantiate(RagdollPrefab, transform.position, transform.rotation) as GameObject;
            // DontRequireReceiver avoids an error when GameManager has no gameovercal method, but
            // a missing GameManager object makes Find return null and this call throws.
            GameObject.Find("GameManager").SendMessage("gameovercal", SendMessageOptions.DontRequireReceiver);
            Destroy(this.gameObject, .1f);
        }
    }
}
