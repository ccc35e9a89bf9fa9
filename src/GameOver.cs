/*
 * Drives a game-over screen. Xayebiakoam reloads scene 1. bandka and the Escape key hide biadasara
 * and bandawa and show ao and na. aoghaimde quits and nadeghaim swaps the two pairs back. Every
 * handler plays the click clip on btnaud and sets its volume to 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    public GameObject biadasara;
    public GameObject bandawa;
    public GameObject ao;
    public GameObject na;
    public GameObject dakarha;

    public AudioSource aud;
    public AudioSource btnaud;
    public AudioClip btnsound;
    public GameObject interstitial;


    void Start()
    {
        Debug.Log("2022---GameOver-1");
        // These start hidden, so only biadasara and bandawa are visible until bandka or Escape.
        ao.SetActive(false);
        na.SetActive(false);
        aud.GetComponent<AudioSource>()  ;
        btnaud.GetComponent<AudioSource>();

    }
    public void Xayebiakoam()
    {
        Debug.Log("2022---GameOver-2");
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        Application.LoadLevel(1);
    }
    public void bandka()
    {
        Debug.Log("2022---GameOver-3");
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        ao.SetActive(true);
        na.SetActive(true);
        biadasara.SetActive(false);
        bandawa.SetActive(false);
    }
    
    public void aoghaimde()
    {
        Debug.Log("2022---GameOver-4");
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        // Quit has no effect when running inside the editor.
        Application.Quit();
    }

    public void nadeghaim()
    {
        Debug.Log("2022---GameOver-5");
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2f;
        ao.SetActive(false);
        na.SetActive(false);
        biadasara.SetActive(true);
        bandawa.SetActive(true);
    }

    void Update()
    {
        // Escape repeats bandka's steps, so a change to that swap has to be made in both places.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            btnaud.PlayOneShot(btnsound);
            btnaud.volume = 2f;
            ao.SetActive(true);
            na.SetActive(true);
            biadasara.SetActive(false);
            bandawa.SetActive(false);
        }
    }
}
