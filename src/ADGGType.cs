/*
 * Hides its GameObject 0.01 seconds after each enable whenever ADManager's ad strategy ggtype is 0
 * at that moment.
 */
using UnityEngine;

public class ADGGType : MonoBehaviour {
    void Awake(){
    }
	void Start(){
       
        
	}
	
    // Update is called once per frame
	void Update () {
		
	}

   
   
    void OnEnable()
    {
        Invoke("iv", 0.01f);
    }

    void iv()
    {
        if (ADManager._instance.ggtype == 0)
        {
            gameObject.SetActive(false);
        }
    }

}
