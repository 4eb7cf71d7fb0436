/*
 * Moves and animates a wandering animal using a CharacterController and legacy Animation. Each
 * Update measures the distance to the object tagged "Enemy". Within 8 units it circles that spot,
 * plays "run" and clears the static NotAtack flag. While NotAtack is true, a frame countdown picks
 * a random target point and a random state whenever it reaches zero. The state switch then walks
 * toward the target, idles or runs, and GroundChecking decides whether fall velocity builds up.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(DamageManager))]
public class Enemy : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one value; within this class only Start sets it back to
    /// true once Update has cleared it.
    /// </summary>
    public static bool NotAtack = true; // This boolean used to stop lion's juggle when player is near to lion


    public float GravityMult = 1;
    public float Slip   = 10;
    public float Speed = 3;


    public string WalkPose="walk";
    public string IdlePose="idle";
    public string Runing="run";




    bool values = true;

    public Transform Myself ;
    public AudioClip[] footstepSound;

    public Vector3 targetPosition;
    public int timethink;
    int state;
    public int runningspeed;
    public float walkspeed;
    CharacterController characterController;
    /// <summary>
    /// min and max bound the random x and z of targetPosition.
    /// </summary>
    public int min , max , mins , maxs;
    AttackScript EnemyAttackScript;
    public Transform RaycastPoint;


    float fallvelocity;
    Vector3 moveDirection;
    Animation anim;
    GameObject LionPosition;
    float Distance;
    bool isGrounded;

    float turnSpeed = 40;
    float a = 10;
    public float DistanceToGround = 0.1f;

    void Start()
    {
        anim = GetComponent<Animation>();
       
        NotAtack = true;
        if (Myself == null)
        {

            Myself = this.gameObject.transform;
            
        }
        characterController = GetComponent<CharacterController>();
        Myself.GetComponent<Animation>().PlayQueued(IdlePose);
        a = 10;

    }
    void Update()
    {

        LionPosition = GameObject.FindGameObjectWithTag("Enemy");
        Distance = Vector3.Distance(transform.position, LionPosition.transform.position);
        // Chech whether player near ot lion
        if (Distance< 8)
        {
            NotAtack =false;
             
            // Turning 100 degrees per second while moving 5 units per second along local right
            // traces a circle of radius about 5 / 1.745 ≈ 2.9 units.
            transform.Rotate(Vector3.up, 100 * Time.deltaTime);
            transform.Translate(Vector3.right * 5 * Time.deltaTime);
 
            anim.Play("run");
        }

        if (NotAtack)
        {
            if (timethink <= 0)
            {

                // The integer Random.Range excludes max, so min = -10 and max = 10 give
                // coordinates from -10 to 9.
                targetPosition = new Vector3(Random.Range(min, max), 0, Random.Range(min, max));
                // Counted in frames, so the time between decisions depends on frame rate: 100
                // frames is about 1.7 s at 60 fps.
                timethink = Random.Range(100, 500);
                state = Random.Range(0, 2);
            }

            else
            {
                timethink--;

            }
        }
       


        isGrounded = GroundChecking();

        switch (state)
        {

            case 0:
                // Lion walks
                // Look at target
                targetPosition.y = transform.position.y;
                Quaternion targetRotation = Quaternion.LookRotation((targetPosition - transform.position).normalized);
                // The factor deltaTime * 0.2 is about 0.0033 at 60 fps, so the body turns only a
                // small share of the remaining angle each frame.
                transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.2f);

                //play walk animation
                Myself.GetComponent<Animation>().CrossFade(WalkPose, 0.3f);

                // Smoth rotation and iterpolation
                Vector3 targetDirection = (targetPosition - transform.position).normalized;
                // With Slip = 10 at 60 fps the factor is about 0.17, so the heading eases toward
                // the target over several frames.
                moveDirection = Vector3.Lerp(moveDirection, targetDirection, Time.deltaTime * Slip);
                characterController.Move(moveDirection * walkspeed * Time.deltaTime);

                
                break;

            case 1:
                //doing nothing
                Myself.GetComponent<Animation>().CrossFade(IdlePose, 0.3f);

                moveDirection = Vector3.zero;
                break;

            case 2:
                // Lion runs

                targetRotation = Quaternion.LookRotation((targetPosition - transform.position).normalized);
                transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.2f);

               

                Myself.GetComponent<Animation>().CrossFade(Runing, 0.1f);

                targetDirection = (targetPosition - transform.position).normalized;
                // Here Slip has no deltaTime, and Vector3.Lerp clamps factors above 1, so with
                // Slip = 10 the heading snaps straight to targetDirection.
                moveDirection = Vector3.Lerp(moveDirection, targetDirection, Slip);


                characterController.Move(moveDirection * runningspeed * Time.deltaTime);

                break;
        }



        // Lion falls when not on ground
        moveDirection.y = fallvelocity;
        // moveDirection.y is set after Move has already run, so the fall only reaches movement
        // through the next frame's walk or run Lerp; idle zeroes it.
        if (!isGrounded)
        {
            // With GravityMult = 1, half a second in the air gives fallvelocity = -45.
            fallvelocity -= 90 * GravityMult * Time.deltaTime;
        }

    }

    #region Functions



    /*
    ================
    Function Name : GroundChecking
    This function is used to detect whether the lion is on the ground or not
    ================
    */
    public bool GroundChecking()
    {
        // RequireComponent guarantees a CharacterController, which is itself a Collider, so this
        // check passes.
        if (GetComponent<Collider>())
        {
            if (characterController.isGrounded)
            {
                return true;
            }
            else
            {
                RaycastHit hit;
                // The ray starts at the collider's centre and only reaches DistanceToGround + 0.1
                // (0.2 by default) below that point.
                if (Physics.Raycast(GetComponent<Collider>().bounds.center, -Vector3.up, out hit, DistanceToGround + 0.1f))
                {
                    return true;
                }
            }
        }
        return false;
    }

    #endregion
}
