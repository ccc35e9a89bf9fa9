/*
 * Fires bullets from an enemy whose EnemyBehaviour reports the player in range, picking the bullet
 * speed by distance band. The matching band counts timer down by frame time. When timer reaches
 * zero, the band spawns a bullet with forward velocity plus a muzzle effect, then sets timer to 1
 * second. The first shot therefore waits 4 seconds, and later shots come once a second.
 * EnemyBehaviour must sit on the same object, because Start fetches it with GetComponent and
 * Update reads it every frame.
 */
using UnityEngine;

public class EnemyShoot : MonoBehaviour {
    public float speed;

    public GameObject Muzzle;
    public Rigidbody bullet;
    public GameObject player;
    public GameObject point;
    public float timer;

    public Transform target;
    EnemyBehaviour enemy;
    // Use this for initialization
    void Start () {

        // Needs 4 seconds of in-band time before the first shot.
        timer = 4f;
        speed = 105f;
        enemy = GetComponent<EnemyBehaviour>();
    }
	
	// Update is called once per frame
	void Update () {
        // The bands don't overlap and together cover distances above 0 up to 85. A distance of 40
        // or 60 falls in the 48 band, and 25 falls in the 10 band. Outside them, or with inrange
        // false, timer stops counting and keeps its value.
        if (enemy.inrange&&enemy.distance4 > 70 && enemy.distance4 <= 85)
        {

            speed = 75;
            timer -= Time.deltaTime;
            if (timer <= 0)
            {

                Rigidbody bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation);
                // TransformDirection turns local +Z into world space, so the bullet travels along
                // the enemy's facing. For a player 65 units away it moves at 55 units per second.
                bulletInstance.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);

                // All bands share timer, so crossing a band boundary carries the remaining wait
                // over instead of restarting it.
                timer = 1f;
            }

        }

        if (enemy.distance4 > 60 && enemy.distance4 <= 70 && enemy.inrange)
        {

            speed = 55;
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                Rigidbody bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation);
                bulletInstance.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);

                timer = 1f;
            }


        }
        if (enemy.distance4 >= 40 && enemy.distance4 <= 60 && enemy.inrange)
        {

            speed = 48;
            timer -= Time.deltaTime;
            if (timer <= 0)
            {

                Rigidbody bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation);
                bulletInstance.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);

                timer = 1f;
            }

        }

        if (enemy.distance4 > 25 && enemy.distance4 < 40 && enemy.inrange)
        {

            speed = 25;
            timer -= Time.deltaTime;
            if (timer <= 0)
            {

                Rigidbody bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation);
                bulletInstance.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);

                timer = 1f;
            }

        }

        if (enemy.distance4 > 0 && enemy.distance4 <= 25 && enemy.inrange)
        {

            speed = 10;
            timer -= Time.deltaTime;
            if (timer <= 0)
            {

                Rigidbody bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation);
                bulletInstance.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);

                timer = 1f;
            }

        }

    }
}
