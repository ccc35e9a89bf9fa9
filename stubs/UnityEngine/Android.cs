// Stand-in for Unity's Java bridge and for the Android activity that hosts the game
// (com.game.common.UnityMainActivity) with its ad SDK; neither is rebuilt. The activity records
// each call and prints it on one line; it shows no ad, calls nothing back and returns null.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public List<string> calls = new List<string>();

        public T Call<T>(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Debug.Log("[activity] " + call);
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public static AndroidJavaObject currentActivity = new AndroidJavaObject();
        string className;

        public AndroidJavaClass(string className) { this.className = className; }

        public T GetStatic<T>(string fieldName)
        {
            return className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? (T)(object)currentActivity : default(T);
        }
    }
}
