/*
 * Turns a held pointer into a value clamped to 0..1 that rises or falls by sensitivity per second
 * of scaled time. With sensitivity 1, it reaches 1 after one second held and returns to 0 one
 * second after release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RCCUIController : MonoBehaviour, IPointerDownHandler ,IPointerUpHandler {

	public float input = 0;

	bool pressing = false;

	public float sensitivity = 1;

	public void OnPointerDown(PointerEventData eventData){
		pressing = true;
	}

	public void OnPointerUp(PointerEventData eventData){
		pressing = false;
	}

	void Update(){

		if (pressing){
			input += Time.deltaTime * sensitivity;
		}else{
			input -= Time.deltaTime * sensitivity;
		}

		if (input < 0){
			input = 0;
		}

		if (input > 1){
			input = 1;
		}

	}
	
}
