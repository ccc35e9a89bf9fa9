// Stand-in for the Unity engine's player loop (the host, not rebuilt). The example and the tests
// play the engine's part through it: run frames, press keys, send messages, build scenes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Invocation { public MonoBehaviour target; public string method; public float due; }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static int levelToLoad = -1;
        internal static float clock;
        static Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        // Registers the code that builds scene n when Application.LoadLevel(n) takes effect.
        public static void Scene(int index, Action build) { scenes[index] = build; }

        // GetKeyDown is true for that key during the next frame.
        public static void Press(KeyCode key) { Input.pressed.Add(key); }

        // Sends a message such as OnCollisionEnter to the enabled scripts of an object.
        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (Component c in target.components.ToArray())
                if (c is MonoBehaviour b && b.enabled) Call(b, message, args);
        }

        // Start for the scripts not yet started, Update for every running one, the Invokes that are
        // due, then the level load and the destroys of the frame.
        public static void Frame(float seconds, int count = 1)
        {
            for (int n = 0; n < count; n++)
            {
                Time.unscaledDeltaTime = seconds;
                Time.deltaTime = seconds * Time.timeScale;
                clock += Time.deltaTime;
                Input.down = Input.pressed;
                Input.pressed = new HashSet<KeyCode>();
                foreach (Behaviour b in Running()) if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
                foreach (Behaviour b in Running()) if (b.started && Runs(b)) Call(b, "Update");
                foreach (Invocation i in invokes.ToArray())
                {
                    if (i.due > clock) continue;
                    invokes.Remove(i);
                    if (i.target) Call(i.target, i.method);
                }
                Input.down.Clear();
                if (levelToLoad >= 0)
                {
                    int level = levelToLoad;
                    levelToLoad = -1;
                    foreach (GameObject g in objects.ToArray()) if (g.parent == null && !g.keep) Kill(g);
                    Application.loadedLevel = level;
                    if (scenes.TryGetValue(level, out Action build)) build();
                }
                while (doomed.Count > 0) { Object o = doomed[0]; doomed.RemoveAt(0); Kill(o); }
            }
        }

        // Clears the world and the engine's state between tests.
        public static void Reset()
        {
            foreach (GameObject g in objects) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }
            objects.Clear(); doomed.Clear(); invokes.Clear(); scenes.Clear();
            levelToLoad = -1;
            clock = 0;
            Time.timeScale = 1;
            Application.loadedLevel = 0;
            Application.quitRequested = false;
            Application.openedURLs.Clear();
            Application.systemLanguage = SystemLanguage.English;
            Input.pressed.Clear();
            SystemInfo.supportsImageEffects = true;
            AndroidJavaClass.currentActivity.calls.Clear();
            Gizmos.spheres.Clear();
            Graphics.blits.Clear();
        }

        static List<Behaviour> Running()
        {
            List<Behaviour> all = new List<Behaviour>();
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components) if (c is MonoBehaviour b) all.Add(b);
            return all;
        }

        static bool Runs(Behaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

        internal static void Call(Component target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }

        internal static void Kill(Object o)
        {
            if (!o) return;
            if (o is Component c)
            {
                if (c is Behaviour b && Runs(b)) Call(b, "OnDisable");
                c.gameObject.components.Remove(c);
            }
            if (o is GameObject g)
            {
                List<GameObject> tree = g.Tree();
                foreach (GameObject t in tree) if (t.activeInHierarchy) t.Activated(false);
                g.transform.parent = null;
                foreach (GameObject t in tree) { t.destroyed = true; objects.Remove(t); t.components.ForEach(k => k.destroyed = true); }
            }
            o.destroyed = true;
        }
    }
}
