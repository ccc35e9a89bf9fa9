/*
 * Walks a passenger around point1, point2 and point3 while the object named Player is over 20
 * units away. From 15 to 20 units it idles facing the Player, and from 4 to 15 it plays No_Hands.
 * Touching the Player takes 2 from FullGameTimer.mygametimer and disables the collider until a
 * distance band re-enables it.
 */
using UnityEngine;

public class wpassenger3: MonoBehaviour {
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	public int movdst;
	public int movpt;
	public float distance1;
	public float distance2;
	public float speed;
	public float runspeed;
	/// <summary>
	/// Holds the patrol target: 1, 2 or 3 for point1, point2 or point3. Start sets it to 1.
	/// </summary>
	public int movepoint;
	public float dist1;
	public float dist2;
	public float dist3;
	public float dist4;
	public float distance4;
	public GameObject player;
	public GameObject collisound;
	private int pcount=3;
	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");
		collisound = GameObject.Find ("CollisionSound");
		movepoint = 1;
		movdst = 0;
		movpt = 1;
		speed = 5;
		runspeed = 8;
	}
	
	// Update is called once per frame
	void Update () {
		distance1 = Vector3.Distance (transform.position, point1.transform.position);
		distance2 = Vector3.Distance (transform.position, point2.transform.position);
		distance3 = Vector3.Distance (transform.position, point3.transform.position);
		distance4 = Vector3.Distance (transform.position, player.transform.position);
		// Coming within 6 units of a point switches the target to the next one, so the passenger
		// turns before it arrives. The checks run in order and a later one wins: near point2 and
		// point3 at once gives 1.
		if (distance1 < 6f) {
			movepoint = 2;
		}
		if (distance2 < 6f) {
			movepoint = 3;
		}
		if (distance3 < 6f) {
			movepoint = 1;
		}
		if (distance4 > 20f) {
			if (movepoint == 1) {
				GetComponent<Animation>().Play("Move_Walk225");
				// MoveTowards never overshoots the point. At speed 5 and 60 frames per second,
				// each step is about 0.083 units.
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);
				transform.LookAt (point1.transform.position);
			}
			if (movepoint == 2) {
				GetComponent<Animation>().Play("Move_Walk225");
				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
				transform.LookAt (point2.transform.position);
			}
			if (movepoint == 3) {
				GetComponent<Animation>().Play("Move_Walk225");
				transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);
				transform.LookAt (point3.transform.position);
			}
		}
		if(distance4 < 20f && distance4>15f){
			gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck");
			transform.LookAt(player.transform.position);
			gameObject.GetComponent<CapsuleCollider>().enabled=true;
		}
		// Under 4 units, or at exactly 4, 15 or 20, no branch runs and the last animation keeps
		// playing.
		if(distance4<15f && distance4 >4f){
			gameObject.GetComponent<Animation>().Play("No_Hands");
			gameObject.GetComponent<CapsuleCollider>().enabled=true;
			
		}
		if(distance4>20f){
			gameObject.GetComponent<Animation>().CrossFade("Move_Walk225");
			gameObject.GetComponent<CapsuleCollider>().enabled=true;
			
		}
		
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag =="Player"){
			GetComponent<Animation>().Play("Falling_Back");
			FullGameTimer.mygametimer=FullGameTimer.mygametimer-2;
			collisound.GetComponent<AudioSource>().Play();
			gameObject.GetComponent<CapsuleCollider>().enabled=false;
		}
	}
}
