/*
 * Animates a character by its distance from the player. A player collision costs 2 timer units,
 * plays Falling_Back and the CollisionSound source, and disables the capsule collider.
 */
using UnityEngine;

public class g15passenger : MonoBehaviour
{
	public GameObject player;
	public float distance;
	public GameObject collisound;
	// Use this for initialization
	void Start()
	{
		player = GameObject.Find("Player");
		collisound = GameObject.Find("CollisionSound");
	}

	// Update is called once per frame
	void Update()
	{
		distance = Vector3.Distance(transform.position, player.transform.position);
		// Re-enabling the collider in both branches allows another hit once the player moves to 5
		// to 10 or beyond 20 units.
		if (distance < 10 && distance > 5)
		{
			gameObject.GetComponent<Animation>().CrossFade("Please_Hands");
			gameObject.GetComponent<CapsuleCollider>().enabled = true;
		}
		if (distance > 20)
		{
			gameObject.GetComponent<Animation>().CrossFade("Idle_Combat_Neck");
			gameObject.GetComponent<CapsuleCollider>().enabled = true;
		}
	}
	void OnCollisionEnter(Collision coli)
	{

		if (coli.gameObject.tag == "Player")
		{
			FullGameTimer.mygametimer -= 2;
			GetComponent<Animation>().Play("Falling_Back");
			collisound.GetComponent<AudioSource>().Play();
			// Prevents a second penalty during the same contact.
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
        
		}
	}
}
