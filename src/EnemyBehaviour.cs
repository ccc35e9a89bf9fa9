/*
 * Moves an enemy around a loop of three waypoints. It walks at speed while the player is more than
 * 20 units away and sprints at 7 units per second once the player is within 20. Each frame it
 * measures the distances to the waypoints and to the player, and moves the target on when within 6
 * units of a waypoint. It publishes distance4 and inrange for EnemyShoot on the same object.
 * Patrol and chase keep separate waypoint indices, movepoint and movpt, so each mode resumes its
 * own cycle after a switch.
 */
using UnityEngine;

public class EnemyBehaviour : MonoBehaviour {

    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    
    /// <summary>
    /// Recomputed every Update; being within 6 units of one of these counts as reaching that
    /// waypoint.
    /// </summary>
    public float distance1;
    public float distance2;
    public float distance3;
    /// <summary>
    /// This enemy's distance to the player, read by its own EnemyShoot.
    /// </summary>
    public float distance4;
    public GameObject player;
    public float firstshoot;
    /// <summary>
    /// Whether the player is within 20 units of this enemy, read by its own EnemyShoot.
    /// </summary>
    public bool inrange;
    public float speed;
    public float runspeed ;
    /// <summary>
    /// Patrol target, 1 to 3, used only while the player is more than 20 units away.
    /// </summary>
    public int movepoint;
    public bool togglegamescore;
    public GameObject scorer;
    public float dist1;
    public float dist2;
    public float dist3;
    public float dist4;
    public int movdst;
    /// <summary>
    /// Chase target, advanced independently of movepoint.
    /// </summary>
    public int movpt;
    public GameObject busted;
    // Use this for initialization
    void Start () {
       player = GameObject.Find("Player");
        firstshoot = 0;
     movepoint = 1;
        movdst = 0;
        movpt = 1;
        speed = 5f;
        togglegamescore = true;
        inrange = false ;
        runspeed = 8f;
	}
	
	// Update is called once per frame
	void Update () {
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
        distance2 = Vector3.Distance(transform.position, point2.transform.position);
        distance3 = Vector3.Distance(transform.position, point3.transform.position);
        distance4 = Vector3.Distance(transform.position, player.transform.position);

        // The checks don't depend on the current target, and later ones win. With waypoints 1 and
        // 2 both within 6 units, movepoint ends as 3. Passing near waypoint 3 while heading to 2
        // sets it to 1.
        if (distance1 < 6)
        {
            movepoint = 2;
                  }
        if (distance2 < 6)
        {
            movepoint = 3;
        }

        if (distance3 < 6)
        {
            movepoint = 1;

        }


        // At exactly 20 units this branch is skipped and the chase branch runs, so the two never
        // both run in one frame.
        if (firstshoot == 0&&distance4>20)

        {
            inrange = false;
            if (movepoint == 1)

            {

                GetComponent<Animation>().Play("Move_Walk225");
                // MoveTowards caps the step at speed times frame time, 5 units per second from
                // Start, and stops on the waypoint without overshooting.
                transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                transform.LookAt(point1.transform.position);

            }

            if (movepoint == 2)

            {

                GetComponent<Animation>().Play("Move_Walk225");
                transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                transform.LookAt(point2.transform.position);

            }
            if (movepoint == 3)

            {

                GetComponent<Animation>().Play("Move_Walk225");
                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                transform.LookAt(point3.transform.position);

            }
        }
        // Chasing still follows the waypoint loop rather than heading for the player; only the
        // animation, the speed and inrange change.
        if(firstshoot==0&&distance4<=20)
        {
            inrange = true;

            GetComponent<Animation>().Play("Move_Sprint450");

            // These match distance1 to distance4 from the top of this frame, since the enemy
            // hasn't moved in between.
            dist1 = Vector3.Distance(transform.position, point1.transform.position);
            dist2 = Vector3.Distance(transform.position, point2.transform.position);
            dist3 = Vector3.Distance(transform.position, point3.transform.position);
            dist4 = Vector3.Distance(transform.position, player.transform.position);

            if (dist1 < 6)
            {
                movpt = 2;
            }
            if (dist2 < 6)
            {
                movpt = 3;
            }

            if (dist3 < 6)
            {
                movpt = 1;

            }

            if (movpt == 1)

            {


                GetComponent<Animation>().Play("Move_Sprint450");
                // The sprint speed is fixed: at 60 frames per second each step is about 0.117
                // units.
                transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, 7f * Time.deltaTime);
                transform.LookAt(point1.transform.position);

            }


            if (movpt == 2)

            {


                GetComponent<Animation>().Play("Move_Sprint450");
                transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, 7f * Time.deltaTime);
                transform.LookAt(point2.transform.position);

            }
            if (movpt == 3)

            {


                GetComponent<Animation>().Play("Move_Sprint450");
                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, 7f * Time.deltaTime);
                transform.LookAt(point3.transform.position);

            }
        }

    }
}
