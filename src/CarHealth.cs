/*
 * Tracks the player's health. It is drained by 0.5 every frame, and at zero or below time is
 * frozen and ADManager's showInsert is called once. adCount latches between the freeze branch and
 * the restore branch, so the call repeats only after health has come back to 1 or more.
 * HealthDecrease subtracts a fixed amount picked by the loaded scene's build index.
 */
using UnityEngine;
using UnityEngine.UI;


public class CarHealth : MonoBehaviour
{
    public float health;
    int count;
    GameObject healthGUI;
    int adCount;

    // Use this for initialization
    void Start()
    {
        adCount = 0;
        // At 0.5 per frame the drain alone takes 227 to 0 in 454 frames, about 7.6 seconds at 60
        // frames per second.
        health = 227;
        healthGUI = GameObject.Find("Health");
    }

    // Update is called once per frame
    void Update()
    {
        HealthDecrease1();
        
        // Restores timeScale only once health is back after its own freeze, so a pause set
        // elsewhere, such as the busted screen, holds.
        if(health >= 1 && adCount > 0) { Time.timeScale = 1; adCount = 0; }

        else if(health<=0)
        {
            Time.timeScale = 0;
            // Update keeps running while timeScale is 0, so without this latch showInsert would be
            // called every frame.
            if (adCount == 0)
            {
                ADManager._instance.showInsert();
                adCount++;
                print("222over");
            }
            
        }
    }
    public void HealthDecrease()
    {
        // Each index gets its own amount; for scene 3 one call takes 227 to 221.04. Scenes 10 to
        // 12 share 8, and any other index leaves health unchanged.
        if (Application.loadedLevel == 1) { health = health - 4.9f; }
        if (Application.loadedLevel == 2) { health = health - 5.0f; }
        if (Application.loadedLevel == 3) { health = health - 5.96f; }
        if (Application.loadedLevel == 4) { health = health - 5.56f; }
        if (Application.loadedLevel == 5) { health = health - 6.56f; }
        if (Application.loadedLevel == 6) { health = health - 6.56f; }
        if (Application.loadedLevel == 7) { health = health - 6.56f; }
        if (Application.loadedLevel == 8) { health = health - 6f; }
        if (Application.loadedLevel == 9) { health = health - 6f; }
        if ((Application.loadedLevel == 10) || (Application.loadedLevel == 11) || (Application.loadedLevel == 12)) { health = health - 8f; }

    }

    public void HealthDecrease1()
    {
      
            // This is per frame, not per second, so the drain rate follows the frame rate and
            // keeps going while time is frozen.
            health = health - 0.5f ;
    }

    
}
