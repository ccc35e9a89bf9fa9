using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Singleton like ADManager: tells the scripts the device language and which language the scenes'
/// texts are written in, and can dump those texts for translation.
/// </summary>
public class LanguageManager : MonoBehaviour
{

    public static LanguageManager _instance;

    [Tooltip("场景里的文字是中文")]
    public bool isChinese;

    [Tooltip("翻译后文字的字体")]
    public Font font;

    [Tooltip("勾选后把场景里的文字写进E:/languageconfig.txt")]
    public bool printTextArrr;

    private void Awake()
    {
        // The first instance wins; any later copy destroys its own GameObject.
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        // Clears the file, then records the texts under every root object of the loaded scene.
        if (printTextArrr)
        {
            FileManager.addRootText(gameObject);
            foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
            {
                FileManager.partText(root);
            }
        }
    }

    /// <summary>
    /// 1 when the device language is Chinese, else 0.
    /// </summary>
    public static int getLanguageType()
    {
        SystemLanguage language = Application.systemLanguage;
        if (language == SystemLanguage.Chinese || language == SystemLanguage.ChineseSimplified || language == SystemLanguage.ChineseTraditional)
        {
            return 1;
        }
        return 0;
    }
}
