/*
 * A static counter counts enables across all instances. On each enable, either at once or 0.01
 * seconds later, an interstitial is shown once that count exceeds ADManager.startAdtime; with
 * startAdtime 2, this happens from the third enable on.
 */
using UnityEngine;

public class InertEnable : MonoBehaviour {

   static  int intime = 0;

    public bool isdelay;
    void OnEnable()
    {
        intime++;

        if (isdelay)
        {
            Invoke("iv", 0.01f);
        }
        else
        {
          iv();
        }

   
          

    }


    void iv()
    {
        print(gameObject.name+"==onenable"+intime);

        if (intime > ADManager._instance.startAdtime)
        {
            ADManager._instance.showInsert();
        }


    }
}
