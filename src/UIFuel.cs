/*
 * Lowers the static fuel amount by 0.005 each time FullGameTimer.check is 1, shows it as an image
 * fill, shows redfuel below 0.15, and loads scene 3 once the fill reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class UIFuel : MonoBehaviour {
	public Image img;
	public GameObject redfuel;
	public static float amount=1f;

	void Start () {
		amount=1f;
		img.fillAmount = amount;
	}
	
	void Update () {
		
		if(FullGameTimer.check == 1){
		amount=amount-0.005f;
			FullGameTimer.check=0;}
		
		img.fillAmount = amount;
		if(img.fillAmount<=0){
			Application.LoadLevel(3);
		}
		if(img.fillAmount<0.15){
			redfuel.SetActive(true);
		}else{
			redfuel.SetActive(false);
		}
	
	}
}
