/*
 * Makes a character walk a three-waypoint loop while watching the player. Each frame Update
 * measures the distance to every waypoint and to the player: beyond 20 the character walks to its
 * current waypoint, between 15 and 20 it faces the player, and between 4 and 15 it plays another
 * animation in place. A collision with the player knocks it back, costs 2 from
 * FullGameTimer.mygametimer and disables the collider until the player moves off.
 */
using UnityEngine;

public class wpassenger6 : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
  public float distance3;
    public int movdst;
		public int movpt;
    public float distance1;
    public float distance2;
    public float speed ;
    public float runspeed;
    public int movepoint;
    public float dist1;
    public float dist2;
    public float dist3;
    public float dist4;
    public float distance4;
    public GameObject player;
    public GameObject collisound;
    private int pcount=3;

    // Start is called before the first frame update
    void Start()
    {
        // "Player" and "CollisionSound" are looked up by name and must be in the scene when Start
        // runs, as later code uses them unchecked.
        player = GameObject.Find("Player");
        collisound = GameObject.Find("CollisionSound");
        movepoint=1;
        movdst=0;
				movpt=1;
        // Speed is fixed here regardless of the inspector: 5 units per second, roughly 0.083 per
        // frame at 60 frames per second.
        speed = 5f;
        runspeed = 8;
        
    }

    // Update is called once per frame
    void Update()
    {
      distance1 = Vector3.Distance(transform.position,point1.transform.position);
      distance2 = Vector3.Distance(transform.position,point2.transform.position);
      distance3 = Vector3.Distance(transform.position,point3.transform.position);
      distance4 = Vector3.Distance(transform.position,player.transform.position);

      // The later check wins when several waypoints are within 6, so closeness to point3 always
      // resets the target to point1.
      if(distance1<6)
    {
        movepoint=2;
    }
      if(distance2<6)
    {
        movepoint=3;
    }
      if(distance3<6)
    {
        movepoint=1;
    }
    
   if (distance4>20)
	 {
      

     if (movepoint==1)
		{
            GetComponent<Animation>().Play("Move_Walk225");
			transform.position = Vector3.MoveTowards(transform.position,point1.transform.position,speed*Time.deltaTime);
			transform.LookAt(point1.transform.position);
		}
		if (movepoint==2)
		{
            GetComponent<Animation>().Play("Move_Walk225");
			transform.position = Vector3.MoveTowards(transform.position,point2.transform.position,speed*Time.deltaTime);
			transform.LookAt(point2.transform.position);
		}
		if (movepoint==3)
		{
            GetComponent<Animation>().Play("Move_Walk225");
			transform.position = Vector3.MoveTowards(transform.position,point3.transform.position,speed*Time.deltaTime);
			transform.LookAt(point3.transform.position);
		}
        
     }  

	 // With strict bounds, a distance of exactly 20 or 15, or of 4 or less, matches no branch, so
	 // the previous animation and collider state carry on.
	 if (distance4<20 && distance4>15)
	 {
         GetComponent<Animation>().Play("Idle_Combat_Neck");
         transform.LookAt (player.transform.position);
         GetComponent<CapsuleCollider>().enabled=true;
     }
     if (distance4<15 && distance4>4)
	 {
         GetComponent<Animation>().Play("No_Hands");
         GetComponent<CapsuleCollider>().enabled=true;
     }
     if (distance4>20)
	 {
        GetComponent<Animation>().CrossFade("Move_Walk225");
        GetComponent<CapsuleCollider>().enabled=true;
    }
        
    }
          void OnCollisionEnter(Collision col)
    {
       if(col.gameObject.tag=="Player")
       {
            GetComponent<Animation>().Play("Falling_Back");
            FullGameTimer.mygametimer =FullGameTimer.mygametimer-2;
            collisound.GetComponent<AudioSource>().Play();
           // No new collision or time loss can occur while the collider is off; Update turns it
           // back on once the player is more than 4 away.
           GetComponent<CapsuleCollider>().enabled=false;
       }
    }
}
