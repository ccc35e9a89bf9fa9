/*
 * Runs the in-game pause menu. pau freezes play by setting Time.timeScale to 0, swaps the pause
 * button and comp for resume, restart and main-menu buttons, and disables the Radar and
 * RCCCarControllerV2 components on the object named Player. resu undoes each of those steps. rest
 * and mainm load scenes, and Escape quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseGame : MonoBehaviour {
	public GameObject pausebtn;
     public GameObject resumebtn;
     public GameObject restartbtn;
     public GameObject mainy;
     public GameObject comp;
     public AudioSource btnaud;
     public AudioClip btnsound;
public GameObject interstitial;
	// Use this for initialization
	void Start () {
        // Time.timeScale carries over between scene loads, so a scene entered while paused would
        // start frozen unless it is reset here.
        Time.timeScale = 1;
        btnaud.GetComponent<AudioSource>();
        
			pausebtn.SetActive (true);
			resumebtn.SetActive (false);
			restartbtn.SetActive (false);
			mainy.SetActive (false);
        comp.SetActive(true);

    }
	public void pau(){
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2;
        pausebtn.SetActive(false);
        comp.SetActive(false);
        resumebtn.SetActive(true);
			restartbtn.SetActive(true);
			mainy.SetActive(true);
GameObject.Find ("Player").GetComponent<Radar>().enabled=false;
		GameObject.Find ("Player").GetComponent<RCCCarControllerV2>().enabled=false;
		Time.timeScale = 0;

	}
	public void resu(){
        btnaud.PlayOneShot(btnsound);
        btnaud.volume = 2;
        pausebtn.SetActive (true);
        comp.SetActive(true);
        resumebtn.SetActive(false);
			restartbtn.SetActive(false);
			mainy.SetActive(false);
		GameObject.Find ("Player").GetComponent<Radar>().enabled=true;
		GameObject.Find ("Player").GetComponent<RCCCarControllerV2>().enabled=true;
		Time.timeScale=1;
	}
	public void rest(){
        btnaud.PlayOneShot(btnsound);
        Time.timeScale = 1;
			btnaud.volume=2;
		pausebtn.SetActive (true);
			resumebtn.SetActive(false);
			restartbtn.SetActive(false);
			mainy.SetActive(false);
        // UIFuel.amount and FullGameTimer.mygametimer are static, so they survive the reload below
        // and must be restored by hand, as timeScale is above.
        UIFuel.amount= 1;
			FullGameTimer.mygametimer=200;
			Application.LoadLevel(Application.loadedLevel);
	}
	public void mainm(){
		resumebtn.SetActive(false);
		restartbtn.SetActive(false);
		mainy.SetActive(false);
        Application.LoadLevel(0);
    }
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		
	}
}
