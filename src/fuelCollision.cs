/*
 * Spins around pivot and, on player contact, resets the timer to 200 and UIFuel.amount to 1, then
 * destroys itself.
 */
using UnityEngine;

public class fuelCollision : MonoBehaviour {
    public Transform pivot;  
    public float deg = 100f;
	
	// Update is called once per frame
	void Update () {

        // Scaled by deltaTime, so the spin pauses while time is frozen.
        transform.RotateAround(pivot.transform.position, Vector3.up, deg * Time.deltaTime);

    }

	void OnCollisionEnter(Collision colaa)
    {
        if(colaa.gameObject.tag=="Player")
        {
           FullGameTimer.mygametimer = 200;
            UIFuel.amount = 1;
            Destroy(this.gameObject);
        }
    }

}
