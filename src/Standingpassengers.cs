/*
 * Reacts to the object named Player by distance. From 5 to 10 units it cross-fades to
 * Please_Hands, and beyond 20 it cross-fades to idle and re-enables its collider. Touching the
 * Player takes 2 from FullGameTimer.mygametimer.
 */
using UnityEngine;

public class Standingpassengers : MonoBehaviour {
	public GameObject player;
	public float distance;
	public GameObject collisound;

	void Start () {
		player = GameObject.Find ("Player");
		collisound = GameObject.Find ("CollisionSound");
	}

	void Update () {
		
		distance = Vector3.Distance (transform.position, player.transform.position);
		if(distance<10f && distance>5f){
			gameObject.GetComponent<Animation>().CrossFade("Please_Hands");
		
		}
		if(distance>20f){
		    gameObject.GetComponent<Animation>().CrossFade("Idle_Combat_Neck");
			gameObject.GetComponent<CapsuleCollider>().enabled=true;

		}
	}
	void OnCollisionEnter(Collision coli){
		if(coli.gameObject.tag =="Player"){
			FullGameTimer.mygametimer=FullGameTimer.mygametimer-2;
			GetComponent<Animation>().Play("Falling_Back");
			collisound.GetComponent<AudioSource>().Play();
			// The collider stays off until the Player is over 20 units away, so one pass is
			// charged once.
			gameObject.GetComponent<CapsuleCollider>().enabled=false;
		}
	}
}
