/*
 * Counts the shared game timer down by one per second of scaled time and displays it. Other
 * scripts add to it, subtract from it or refill it to 200 on collisions and pickups. At 1 or below
 * it resets the shared counters and loads scene 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FullGameTimer : MonoBehaviour {
    
    public Text gametimertext;
    int adCount;
    public static int check;
    public static int mygametimer = 0;
    public float timerinstance = 1f;

    void Start () {
        adCount = 0;
        gametimertext = GameObject.FindGameObjectWithTag("GameTime").GetComponent<Text>();
        mygametimer = 200;
    }
	
	// Update is called once per frame
	void Update () {
        // deltaTime is 0 while timeScale is 0, so the countdown pauses during the busted and
        // zero-health freezes.
        timerinstance -= 1 * Time.deltaTime;
        if(timerinstance<=0)
        {
            FullGameTimer.check = 1;
            mygametimer -= 1;
            timerinstance = 1f;
        }
        gametimertext.text = mygametimer.ToString();
        // Statics outlive the scene load, so ecount, the timer and fuel are reset before
        // LoadLevel.
        if (mygametimer <= 1)
        {
            EnemyCount.ecount = 7;
            mygametimer = 200;
            UIFuel.amount = 1;
            Application.LoadLevel(3);
            
            if (adCount == 0)
            {
                ADManager._instance.showInsert();
                adCount++;
            }
        }

       
    }
}
