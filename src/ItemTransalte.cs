/*
 * Once in Start, puts transstr (and LanguageManager's font) on Text and trancsprite on Image or
 * RawImage, but only when getLanguageType() and isChinese disagree. For example, type 1 with
 * isChinese false triggers the swap.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemTransalte : MonoBehaviour {

    public string transstr;
    public  Sprite trancsprite;

    void Start () {

        // When both checks say Chinese, or both say not Chinese, the authored content is kept.
        if (LanguageManager.getLanguageType() != 1 && !LanguageManager._instance.isChinese)
        {
            return;
        }

        if (LanguageManager.getLanguageType() == 1 && LanguageManager._instance.isChinese)
        {
            return;
        }


        if (gameObject.GetComponent<Text>())
        {
            Text text = gameObject.GetComponent<Text>();
            // The font changes only if LanguageManager has a font set and it differs from the
            // current one.
            if (text.font != LanguageManager._instance.font && LanguageManager._instance.font)
            {
                text.font =LanguageManager._instance.font;
            }

            gameObject.GetComponent<Text>().text = transstr;
        }

        if (gameObject.GetComponent<Image>()&&trancsprite)
        {
            gameObject.GetComponent<Image>().sprite = trancsprite;
        }


        if (gameObject.GetComponent<RawImage>()&&trancsprite)
        {
            gameObject.GetComponent<RawImage>().texture =trancsprite.texture;

        }
    }
	
}
