// Stand-in for the Unity engine's static services (the host, not rebuilt): time, levels, input,
// logging, screen and attributes. Host sets what the engine would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, unscaledDeltaTime;
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static bool isPlaying = true;
        /// <summary>
        /// Fixed to English until a caller sets it, where Unity reads the device language.
        /// </summary>
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static bool quitRequested;
        public static List<string> openedURLs = new List<string>();

        // Takes effect at the end of the frame.
        public static void LoadLevel(int index) { Host.levelToLoad = index; }
        /// <summary>
        /// Quit only records the request and logs it; Unity closes the player.
        /// </summary>
        public static void Quit() { quitRequested = true; Debug.Log("[engine] Application.Quit"); }
        /// <summary>
        /// No browser opens here; the URL is only recorded and logged.
        /// </summary>
        public static void OpenURL(string url) { openedURLs.Add(url); Debug.Log("[engine] OpenURL " + url); }
    }

    public enum SystemLanguage { Chinese, English, Japanese, ChineseSimplified, ChineseTraditional }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects = true;
    }

    public enum HideFlags { None = 0, HideAndDontSave = 61 }

    public class HideInInspector : Attribute { }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public class ExecuteInEditMode : Attribute { }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
