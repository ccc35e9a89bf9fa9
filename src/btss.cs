/*
 * Drives the end-of-game buttons: Escape swaps the replay and exit buttons for a yes/no
 * confirmation, and n swaps them back. The replay and exit handlers play a click sound before
 * reloading the first scene or quitting.
 */
using UnityEngine;
using UnityEngine.UI;


public class btss : MonoBehaviour
{
   
   
    public GameObject repl;
    public GameObject exit;
    public AudioSource aud;
    public GameObject yes;
    public GameObject no;
    public AudioClip btsound;

    // Start is called before the first frame update
    void Start()
    {
        aud.GetComponent<AudioSource>();
        yes.SetActive(false);
        no.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            yes.SetActive(true);
            no.SetActive(true);
            exit.SetActive(false);
            repl.SetActive(false);
        }
    }
    public void rep()
    { 
          aud.PlayOneShot(btsound);
        aud.volume = 2;
     // Index 0 is the first scene in the build settings.
     Application.LoadLevel(0);
        
    }
public void exitt()
    {
          aud.PlayOneShot(btsound);
        aud.volume =2;
        Application.Quit();
    }
    public void ye()
    {
        // The yes answer quits at once, without the click sound.
        Application.Quit();
    }
    public void n()
    {
        yes.SetActive(false);
        no.SetActive(false);
        exit.SetActive(true);
        repl.SetActive(true);
    }
}
