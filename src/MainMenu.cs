/*
 * Handles the main menu's handlers: starting play in scene 1, toggling background music and
 * opening external links. A quit confirmation hides shorosha, awazraxe, bandka, more and rate
 * while showing ao and na. Every handler plays the click clip on btnaud and sets its volume to 2.
 * Escape in Update opens the same confirmation as bandawa, and nadeghaim restores the five
 * objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class MainMenu : MonoBehaviour
{
    public GameObject shorosha;
    public GameObject awazraxe;
    public GameObject bandka;
    public GameObject ao;
    public GameObject na;
    public AudioSource aud;
    public AudioSource btnaud;
    public AudioClip btnsound;
    public GameObject more;
    public GameObject rate;
    public GameObject gi1;
    public GameObject gi2;
    public GameObject gi3;
    public GameObject gi4;
    public GameObject gi5;
    public GameObject interstitial;
    // Use this for initialization
    void Start()
    {
        // Hidden at start, so the confirmation stays closed until bandawa or Escape.
        ao.SetActive(false);
        na.SetActive(false);
        aud.GetComponent<AudioSource>();
        btnaud.GetComponent<AudioSource>();
    }
    public void warxapr()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        // LoadLevel takes effect after this frame, so the showInsert call below still runs first.
        Application.LoadLevel(1);
        ADManager._instance.showInsert();
    }
    public void sundara()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        // Volume is reset to 1 on each press. Stop followed by a later Play restarts the music
        // from the beginning, so the playback position is lost.
        aud.volume = 1f;
        ADManager._instance.showInsert();
        if (aud.isPlaying)
        {
            aud.Stop();
        }
        else
        {
            aud.Play();
        }
    }

    public void bandawa()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        // nadeghaim undoes exactly these steps, and Update's Escape branch repeats them, so a new
        // menu object must be added to all three places.
        ao.SetActive(true);
        na.SetActive(true);
        shorosha.SetActive(false);
        awazraxe.SetActive(false)  ;
        bandka.SetActive(false)     ;
        more.SetActive(false);
        rate.SetActive(false);
    }
    public void aoghaimde()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        // Quit has no effect inside the editor.
        Application.Quit();
    }

    public void nadeghaim()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        ao.SetActive(false);
        na.SetActive(false);
        shorosha.SetActive(true);
        awazraxe.SetActive(true);
        bandka.SetActive(true);
        more.SetActive(true);
        rate.SetActive(true);
    }

    public void more1()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        // OpenURL hands the address to the system. rate1 and g1 to g5 differ from this handler
        // only in the address.
        Application.OpenURL("https://store.example/search?q=studio&hl=en");
    }

    public void rate1()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        Application.OpenURL("https://store.example/apps/details?id=com.example.game");
    }

    public void g1()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        Application.OpenURL("https://store.example/apps/details?id=com.example.game1");
    }
    public void g2()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        Application.OpenURL("https://store.example/apps/details?id=com.example.game2&hl=en");
    }
    public void g3()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        Application.OpenURL("https://store.example/apps/details?id=com.example.game3");
    }
    public void g4()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        Application.OpenURL("https://store.example/apps/details?id=com.example.game4&hl=en");
    }
    public void g5()
    {
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        Application.OpenURL("https://store.example/apps/details?id=com.example.game5");
    }

    void Update()
    {
        // GetKeyDown is true only on the frame of the press; on Android the back button reports as
        // Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            btnaud.PlayOneShot(btnsound);
            btnaud.volume = 2f;
            ao.SetActive(true);
            na.SetActive(true);
            shorosha.SetActive(false);
            awazraxe.SetActive(false);
            bandka.SetActive(false);
            more.SetActive(false);
            rate.SetActive(false);
        }
    }
}
