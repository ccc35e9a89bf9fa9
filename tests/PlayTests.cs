/*
 * Drives the level 1 gameplay scripts through Play(1) and Host.Frame, reading the shared statics
 * for time, enemy count, fuel and loaded level. Hit fakes a collision, with the player unless
 * another object is given, and Near compares vectors within 0.01.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : World
{
    static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, actual.ToString()); }

    [Fact]
    public void TimerCountsSecondsAndEndsTheGameAtOne()
    {
        Play(1);
        // 1.2 seconds take one second off 200 and raise the check flag that the fuel reads.
        Host.Frame(0.6f, 2);
        Assert.Equal(199, FullGameTimer.mygametimer);
        Assert.Equal(1, FullGameTimer.check);
        Assert.Equal("199", GameObject.FindGameObjectWithTag("GameTime").GetComponent<Text>().text);

        // From 3 one second gives 2 and play goes on; the next second reaches 1, loads level 3 and
        // resets the timer to 200, the count to 7 and the fuel to 1, with one interstitial.
        FullGameTimer.mygametimer = 3;
        Host.Frame(1f);
        Assert.Equal(2, FullGameTimer.mygametimer);
        Assert.Equal(1, Application.loadedLevel);
        EnemyCount.ecount = 4;
        UIFuel.amount = 0.5f;
        Host.Frame(1f);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(200, FullGameTimer.mygametimer);
        Assert.Equal(7, EnemyCount.ecount);
        Assert.Equal(1f, UIFuel.amount);
        Assert.Equal(1, Interstitials);
    }

    [Fact]
    public void FuelDrainsPerTickWarnsWhenLowEndsTheGameWhenEmptyAndRefillsForANewGame()
    {
        Play(1);
        Image gauge = Find("Fuel").GetComponent<Image>();
        GameObject red = Find("Fuel").GetComponent<UIFuel>().redfuel;
        // With the flag raised one frame drains 0.005 and clears it, so later frames do not drain
        // until the timer raises it again.
        FullGameTimer.check = 1;
        Host.Frame(0.01f);
        Assert.Equal(0.995f, UIFuel.amount);
        Assert.Equal(0.995f, gauge.fillAmount);
        Assert.Equal(0, FullGameTimer.check);
        Assert.False(red.activeSelf);

        // The warning turns on between 0.15 and 0.14; an empty tank loads level 3.
        UIFuel.amount = 0.15f;
        Host.Frame(0.01f);
        Assert.False(red.activeSelf);
        UIFuel.amount = 0.14f;
        Host.Frame(0.01f);
        Assert.True(red.activeSelf);
        Assert.Equal(1, Application.loadedLevel);
        UIFuel.amount = 0;
        Host.Frame(0.01f);
        Assert.Equal(3, Application.loadedLevel);

        // Replaying from the end screen starts with a full tank.
        Find("GameOver").GetComponent<GameOver>().Xayebiakoam();
        Host.Frame(0.01f);
        Host.Frame(1f, 3);
        Assert.Equal(1, Application.loadedLevel);
        // The new game's gauge is nearly full again, not the 0 it ended on.
        Assert.Equal(0.99f, Find("Fuel").GetComponent<Image>().fillAmount, 3);
    }

    [Fact]
    public void FuelCanOrbitsItsPivotAndRefillsOnlyForThePlayer()
    {
        Play(1);
        GameObject can = Find("FuelCan");
        // After 0.9 seconds the can sits near a fixed point on its orbit.
        Host.Frame(0.9f);
        Near(new Vector3(25, 0, 5), can.transform.position);

        FullGameTimer.mygametimer = 50;
        UIFuel.amount = 0.2f;
        // A wall touch changes nothing; the player's touch resets the timer to 200 and the fuel to
        // 1, and the can is gone next frame.
        Hit(can, Find("Wall"));
        Assert.Equal(50, FullGameTimer.mygametimer);
        Hit(can);
        Assert.Equal(200, FullGameTimer.mygametimer);
        Assert.Equal(1f, UIFuel.amount);
        Host.Frame(0.01f);
        Assert.Null(Find("FuelCan"));
    }

    [Fact]
    public void SceneryCostsTwoSecondsOnlyWhenThePlayerHitsIt()
    {
        Play(1);
        Hit(Find("Wall"), Find("Enemy"));
        Assert.Equal(200, FullGameTimer.mygametimer);
        Hit(Find("Wall"));
        Assert.Equal(198, FullGameTimer.mygametimer);
    }

    [Fact]
    public void EnemyPatrolsAtFiveAndSprintsAtSevenWithinTwentyUnits()
    {
        Play(1);
        GameObject enemy = Find("Enemy");
        Host.Frame(1f);
        // Starting at -100 it walks at 5 per second facing -x; placed 20 away, the player is in
        // range and it sprints at 7, moving to -112.
        Near(new Vector3(-105, 0, 0), enemy.transform.position);
        Assert.True(enemy.GetComponent<Animation>().IsPlaying("Move_Walk225"));
        Assert.False(enemy.GetComponent<EnemyBehaviour>().inrange);
        Near(new Vector3(-1, 0, 0), enemy.transform.TransformDirection(new Vector3(0, 0, 1)));

        Find("Player").transform.position = new Vector3(-105, 0, 20);
        Host.Frame(1f);
        Near(new Vector3(-112, 0, 0), enemy.transform.position);
        Assert.True(enemy.GetComponent<Animation>().IsPlaying("Move_Sprint450"));
        Assert.True(enemy.GetComponent<EnemyBehaviour>().inrange);
        Assert.Equal(20f, enemy.GetComponent<EnemyBehaviour>().distance4, 3);
    }

    [Fact]
    public void EnemyShootsFirstAfterFourSecondsThenEverySecond()
    {
        Play(1);
        GameObject enemy = Find("Enemy");
        EnemyBehaviour behaviour = enemy.GetComponent<EnemyBehaviour>();
        // Disabling the behaviour keeps the range and distance set here.
        behaviour.enabled = false;
        behaviour.inrange = true;
        behaviour.distance4 = 10;
        // No shot for three seconds; the fourth gives a bullet at 10 per second along -x from the
        // enemy's point, with a muzzle flash, and resets the timer to 1.
        Host.Frame(1f, 3);
        Assert.Null(Find("Bullet(Clone)"));
        Host.Frame(1f);
        GameObject bullet = Find("Bullet(Clone)");
        Near(new Vector3(-10, 0, 0), bullet.GetComponent<Rigidbody>().velocity);
        Near(new Vector3(-100, 0, 0), bullet.transform.position);
        Assert.NotNull(Find("Muzzle(Clone)"));
        Assert.Equal(1f, enemy.GetComponent<EnemyShoot>().timer);
        // Renaming the first bullet lets the next clone be found one second later.
        bullet.name = "first";
        Host.Frame(1f);
        Assert.NotNull(Find("Bullet(Clone)"));
    }

    [Fact]
    public void EachEnemyShootsByItsOwnDistanceWhileAnotherIsFarAway()
    {
        Play(1);
        // Unity sets no order between scripts: this near enemy's gun runs after the far Enemy has moved.
        GameObject near = Scenes.Obj("NearEnemy", new Vector3(0, 0, 10));
        near.AddComponent<Animation>();
        Scenes.Add<EnemyShoot>(near, s => { s.bullet = Find("Bullet").GetComponent<Rigidbody>(); s.Muzzle = Find("Muzzle"); s.point = near; });
        // All points are the object itself, so it stays put and shoots by its own distance, giving
        // the distance-10 speed.
        Scenes.Add<EnemyBehaviour>(near, e => e.point1 = e.point2 = e.point3 = near);
        Host.Frame(1f, 5);
        Assert.Equal(10f, near.GetComponent<EnemyShoot>().speed);
        Assert.NotNull(Find("Bullet(Clone)"));
    }

    [Theory]
    [InlineData(80f, 75f)]
    [InlineData(65f, 55f)]
    [InlineData(60f, 48f)]
    [InlineData(40f, 48f)]
    [InlineData(30f, 25f)]
    [InlineData(25f, 10f)]
    public void EnemyShootBandsSetTheBulletSpeed(float distance, float speed)
    {
        Play(1);
        EnemyBehaviour behaviour = Find("Enemy").GetComponent<EnemyBehaviour>();
        behaviour.enabled = false;
        EnemyShoot shoot = Find("Enemy").GetComponent<EnemyShoot>();
        behaviour.inrange = true;
        behaviour.distance4 = distance;
        Host.Frame(1f);
        Assert.Equal(speed, shoot.speed);
        Assert.Equal(3f, shoot.timer);
    }

    [Fact]
    public void EnemyHoldsFireOutOfRangeOrBeyondTheBands()
    {
        Play(1);
        EnemyBehaviour behaviour = Find("Enemy").GetComponent<EnemyBehaviour>();
        behaviour.enabled = false;
        EnemyShoot shoot = Find("Enemy").GetComponent<EnemyShoot>();
        // Out of range, or in range at 90, the timer stays at 4 and nothing is fired.
        behaviour.inrange = false;
        behaviour.distance4 = 10;
        Host.Frame(5f);
        behaviour.inrange = true;
        behaviour.distance4 = 90;
        Host.Frame(5f);
        Assert.Equal(4f, shoot.timer);
        Assert.Null(Find("Bullet(Clone)"));
    }

    [Fact]
    public void CatchingAnEnemyAddsTimeLowersTheCountAndRemovesIt()
    {
        Play(1);
        GameObject enemy = Find("Enemy");
        // A wall touch changes nothing; the player adds three seconds, lowers the count and sets
        // the flag, and the enemy is gone next frame with the label at 6.
        Hit(enemy, Find("Wall"));
        Assert.Equal(7, EnemyCount.ecount);
        Hit(enemy);
        Assert.Equal(203, FullGameTimer.mygametimer);
        Assert.Equal(6, EnemyCount.ecount);
        Assert.Equal(1, EnemyCollision.check);
        Host.Frame(0.01f);
        Assert.Null(Find("Enemy"));
        Assert.Equal("6", GameObject.FindGameObjectWithTag("ECount").GetComponent<Text>().text);
    }

    [Fact]
    public void CatchingTheLastEnemyLoadsLevelTwo()
    {
        Play(1);
        Host.Frame(0.01f);
        Assert.Equal("7", GameObject.FindGameObjectWithTag("ECount").GetComponent<Text>().text);
        // Catching the last enemy loads level 2 and resets count and fuel, with one interstitial.
        EnemyCount.ecount = 1;
        FullGameTimer.mygametimer = 20;
        UIFuel.amount = 0.3f;
        Hit(Find("Enemy"));
        Host.Frame(0.01f);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(7, EnemyCount.ecount);
        Assert.Equal(1f, UIFuel.amount);
        Assert.Equal(1, Interstitials);
    }

    [Fact]
    public void BustedScreenPausesUntilItsButtonResumes()
    {
        Play(1);
        GameObject player = Find("Player");
        BustedIMage busted = Find("Bustedscript").GetComponent<BustedIMage>();
        Assert.False(busted.bImage.activeSelf);
        Hit(Find("Enemy"));
        // The busted screen hides the fuel and slider, disables itself, the car and the radar,
        // stops time and clears the flag.
        Host.Frame(0.01f);
        Assert.True(busted.bImage.activeSelf);
        Assert.False(busted.fuel.activeSelf || busted.sliderrr.activeSelf || busted.enabled);
        Assert.False(player.GetComponent<RCCCarControllerV2>().enabled || player.GetComponent<Radar>().enabled);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0, EnemyCollision.check);
        // The timer holds at 203 while paused; the button restores everything and a second later
        // it reads 202.
        Host.Frame(1f, 3);
        Assert.Equal(203, FullGameTimer.mygametimer);

        busted.Bimagebtn();
        Assert.False(busted.bImage.activeSelf);
        Assert.True(busted.fuel.activeSelf && busted.sliderrr.activeSelf && busted.enabled);
        Assert.True(player.GetComponent<RCCCarControllerV2>().enabled && player.GetComponent<Radar>().enabled);
        Host.Frame(1f);
        Assert.Equal(202, FullGameTimer.mygametimer);
    }

    static GameObject Person(Type script, Vector3 at)
    {
        // Named after the script and given the animation and collider the people scripts use.
        GameObject g = Scenes.Obj(script.Name, at);
        g.AddComponent<Animation>();
        g.AddComponent<CapsuleCollider>();
        g.AddComponent(script);
        return g;
    }

    [Theory]
    [InlineData(typeof(wpassenger1))]
    [InlineData(typeof(wpassenger2))]
    [InlineData(typeof(wpassenger3))]
    [InlineData(typeof(wpassenger4))]
    [InlineData(typeof(wpassenger5))]
    [InlineData(typeof(wpassenger6))]
    public void PedestrianPatrolsReactsByDistanceAndCostsTwoSecondsWhenHit(Type script)
    {
        Play(1);
        GameObject walker = Person(script, new Vector3(200, 0, 0));
        // dynamic reaches the point fields that the six types share by name without a shared type.
        dynamic w = walker.GetComponent<MonoBehaviour>();
        w.point1 = Scenes.Obj("P1", new Vector3(200, 0, 0));
        w.point2 = Scenes.Obj("P2", new Vector3(220, 0, 0));
        w.point3 = Scenes.Obj("P3", new Vector3(220, 0, 20));
        Animation anim = walker.GetComponent<Animation>();
        CapsuleCollider collider = walker.GetComponent<CapsuleCollider>();
        Transform player = Find("Player").transform;
        // One second walks it 5 units toward the second point.
        Host.Frame(1f);
        Near(new Vector3(205, 0, 0), walker.transform.position);
        Assert.True(anim.IsPlaying("Move_Walk225"));

        // At 18 units it stops and idles facing +z; at 10 it raises its hands.
        player.position = new Vector3(205, 0, 18);
        Host.Frame(1f);
        Near(new Vector3(205, 0, 0), walker.transform.position);
        Assert.True(anim.IsPlaying("Idle_Combat_Neck"));
        Near(new Vector3(0, 0, 1), walker.transform.TransformDirection(new Vector3(0, 0, 1)));
        player.position = new Vector3(205, 0, 10);
        Host.Frame(1f);
        Assert.True(anim.IsPlaying("No_Hands"));

        int before = FullGameTimer.mygametimer;
        // A hit costs two seconds, plays the fall and sound and turns the collider off; it stays
        // off at 4 and 15 units and is back on at 5.
        Hit(walker);
        Assert.Equal(before - 2, FullGameTimer.mygametimer);
        Assert.True(anim.IsPlaying("Falling_Back"));
        Assert.True(Find("CollisionSound").GetComponent<AudioSource>().isPlaying);
        Assert.False(collider.enabled);
        player.position = new Vector3(205, 0, 4);
        Host.Frame(0.01f);
        Assert.False(collider.enabled);
        Assert.True(anim.IsPlaying("Falling_Back"));
        player.position = new Vector3(205, 0, 15);
        Host.Frame(0.01f);
        Assert.False(collider.enabled);
        player.position = new Vector3(205, 0, 5);
        Host.Frame(0.01f);
        Assert.True(collider.enabled);
    }

    [Theory]
    [InlineData(typeof(g3passenger))]
    [InlineData(typeof(g5passenger))]
    [InlineData(typeof(g6passenger))]
    [InlineData(typeof(g7passenger))]
    [InlineData(typeof(g8passenger))]
    [InlineData(typeof(g9passenger))]
    [InlineData(typeof(g10passenger))]
    [InlineData(typeof(g11passenger))]
    [InlineData(typeof(g12passenger))]
    [InlineData(typeof(g13passenger))]
    [InlineData(typeof(g14passenger))]
    [InlineData(typeof(g15passenger))]
    [InlineData(typeof(g16passenger))]
    [InlineData(typeof(g37passenger))]
    [InlineData(typeof(g38passenger))]
    [InlineData(typeof(passenger4))]
    [InlineData(typeof(Standingpassengers))]
    public void BystanderPleadsIdlesAndCostsTwoSecondsWhenHit(Type script)
    {
        Play(1);
        GameObject person = Person(script, new Vector3(0, 0, -100));
        Animation anim = person.GetComponent<Animation>();
        CapsuleCollider collider = person.GetComponent<CapsuleCollider>();
        Transform player = Find("Player").transform;
        Host.Frame(0.01f);
        Assert.True(anim.IsPlaying("Idle_Combat_Neck"));
        // Seven units away the bystander pleads.
        player.position = new Vector3(0, 0, -93);
        Host.Frame(0.01f);
        Assert.True(anim.IsPlaying("Please_Hands"));

        // A hit costs two seconds; the collider stays off at 15 units and is back on at 21.
        Hit(person);
        Assert.Equal(198, FullGameTimer.mygametimer);
        Assert.True(anim.IsPlaying("Falling_Back"));
        Assert.True(Find("CollisionSound").GetComponent<AudioSource>().isPlaying);
        Assert.False(collider.enabled);
        player.position = new Vector3(0, 0, -85);
        Host.Frame(0.01f);
        Assert.True(anim.IsPlaying("Falling_Back"));
        Assert.False(collider.enabled);
        player.position = new Vector3(0, 0, -79);
        Host.Frame(0.01f);
        Assert.True(collider.enabled);
    }

    [Fact]
    public void CarHealthDrainsAndFreezesWithOneInterstitialAtZero()
    {
        Play(1);
        CarHealth car = Scenes.Obj("Car").AddComponent<CarHealth>();
        Host.Frame(0.01f);
        // Health starts at 226.5 and each decrease takes 4.9, but not in level 0.
        Assert.Equal(226.5f, car.health);
        car.HealthDecrease();
        Assert.Equal(221.6f, car.health, 3);
        Application.loadedLevel = 0;
        car.HealthDecrease();
        Assert.Equal(221.6f, car.health, 3);

        // While health lasts, the busted screen's pause holds.
        Hit(Find("Enemy"));
        Host.Frame(0.01f, 2);
        Assert.Equal(0f, Time.timeScale);
        Find("Bustedscript").GetComponent<BustedIMage>().Bimagebtn();

        // At 0.5 health time stops and three frames give one interstitial; raising health restarts
        // time.
        car.health = 0.5f;
        Host.Frame(0.01f, 3);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, Interstitials);
        car.health = 100;
        Host.Frame(0.01f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void HelicopterSpinsAroundItsPivot()
    {
        HeliRotate heli = Scenes.Obj("Heli", new Vector3(10, 0, 0)).AddComponent<HeliRotate>();
        heli.pivot = Scenes.Obj("Pivot").transform;
        // In 0.09 seconds it moves from (10,0,0) to (0,0,-10), keeping its distance of 10.
        Host.Frame(0.09f);
        Near(new Vector3(0, 0, -10), heli.transform.position);
    }

    [Fact]
    public void LoadingHidesTwoSecondsAfterStart()
    {
        GameObject loading = Scenes.Obj("Loading");
        loading.AddComponent<loadingEnable>();
        // Still shown after two one-second frames, hidden after the third.
        Host.Frame(1f, 2);
        Assert.True(loading.activeSelf);
        Host.Frame(1f);
        Assert.False(loading.activeSelf);
    }
}
