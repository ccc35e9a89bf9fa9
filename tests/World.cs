using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world, with the scenes registered as the example builds them.
/// </summary>
public class World
{
    public World()
    {
        Host.Reset();
        Scenes.Register();
        // The scripts' shared values as a fresh run of the game has them.
        UIFuel.amount = 1;
        FullGameTimer.check = 0;
        EnemyCollision.check = 0;
    }

    public static System.Collections.Generic.List<string> Activity { get { return AndroidJavaClass.currentActivity.calls; } }

    public static GameObject Find(string name) { return GameObject.Find(name); }

    public static T Private<T>(object o, string field)
    {
        return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(o);
    }

    public static void Hit(GameObject target, GameObject by = null)
    {
        Host.Send(target, "OnCollisionEnter", new Collision(by ?? Find("Player")));
    }

    // Starts the game at the menu, with no automatic interstitials, then goes to that level.
    public static void Play(int level)
    {
        Scenes.Menu();
        Host.Frame(0.01f);
        ADManager._instance.hasInsert_Seconds = false;
        Load(level);
    }

    public static int Interstitials { get { return Activity.FindAll(c => c == "showChap(0)").Count; } }

    // Loads a level as the game does, and runs its Start in a frame that takes no time.
    public static void Load(int level)
    {
        Application.LoadLevel(level);
        Host.Frame(0.01f);
        Host.Frame(0f);
    }
}
