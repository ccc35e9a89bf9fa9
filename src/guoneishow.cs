/*
 * Shows itself only when the language type is 1. The first such Start in a run also activates
 * loading, because the static hasshow blocks later ones. For any other language it hides both
 * itself and loading.
 */
using UnityEngine;
using UnityEngine.UI;


public class guoneishow : MonoBehaviour
{
    public GameObject loading;
    static bool hasshow = false;

    // Start is called before the first frame update
    void Start()
    {
        if (LanguageManager.getLanguageType() == 1)
        {
            gameObject.SetActive(true);
            if (loading && !hasshow)
            {
                hasshow = true;
                loading.SetActive(true);
            }
         }
        else
        {
            gameObject.SetActive(false);
            if (loading)
            {
                loading.SetActive(false);
            }
        }
    }
}
