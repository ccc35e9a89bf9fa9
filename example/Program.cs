using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game with the engine's part played by the stand-in: builds the menu, runs frames,
/// and delivers the player's clicks, key presses and contacts.
/// </summary>
public static class Program
{
    static void Show(string step)
    {
        Debug.Log("---- " + step + ": level " + Application.loadedLevel + ", timer " + FullGameTimer.mygametimer
            + ", fuel " + UIFuel.amount.ToString("0.000") + ", enemies " + EnemyCount.ecount + ", timeScale " + Time.timeScale);
    }

    // There is no physics: the player is driven to the object, and the contact is delivered.
    static void Hit(string name)
    {
        GameObject player = GameObject.Find("Player"), target = GameObject.Find(name);
        player.transform.position = target.transform.position;
        Host.Send(target, "OnCollisionEnter", new Collision(player));
        Host.Frame(0.02f);
    }

    public static void Main()
    {
        Scenes.Register();
        Scenes.Menu();
        Host.Frame(0.02f);
        Show("menu");

        GameObject.Find("MainMenu").GetComponent<MainMenu>().warxapr();
        Host.Frame(0.02f, 2);
        Show("play pressed");

        Hit("Walker");
        Show("ran into the pedestrian");
        Host.Frame(1f, 5);
        Show("five seconds later");
        Hit("Enemy");
        Show("caught the enemy, busted screen " + GameObject.Find("BustedImage").activeSelf);
        GameObject.Find("Bustedscript").GetComponent<BustedIMage>().Bimagebtn();
        Host.Frame(0.02f);
        Show("busted screen closed");

        PauseGame pause = GameObject.Find("PauseMenu").GetComponent<PauseGame>();
        pause.pau();
        Host.Frame(0.02f);
        Show("paused");
        pause.resu();
        Host.Frame(0.02f);
        Show("resumed");
        Hit("FuelCan");
        Show("picked up fuel");

        while (Application.loadedLevel != 3)
        {
            Host.Frame(1f);
            if (Application.loadedLevel == 1 && FullGameTimer.mygametimer % 50 == 0) Show("driving, HUD reads " + GameObject.FindGameObjectWithTag("GameTime").GetComponent<Text>().text);
        }
        Host.Frame(0.02f);
        Show("time out");

        GameObject.Find("GameOver").GetComponent<GameOver>().Xayebiakoam();
        Host.Frame(0.02f, 2);
        Show("replay");
    }
}
