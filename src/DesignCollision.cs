/*
 * Takes two units off the shared game timer whenever the Player-tagged object collides with this
 * one.
 */
using UnityEngine;

public class DesignCollision : MonoBehaviour {

	void OnCollisionEnter(Collision Cola)
    {
        if(Cola.gameObject.tag=="Player")
        {
            FullGameTimer.mygametimer -= 2;
        }
    }
}
