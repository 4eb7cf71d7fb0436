/*
 * Sends a RAIN AI to random running points. It picks a point from Refrences.RunningPoints, writes
 * it to the AI's "TargetRun" memory, and picks again once within 5 units. Each frame the "run"
 * memory flag chooses the run or walk animator controller.
 */
using UnityEngine;

public class RandomTargetSelection : MonoBehaviour {

    public bool CheckPath;
    RAIN.Core.AIRig ai;
    int RandomNumber;
    Refrences Data;
    [HideInInspector]
    public bool DontRunChildTrigger;

    public Animator animator;
    public RuntimeAnimatorController animatorcontrollerRun;
    public RuntimeAnimatorController animatorcontrollerwalk;


   void Awake()
    {
        Data = FindObjectOfType<Refrences>();
        ai = GetComponentInChildren<RAIN.Core.AIRig>();
    }

	// Use this for initialization
	void Start () {
        // Called in Start, not Awake, because Refrences fills RunningPoints in its own Awake.
        GenerateRandomNumber();
    }
	
	// Update is called once per frame
	void Update () {

        if(ai.AI.WorkingMemory.GetItem<bool>("run") == true)
        {
            Debug.Log("run=true");
            animator.runtimeAnimatorController = animatorcontrollerRun;
        }
        else
        {
            Debug.Log("run=false");
            animator.runtimeAnimatorController  = animatorcontrollerwalk;
        }
    }


    void LateUpdate()
    {
        // A repick may return the same index, in which case this check passes again on the next
        // frame.
        if (Vector3.Distance(transform.position, Data.RunningPoints[RandomNumber].transform.position) < 5)
        {
            GenerateRandomNumber();
        }
    }


    public void GenerateRandomNumber()
    {
        // The integer Range excludes the upper bound, so four points give indices 0 to 3; an empty
        // array gives 0 and the lookup throws.
        RandomNumber = Random.Range(0, Data.RunningPoints.Length);

        if (ai)
        {
            ai.AI.WorkingMemory.SetItem<GameObject>("TargetRun", Data.RunningPoints[RandomNumber]);
        }
    }
    

    void OnTriggerEnter(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = true;
        }
    }

    void OnTriggerExit(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = false;
        }
    }
}
