/*
 * Shows how many enemies remain. Once none are left, it resets the shared counters and loads scene
 * 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EnemyCount : MonoBehaviour
{
    public Text ectxt;
    int adCount;
    public static int ecount = 7;

    void Start()
    {
        ecount = 7;
        ectxt = GameObject.FindGameObjectWithTag("ECount").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        ectxt.text = ecount.ToString();
        if (ecount <= 0)
        {
            // Statics keep their values across scene loads, so the count, timer and fuel are reset
            // here. LoadLevel switches scenes after this frame, so the ad call below still runs.
            ecount = 7;
            FullGameTimer.mygametimer = 200;
            UIFuel.amount = 1;
            Application.LoadLevel(2);
            if (adCount == 0)
            {
                ADManager._instance.showInsert();
                adCount++;
            }
        }
    }
}
