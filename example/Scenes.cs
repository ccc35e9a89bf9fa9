/*
 * Builds each scene's objects in code by build index: Register has Host run Menu for 0, Level for
 * 1 and 2, and End for 3 when a level load takes effect. Obj makes a named, tagged object placed
 * at its parent's position. Add puts a script on an object that it holds inactive while a setup
 * callback fills the script's fields, so Awake and OnEnable already see them. Program finds
 * objects by the names given here, such as Player, Walker, Enemy and FuelCan, so a renamed object
 * is no longer found.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the scenes' objects by build index, named, tagged and wired as the
/// scripts expect, in place of the scene files.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.Scene(0, Menu);
        Host.Scene(1, Level);
        Host.Scene(2, Level);
        Host.Scene(3, End);
    }

    public static GameObject Obj(string name, Transform parent = null, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        // Position is set before parenting, while the object has no children for the position
        // setter to move; with no parent the object stays at the origin.
        if (parent) g.transform.position = parent.position;
        g.transform.parent = parent;
        return g;
    }

    public static GameObject Obj(string name, Vector3 position)
    {
        GameObject g = Obj(name);
        g.transform.position = position;
        return g;
    }

    /// <summary>
    /// As a scene file does, the fields are set before the script's Awake and OnEnable run.
    /// </summary>
    public static T Add<T>(GameObject g, Action<T> setup = null) where T : Component
    {
        bool active = g.activeSelf;
        // While the object is inactive, AddComponent does not wake the script, so its Awake waits
        // until setup has filled the fields.
        g.SetActive(false);
        T c = g.AddComponent<T>();
        setup?.Invoke(c);
        // Going back to active wakes the script now; an object that was already inactive stays so,
        // and its scripts wake only when it is activated later.
        g.SetActive(active);
        return c;
    }

    public static ADManager MakeADManager(ADManager.gnhw area, int ggtype)
    {
        return Add<ADManager>(Obj("ADManager"), ad =>
        {
            ad.Locale_area = area;
            ad.ggtype = ggtype;
            // The canvas tree is built inside setup so that it already exists when ADManager
            // wakes.
            Transform canvas = Obj("Canvas", ad.transform).transform;
            Obj("Image", canvas);
            Transform test = Obj("ADTest", canvas).transform;
            Obj("InsertTest", test);
            Obj("videoTest", test);
            Obj("gameCenterDialog", test);
            // AddComponent swaps the plain Transform for this RectTransform at the same position,
            // and its rect then measures 640 by 100.
            Obj("bannerTest", test).AddComponent<RectTransform>().sizeDelta = new Vector2(640, 100);
        });
    }

    public static void Menu()
    {
        MakeADManager(ADManager.gnhw.EN, 3);
        // LanguageManager keeps its object across loads; if the menu is built again, the new one
        // finds _instance already set and destroys its own object.
        Add<LanguageManager>(Obj("LanguageManager"));
        Add<MainMenu>(Obj("MainMenu"), m =>
        {
            m.shorosha = Obj("Play", m.transform);
            m.awazraxe = Obj("Music", m.transform);
            m.bandka = Obj("Quit", m.transform);
            m.ao = Obj("Yes", m.transform);
            m.na = Obj("No", m.transform);
            m.more = Obj("More", m.transform);
            m.rate = Obj("Rate", m.transform);
            m.aud = Obj("Music").AddComponent<AudioSource>();
            m.btnaud = Obj("ButtonSound").AddComponent<AudioSource>();
            m.btnsound = new AudioClip { name = "click" };
        });
    }

    public static void Level()
    {
        GameObject player = Obj("Player", null, "Player");
        player.AddComponent<Radar>();
        player.AddComponent<RCCCarControllerV2>();
        Obj("CollisionSound").AddComponent<AudioSource>();
        Obj("GameTime", null, "GameTime").AddComponent<Text>();
        Obj("ECount", null, "ECount").AddComponent<Text>();
        GameObject fuel = Obj("Fuel");
        // The Image is added during setup so that img is set before UIFuel wakes; BustedIMage
        // below is handed this same fuel object.
        Add<UIFuel>(fuel, f => { f.img = fuel.AddComponent<Image>(); f.redfuel = Obj("RedFuel", fuel.transform); });
        Obj("Timer").AddComponent<FullGameTimer>();
        Obj("EnemyCounter").AddComponent<EnemyCount>();

        GameObject enemy = Obj("Enemy", new Vector3(-100, 0, 0));
        enemy.AddComponent<Animation>();
        Add<EnemyBehaviour>(enemy, e =>
        {
            // The patrol points form an L: point1 at the enemy's start, point2 20 units along -x,
            // point3 a further 20 along -z.
            e.point1 = Obj("EnemyPoint1", new Vector3(-100, 0, 0));
            e.point2 = Obj("EnemyPoint2", new Vector3(-120, 0, 0));
            e.point3 = Obj("EnemyPoint3", new Vector3(-120, 0, -20));
        });
        Add<EnemyShoot>(enemy, s =>
        {
            // The bullet is a separate root object whose Rigidbody is handed over, while Gun is a
            // child, so it moves whenever the enemy's position is set.
            s.bullet = Obj("Bullet").AddComponent<Rigidbody>();
            s.Muzzle = Obj("Muzzle");
            s.point = Obj("Gun", enemy.transform);
        });
        enemy.AddComponent<EnemyCollision>();

        GameObject walker = Obj("Walker", new Vector3(60, 0, 0));
        walker.AddComponent<Animation>();
        walker.AddComponent<CapsuleCollider>();
        Add<wpassenger1>(walker, w =>
        {
            // The same L as the enemy's points, mirrored: +20 along x, then +20 along z.
            w.point1 = Obj("WalkPoint1", new Vector3(60, 0, 0));
            w.point2 = Obj("WalkPoint2", new Vector3(80, 0, 0));
            w.point3 = Obj("WalkPoint3", new Vector3(80, 0, 20));
        });
        GameObject bystander = Obj("Bystander", new Vector3(0, 0, 50));
        bystander.AddComponent<Animation>();
        bystander.AddComponent<CapsuleCollider>();
        bystander.AddComponent<g3passenger>();

        // The pivot sits 5 units along z from the can.
        Add<fuelCollision>(Obj("FuelCan", new Vector3(30, 0, 0)), f => f.pivot = Obj("FuelPivot", new Vector3(30, 0, 5)).transform);
        Obj("Wall", new Vector3(0, 0, -30)).AddComponent<DesignCollision>();

        Add<BustedIMage>(Obj("Bustedscript"), b =>
        {
            b.bImage = Obj("BustedImage");
            b.fuel = fuel;
            b.sliderrr = Obj("Slider");
        });
        Add<PauseGame>(Obj("PauseMenu"), p =>
        {
            p.pausebtn = Obj("Pause", p.transform);
            p.resumebtn = Obj("Resume", p.transform);
            p.restartbtn = Obj("Restart", p.transform);
            p.mainy = Obj("MainMenu", p.transform);
            p.comp = Obj("Controls", p.transform);
            p.btnaud = p.gameObject.AddComponent<AudioSource>();
            p.btnsound = new AudioClip { name = "click" };
        });
    }

    public static void End()
    {
        Add<GameOver>(Obj("GameOver"), g =>
        {
            g.biadasara = Obj("Replay", g.transform);
            g.bandawa = Obj("Quit", g.transform);
            g.ao = Obj("Yes", g.transform);
            g.na = Obj("No", g.transform);
            g.aud = Obj("Music").AddComponent<AudioSource>();
            g.btnaud = g.gameObject.AddComponent<AudioSource>();
            g.btnsound = new AudioClip { name = "click" };
        });
        Add<btss>(Obj("EndButtons"), b =>
        {
            b.repl = Obj("ToMenu", b.transform);
            b.exit = Obj("Exit", b.transform);
            b.yes = Obj("ExitYes", b.transform);
            b.no = Obj("ExitNo", b.transform);
            b.aud = b.gameObject.AddComponent<AudioSource>();
            b.btsound = new AudioClip { name = "click" };
        });
        Obj("FailGameOver").AddComponent<FailGameOver>();
    }
}
