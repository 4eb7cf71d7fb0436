/*
 * Every frame the predator gathers the objects tagged "Goats", picks the nearest of the first four
 * (the first twelve on level 10), turns toward it and walks forward. Update fills Target and
 * MinmumDistance first, and LookAt and RunForAttack then read them in that order. Below 3 units
 * the predator stops, marks the target's HumanScript as Near and schedules GameOverCalling, which
 * plays attack1 and then bite. Above 5 units it walks again, and Running carries over between
 * frames.
 */
using UnityEngine;
using System.Collections;

public class AttackScript : MonoBehaviour {
	
	float Distance1;
	float Distance2;
	float Distance3;
	float Distance4;
	float Distance5;
	float Distance6;
	float Distance7;
	float Distance8;
	float Distance9;
	float Distance10;
	float Distance11;
	float Distance12;

	float LookAtDistance = 25.0f;
	
	float attactRange = 15;

	float movespeed = 3.5f;
	
	public Transform Target;

	public Vector3 PositionGet;

	//This will help the predator to look at the target
	float Damping = 6.0f;
	
	//This is used to define if the predator is walking toward the target.
	bool Running = true;
	
	public string AttackPlayer = "standBite";
    private CharacterController controller;
    Animation anim;
    public Transform MySelfs;

    static GameObject CameraShakeing;
    public float NearValue= 0f;
	
    public GameObject[] objects;
	// Use this for initialization
	void Start () { 
        lionAtack = true;
        // Start caches the Animation component that RunForAttack and GameOverCalling play clips
        // on, so it has to be on the same object.
        anim = GetComponent<Animation>();
		
	}

	// Update is called once per frame
	void Update () {
		//Checking Target
        Target = GameObject.FindWithTag("Goats").transform;

        // The list is fetched again every frame, so goats that appear or disappear change the
        // candidates at once, but only indexes 0 to 3 (or 0 to 11 on level 10) are measured.
        objects= GameObject.FindGameObjectsWithTag("Goats");
        // At the game-over count (three goats, eleven humans on level 10) that set is not all
        // there, so the predator waits for the game-over panel.
        if (objects.Length < 4 || (PlayerPrefs.GetInt("level") == 10 && objects.Length < 12)) { return; }
		
        Distance1 = Vector3.Distance(objects[0].transform.position, transform.position);
        Distance2 = Vector3.Distance(objects[1].transform.position, transform.position);
        Distance3 = Vector3.Distance(objects[2].transform.position, transform.position);
        Distance4 = Vector3.Distance(objects[3].transform.position, transform.position);
        // The scan starts from the first distance and replaces it only on a strictly smaller
        // value, so ties keep the lower index; for example, distances 6, 4, 4, 9 pick objects[1].
        MinmumDistance = Distance1;
        if (PlayerPrefs.GetInt("level") == 10)
        {
            Distance5 = Vector3.Distance(objects[4].transform.position, transform.position);
            Distance6 = Vector3.Distance(objects[5].transform.position, transform.position);
            Distance7 = Vector3.Distance(objects[6].transform.position, transform.position);
            Distance8 = Vector3.Distance(objects[7].transform.position, transform.position);
            Distance9 = Vector3.Distance(objects[8].transform.position, transform.position);
            Distance10 = Vector3.Distance(objects[9].transform.position, transform.position);
            Distance11 = Vector3.Distance(objects[10].transform.position, transform.position);
            Distance12 = Vector3.Distance(objects[11].transform.position, transform.position);
            if (Distance2 < MinmumDistance) { MinmumDistance = Distance2; Target = objects[1].transform; }
            if (Distance3 < MinmumDistance) { MinmumDistance = Distance3; Target = objects[2].transform; }
            if (Distance4 < MinmumDistance) { MinmumDistance = Distance4; Target = objects[3].transform; }
            if (Distance5 < MinmumDistance) { MinmumDistance = Distance5; Target = objects[4].transform; }
            if (Distance6 < MinmumDistance) { MinmumDistance = Distance6; Target = objects[5].transform; }
            if (Distance7 < MinmumDistance) { MinmumDistance = Distance7; Target = objects[6].transform; }
            if (Distance8 < MinmumDistance) { MinmumDistance = Distance8; Target = objects[7].transform; }
            if (Distance9 < MinmumDistance) { MinmumDistance = Distance9; Target = objects[8].transform; }
            if (Distance10 < MinmumDistance) { MinmumDistance = Distance10; Target = objects[9].transform; }
            if (Distance11 < MinmumDistance) { MinmumDistance = Distance11; Target = objects[10].transform; }
            if (Distance12 < MinmumDistance) { MinmumDistance = Distance12; Target = objects[11].transform; }

            // Target still holds the FindWithTag result when objects[0] is nearest, so this line
            // sets it to objects[0] explicitly.
            if (MinmumDistance == Distance1) { Target = objects[0].transform; }
        }

        else
        {
            if (Distance2 < MinmumDistance) { MinmumDistance = Distance2; Target = objects[1].transform; }
            if (Distance3 < MinmumDistance) { MinmumDistance = Distance3; Target = objects[2].transform; }
            if (Distance4 < MinmumDistance) { MinmumDistance = Distance4; Target = objects[3].transform; }


            if (MinmumDistance == Distance1) { Target = objects[0].transform; }

        }
    
        
		// This runs on every frame the target stays in range, so GameOverCalling is scheduled
		// again each frame.
		if(MinmumDistance < 3)
		{
			//When the target gets close enough, let's attack it
            Running = false;
            Target.GetComponent<HumanScript>().Near = true;
			Invoke("GameOverCalling",0.1f);
		}
		// Between 3 and 5 units neither branch runs and Running keeps its last value; for example,
		// at 4 units a predator that has stopped stays stopped.
		if(MinmumDistance > 5)
		{
			Running = true;
		}
		
		LookAt();
		
		RunForAttack();
	}
	
	void LookAt()
	{
		//Rotating the predator towards the target
		Quaternion rotation = Quaternion.LookRotation(Target.transform.position - transform.position);
		// The blend factor is Time.deltaTime * Damping, so at 60 fps each frame covers about a
		// tenth of the remaining angle.
		transform.rotation = Quaternion.Slerp(transform.rotation,rotation, Time.deltaTime * Damping);
		
	}
	
	void RunForAttack()
	{
		//For running towards the target
		if(Running== true)
		{
            // Translate moves along the local forward axis, so the path bends as LookAt turns the
            // body; at 3.5 units per second and 60 fps this is about 0.058 units per frame.
            transform.Translate(Vector3.forward * movespeed * Time.deltaTime);
			 
			anim.Play("walk1");
		}
	}
	

    IEnumerator AttackAnimationPlay()
    {
        CameraShakeing = GameObject.FindWithTag("Player");
       
        yield return null;
    }
    private bool lionAtack;
    private float MinmumDistance;
    private bool gameOverCallOnce;
    void GameOverCalling()
    {
        // Once makes attack1 play a single time instead of looping, and 0.8 seconds later
        // BiteAnimPlay replaces it with bite.
        anim["attack1"].wrapMode = WrapMode.Once;
        anim.Play("attack1");
        Invoke("BiteAnimPlay", 0.8f);
        // The flag limits only the log message to the first call; the animations replay on every
        // call.
        if (gameOverCallOnce == false)
        {
            Debug.Log("GameOverCalling");
            gameOverCallOnce = true;
        }
    }
    void BiteAnimPlay()
    {
        anim.Play("bite");
    }

}
