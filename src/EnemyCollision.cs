/*
 * On contact with the player, adds 3 timer units, decrements EnemyCount.ecount, sets check and
 * destroys this enemy.
 */
using UnityEngine;

public class EnemyCollision : MonoBehaviour {

    public static int check = 0;
	
	void OnCollisionEnter (Collision col) {
        if(col.gameObject.tag=="Player")
        {
            FullGameTimer.mygametimer += 3;
            EnemyCount.ecount -= 1;
            check = 1;
            Destroy( this.gameObject);
        }
	}
}
