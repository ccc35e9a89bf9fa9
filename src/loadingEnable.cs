/*
 * Hides its GameObject two seconds after Start, and Invoke counts that delay in scaled time.
 */
using UnityEngine;

public class loadingEnable : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("dispear", 2);
   
	}

    void dispear()
    {
        gameObject.SetActive(false);
    }
}
