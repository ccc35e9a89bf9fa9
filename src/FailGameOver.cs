/*
 * Calls ADManager's showInsert once when this component starts, then logs a marker.
 */
using UnityEngine;

public class FailGameOver : MonoBehaviour
{
    public GameObject interstitial;
    void Start()
    {
        ADManager._instance.showInsert();
        print("11111over");
    }
}
