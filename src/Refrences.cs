/*
 * Collects scene waypoints. In Awake, each of three parent transforms has its children copied in
 * order into an array, and then those children are detached to the scene root.
 * RandomTargetSelection reads RunningPoints from here after Awake.
 */
using UnityEngine;

public class Refrences : MonoBehaviour {

    [HideInInspector]
    public GameObject Player;
    public Transform RunningPointsParent;
    public Transform AnimalRunningPointsParent;
    public Transform JetSkiMovePointsParent;
    [HideInInspector]
    public GameObject[] RunningPoints;
    [HideInInspector]
    public GameObject[] AnimalRunningPoints;
    public GameObject[] JetSkiMovePoints;

    // Use this for initialization
    void Awake() {

        Player = GameObject.FindGameObjectWithTag("Player");

        RunningPoints = new GameObject[RunningPointsParent.childCount];
        for(int i = 0; i < RunningPointsParent.childCount; i++)
        {
            RunningPoints[i] = RunningPointsParent.GetChild(i).gameObject;
        }
        // Detaching must follow the copy, because afterwards childCount is 0 and the loop would
        // copy nothing.
        RunningPointsParent.DetachChildren();

        AnimalRunningPoints = new GameObject[AnimalRunningPointsParent.childCount];
        for (int i = 0; i < AnimalRunningPointsParent.childCount; i++)
        {
            AnimalRunningPoints[i] = AnimalRunningPointsParent.GetChild(i).gameObject;
        }
        AnimalRunningPointsParent.DetachChildren();

        // Replaces whatever was assigned to JetSkiMovePoints in the Inspector.
        JetSkiMovePoints = new GameObject[JetSkiMovePointsParent.childCount];
        for (int i = 0; i < JetSkiMovePointsParent.childCount; i++)
        {
            JetSkiMovePoints[i] = JetSkiMovePointsParent.GetChild(i).gameObject;
        }
        JetSkiMovePointsParent.DetachChildren();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnDrawGizmos()
    {
       
    }
}
