/*
 * Switches its own GameObject on or off by language in Start and in OnEnable. chinese_show objects
 * stay active only when LanguageManager.getLanguageType() returns 1, and english_show objects do
 * the reverse. An object hidden this way runs the check again only after something else
 * reactivates it.
 */
using UnityEngine;

public class Chinese_show : MonoBehaviour
{

    public enum showType
    {
        chinese_show,
        english_show,
    }

    public showType chinaShow;
    
    // Start is called before the first frame update
    void Start()
    {
        showorhide();


    }

    private void OnEnable()
    {
        showorhide();
    }
    
    public void showorhide()
    {
        if (chinaShow == showType.chinese_show)
        {
            if (LanguageManager.getLanguageType() == 1)
            {
                gameObject.SetActive(true);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        if (chinaShow == showType.english_show)
        {
            if (LanguageManager.getLanguageType() == 1)
            {
                gameObject.SetActive(false);
            }
            else
            {
                gameObject.SetActive(true);
            }
        }
    }
  

}
