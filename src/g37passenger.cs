/*
 * Reacts to the object named Player by distance. From 5 to 10 units it cross-fades to
 * Please_Hands, beyond 20 to idle, and either way re-enables its collider. Touching the Player
 * takes 2 from FullGameTimer.mygametimer and plays Falling_Back and CollisionSound.
 */
using UnityEngine;

public class g37passenger : MonoBehaviour {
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
			gameObject.GetComponent<CapsuleCollider>().enabled=true;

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
			// The collider is kept off so one contact is charged once, until a distance band above
			// turns it back on.
			gameObject.GetComponent<CapsuleCollider>().enabled=false;
		}
	}
}
