/*
 * Checks how the device language picks which objects show, how items get translated, and how scene
 * texts are dumped to a file. Shown, Loading and Item build small objects with the language
 * components already set, then a frame lets their start-up run before the result is read.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageTests : World
{
    static Chinese_show Shown(Chinese_show.showType type)
    {
        // The object is named after its type so the two kinds can be told apart.
        return Scenes.Add<Chinese_show>(Scenes.Obj(type.ToString()), c => c.chinaShow = type);
    }

    static GameObject Loading(string name)
    {
        GameObject loading = Scenes.Obj(name);
        loading.SetActive(false);
        // The loading object starts hidden and is reached only through this component's field.
        Scenes.Add<guoneishow>(Scenes.Obj("show " + name), g => g.loading = loading);
        return loading;
    }

    [Fact]
    public void DeviceLanguagePicksTheObjectsShownAndTheLoadingShowsOnce()
    {
        Application.systemLanguage = SystemLanguage.ChineseSimplified;
        // Simplified Chinese maps to 1; Japanese, later, maps to 0, so any non-Chinese language
        // counts as 0.
        Assert.Equal(1, LanguageManager.getLanguageType());
        Assert.True(Shown(Chinese_show.showType.chinese_show).gameObject.activeSelf);
        Assert.False(Shown(Chinese_show.showType.english_show).gameObject.activeSelf);
        // Only the first loading is shown even though both components stay active.
        GameObject first = Loading("first"), second = Loading("second");
        Host.Frame(0.01f);
        Assert.True(first.activeSelf);
        Assert.False(second.activeSelf);
        Assert.True(Find("show second").activeSelf);

        Application.systemLanguage = SystemLanguage.Japanese;
        Assert.Equal(0, LanguageManager.getLanguageType());
        Assert.False(Shown(Chinese_show.showType.chinese_show).gameObject.activeSelf);
        Assert.True(Shown(Chinese_show.showType.english_show).gameObject.activeSelf);
        // Abroad the component's object is removed and its loading is hidden even when it was
        // active.
        GameObject third = Loading("third");
        third.SetActive(true);
        Host.Frame(0.01f);
        Assert.Null(Find("show third"));
        Assert.False(third.activeSelf);
    }

    static GameObject Item(string text, string translation, Sprite sprite)
    {
        GameObject item = Scenes.Obj(text);
        item.AddComponent<Text>().text = text;
        item.AddComponent<Image>();
        item.AddComponent<RawImage>();
        Scenes.Add<ItemTransalte>(item, t => { t.transstr = translation; t.trancsprite = sprite; });
        return item;
    }

    [Fact]
    public void ItemsAreTranslatedOnlyWhenDeviceAndSceneLanguagesDiffer()
    {
        // A Chinese device with a scene not marked Chinese translates: text, the manager's font,
        // the sprite and its texture are all applied.
        Font font = new Font();
        Sprite sprite = new Sprite { texture = new Texture() };
        LanguageManager language = Scenes.Add<LanguageManager>(Scenes.Obj("LanguageManager"), l => l.font = font);
        Application.systemLanguage = SystemLanguage.Chinese;
        GameObject title = Item("Start", "开始", sprite);
        Host.Frame(0.01f);
        Assert.Equal("开始", title.GetComponent<Text>().text);
        Assert.Same(font, title.GetComponent<Text>().font);
        Assert.Same(sprite, title.GetComponent<Image>().sprite);
        Assert.Same(sprite.texture, title.GetComponent<RawImage>().texture);

        // English device and English scene leave the item untouched.
        Application.systemLanguage = SystemLanguage.English;
        GameObject same = Item("Quit", "退出", sprite);
        Host.Frame(0.01f);
        Assert.Equal("Quit", same.GetComponent<Text>().text);
        Assert.Null(same.GetComponent<Image>().sprite);

        // A Chinese scene on an English device translates, and null font and sprite are written as
        // null.
        language.isChinese = true;
        language.font = null;
        GameObject back = Item("设置", "Options", null);
        Host.Frame(0.01f);
        Assert.Equal("Options", back.GetComponent<Text>().text);
        Assert.Null(back.GetComponent<Text>().font);
        Assert.Null(back.GetComponent<RawImage>().texture);
    }

    [Fact]
    public void SceneTextsAreWrittenOnceEachForTranslation()
    {
        // A fresh temporary folder becomes current, with a folder named E: so the relative path
        // has a parent.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Directory.CreateDirectory("E:");
        // Writing with no manager asking leaves no file.
        FileManager.WriteFile("E:/languageconfig.txt", "not asked for");
        Assert.False(File.Exists("E:/languageconfig.txt"));
        // Old content must be replaced, since the expected lines omit it.
        File.WriteAllText("E:/languageconfig.txt", "from the last run\n");

        GameObject menu = Scenes.Obj("Menu");
        Scenes.Obj("Play", menu.transform).AddComponent<Text>().text = "Play";
        GameObject hidden = Scenes.Obj("Options", menu.transform);
        hidden.AddComponent<Text>().text = "Options";
        hidden.SetActive(false);
        Scenes.Obj("Score").AddComponent<Text>().text = "-12.5";
        Scenes.Obj("Empty").AddComponent<Text>();
        Scenes.Obj("Again").AddComponent<Text>().text = "Play";
        Scenes.Add<LanguageManager>(Scenes.Obj("LanguageManager"), l => l.printTextArrr = true);
        Host.Frame(0.01f);
        // Inactive texts are included; the numeric, empty and repeated texts are left out, and
        // each line uses the quoted form shown.
        Assert.Equal(new[] { "{\"1.0\",\"\",\"Play\"},", "{\"1.0\",\"\",\"Options\"}," }, File.ReadAllLines("E:/languageconfig.txt"));
    }
}
