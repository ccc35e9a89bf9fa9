/*
 * Changes a character's animation with its distance to the player. A player collision costs 2
 * timer units, plays Falling_Back and the CollisionSound source, and disables the capsule
 * collider.
 */
using UnityEngine;

public class g11passenger : MonoBehaviour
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
        // Plays between 5 and 10 units only, measured centre to centre. Re-enabling here lets the
        // player hit the character again after a knock-down if the player drifts back into this
        // range.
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
            // Off until the player is between 5 and 10 or beyond 20 units; while it is off, no
            // further collisions or timer penalties occur.
            gameObject.GetComponent<CapsuleCollider>().enabled = false;
        }
    }
}
