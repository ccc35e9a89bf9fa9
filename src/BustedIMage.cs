/*
 * Shows the busted screen and freezes play when an enemy collision sets EnemyCollision.check to 1,
 * and undoes it from a button handler. Update polls the shared flag each frame. Bimagebtn restores
 * time scale, the hidden UI objects and the disabled player components, then clears the flag
 * again.
 */
using UnityEngine;

public class BustedIMage : MonoBehaviour
{

    public GameObject bImage;
    public GameObject fuel;
    public GameObject sliderrr;

    // Use this for initialization
    void Start()
    {
        bImage.SetActive(false);
      
    }

    // Update is called once per frame
    void Update()
    {
        if ( EnemyCollision.check == 1)
        {
            bImage.SetActive(true);
            sliderrr.SetActive(false);
            fuel.SetActive(false);

            GameObject.Find("Bustedscript").GetComponent<BustedIMage>().enabled = false;
            GameObject.Find("Player").GetComponent<RCCCarControllerV2>().enabled = false;
            GameObject.Find("Player").GetComponent<Radar>().enabled = false;
            // A time scale of 0 stops time-based motion. Clearing check afterwards keeps this
            // block to one run per collision instead of one per frame.
            Time.timeScale = 0;
            EnemyCollision.check = 0;
        }

       
    }

    public void Bimagebtn()
    {
        Time.timeScale = 1;
        sliderrr.SetActive(true);
        fuel.SetActive(true);

        GameObject.Find("Bustedscript").GetComponent<BustedIMage>().enabled = true;
        GameObject.Find("Player").GetComponent<RCCCarControllerV2>().enabled = true;
        GameObject.Find("Player").GetComponent<Radar>().enabled = true;
        EnemyCollision.check = 0;
        bImage.SetActive(false);
       
    }
}
