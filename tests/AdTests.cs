/*
 * Drives the ad manager through simulated frames and checks both the platform calls it logs in
 * Activity and the callbacks it runs. Each test builds the manager with Scenes.MakeADManager for a
 * region and a strategy number, advances time with Host.Frame, then fires the manager's video
 * callbacks by hand in a chosen order. Listener records callbacks with the index they carry, so
 * one list shows both order and forwarding.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AdTests : World
{
    /// <summary>
    /// Each entry is the callback's word plus the index it received, so a single list proves order
    /// and that the index was passed through.
    /// </summary>
    class Listener : ADCallback
    {
        public List<string> heard = new List<string>();
        public void onVideoComplete(int index) { heard.Add("complete " + index); }
        public void onVideoFailed(int index) { heard.Add("failed " + index); }
        public void onVideoClose(int index) { heard.Add("close " + index); }
        public void onVideoShow(int index) { heard.Add("show " + index); }
    }

    [Fact]
    public void StartsInChinaWithTheLogoAndBannerAndIsKeptAcrossLoads()
    {
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.CN, 2);
        Assert.True(ad.isGuoNei);
        // A first short frame lets start-up run before the logo, banner position and banner
        // request are checked.
        Host.Frame(0.01f);
        GameObject logo = ad.transform.Find("Canvas").Find("Image").gameObject;
        Assert.True(logo.activeSelf);
        Assert.Equal(50f, ad.transform.Find("Canvas").Find("ADTest").Find("bannerTest").position.y);
        Assert.Equal(new[] { "showBanner(0)" }, Activity);
        // After 2.41 seconds in all the logo still shows, and by 2.51 seconds it is hidden, which
        // brackets the hide time.
        Host.Frame(2.4f);
        Assert.True(logo.activeSelf);
        Host.Frame(0.1f);
        Assert.False(logo.activeSelf);

        // Loading two scenes must keep the same instance and object, and the banner log still
        // holds one request, so start-up does not run again.
        Load(0);
        Load(1);
        Assert.Same(ad, ADManager._instance);
        Assert.Same(ad.gameObject, Find("ADManager"));
        Assert.True(ad.isGuoNei);
        Assert.Equal(new[] { "showBanner(0)" }, Activity);
    }

    /// <summary>
    /// Strategy numbers map to interstitial limits: 1 gives 60, 2 gives 20, 3 gives 1 and 0 gives
    /// 0; the limit is read from the private field by name.
    /// </summary>
    [Theory]
    [InlineData(1, 60)]
    [InlineData(2, 20)]
    [InlineData(3, 1)]
    [InlineData(0, 0)]
    public void StrategySetsTheInterstitialLimitAndAbroadHasNoLogo(int ggtype, int limit)
    {
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.EN, ggtype);
        Host.Frame(0.01f);
        Assert.Equal(limit, Private<int>(ad, "insertTimeLimit"));
        Assert.False(ad.isGuoNei);
        Assert.False(ad.transform.Find("Canvas").Find("Image").gameObject.activeSelf);
    }

    [Fact]
    public void InterstitialIsAskedOfTheActivity()
    {
        Scenes.MakeADManager(ADManager.gnhw.EN, 3).showInsert();
        Assert.Equal(new[] { "showChap(0)" }, Activity);
    }

    /// <summary>
    /// With a 20 second interval and time scale 0, two 9-second frames (18 s) show nothing and two
    /// more (36 s) show one interstitial, but only abroad with the automatic flag on; this proves
    /// the interval runs on unscaled time.
    /// </summary>
    [Theory]
    [InlineData(ADManager.gnhw.EN, true, 1)]
    [InlineData(ADManager.gnhw.CN, true, 0)]
    [InlineData(ADManager.gnhw.EN, false, 0)]
    public void AutomaticInterstitialShowsEveryIntervalAbroad(ADManager.gnhw area, bool automatic, int shown)
    {
        ADManager ad = Scenes.MakeADManager(area, 3);
        ad.hasInsert_Seconds = automatic;
        ad.hasInsert_Seconds_time = 20;
        Time.timeScale = 0;
        Host.Frame(9f, 2);
        Assert.Equal(0, Interstitials);
        Host.Frame(9f, 2);
        Assert.Equal(shown, Interstitials);
    }

    [Fact]
    public void RewardedVideoWithActionsRewardsAndReportsFailureAndClose()
    {
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.EN, 3);
        int rewarded = 0, failed = 0;
        // Closing early and failing both run the failure action, so failed reaches 2; only
        // completion rewards, and each outcome logs its own toast in order.
        ad.showVideo(() => rewarded++, () => failed++);
        ad.onVideoClose();
        ad.onVideoFailed();
        Assert.Equal(0, rewarded);
        Assert.Equal(2, failed);
        ad.onVideoComplete();
        Assert.Equal(1, rewarded);
        Assert.Equal(new[] { "showReward(0)", "UnityShowToast(No reward for not watching full video)",
            "UnityShowToast(No advertising for the time being)", "UnityShowToast(Reward for success)" }, Activity);
    }

    [Fact]
    public void RewardedVideoWithACallbackPassesItsIndex()
    {
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.EN, 3);
        Listener listener = new Listener();
        int failed = 0;
        // The listener request replaces the action request, so failed stays 0 and every callback
        // reaches the listener with index 4.
        ad.showVideo(() => { }, () => failed++);
        ad.showVideo(listener, 4);
        ad.onVideoShow();
        ad.onVideoFailed();
        ad.onVideoClose();
        ad.onVideoComplete();
        Assert.Equal(new[] { "show 4", "failed 4", "close 4", "complete 4" }, listener.heard);
        Assert.Equal(0, failed);
        // The third logged call is the toast that onVideoShow adds.
        Assert.Equal("UnityShowToast(Watch the full video for a reward)", Activity[2]);
    }

    [Fact]
    public void RewardGoesToTheLatestRequestAndNowhereWithoutTheADManagerObject()
    {
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.EN, 3);
        Listener listener = new Listener();
        int rewarded = 0;
        ad.showVideo(listener, 1);
        // Only the latest request is rewarded, so the listener hears nothing.
        ad.showVideo(() => rewarded++);
        ad.onVideoComplete();
        Assert.Empty(listener.heard);
        Assert.Equal(1, rewarded);
        // After renaming the game object, a second completion neither rewards nor logs anything,
        // leaving three calls.
        ad.gameObject.name = "Ads";
        ad.onVideoComplete();
        Assert.Equal(1, rewarded);
        Assert.Equal(3, Activity.Count);
    }

    [Fact]
    public void ToastsSpeakChineseInChina()
    {
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.CN, 3);
        ad.showVideo(() => { });
        ad.onVideoComplete();
        ad.onVideoFailed();
        ad.onVideoClose();
        ad.onVideoShow();
        // Only toast calls are compared, in the order complete, failed, close, show.
        Assert.Equal(new[] { "UnityShowToast(成功获得奖励)", "UnityShowToast(暂时无广告)", "UnityShowToast(未观看完整视频无法获得奖励)",
            "UnityShowToast(观看完整视频可获得奖励)" }, Activity.FindAll(c => c.StartsWith("UnityShowToast")));
    }

    [Fact]
    public void TimeOutRunsAfterUnscaledSecondsAndMayRegisterAgain()
    {
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.EN, 3);
        int fired = 0;
        Action again = null;
        // The callback registers itself again once: it fires at 2 s (1.5 s rounded up to the next
        // frame) and again at 3 s, then stops at two.
        again = () => { if (++fired < 2) ad.setTimeOut(again, 1f); };
        ad.setTimeOut(again, 1.5f);
        Time.timeScale = 0;
        Host.Frame(1f);
        Assert.Equal(0, fired);
        Host.Frame(1f);
        Assert.Equal(1, fired);
        Host.Frame(1f, 3);
        Assert.Equal(2, fired);
    }

    [Fact]
    public void GameCentreAndExitCallLatestCallbacks()
    {
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.EN, 3);
        int entered = 0, exited = 0;
        // Calling success or exit before anything is registered must do nothing harmful.
        ad.enterVivoGameCenterSucccess();
        ad.unityExitGame();
        ad.enterVivoGameCenter(() => entered += 10);
        // The second registration replaces the first, and the callback is kept after running, so
        // two successes give 2, not 10 or 20.
        ad.enterVivoGameCenter(() => entered++);
        ad.enterVivoGameCenterSucccess();
        ad.enterVivoGameCenterSucccess();
        ad.reigstExitCb(() => exited++);
        ad.unityExitGame();
        Assert.Equal(2, entered);
        Assert.Equal(1, exited);
    }

    [Fact]
    public void StrategyZeroHidesAdObjectsAndEnablesAndButtonsShowInterstitials()
    {
        // Strategy 0 hides objects carrying ADGGType on the next frame; with strategy 3 a
        // reactivated object stays visible.
        ADManager ad = Scenes.MakeADManager(ADManager.gnhw.EN, 0);
        GameObject zero = Scenes.Obj("MoreGames");
        zero.AddComponent<ADGGType>();
        Host.Frame(0.01f);
        Assert.False(zero.activeSelf);
        ad.ggtype = 3;
        zero.SetActive(true);
        Host.Frame(0.01f);
        Assert.True(zero.activeSelf);

        ad.startAdtime = 1;
        GameObject panel = Scenes.Obj("Panel");
        panel.AddComponent<InertEnable>();
        // Adding the component to an already active panel shows nothing; toggling it off and on
        // shows one interstitial.
        Assert.Equal(0, Interstitials);
        panel.SetActive(false);
        panel.SetActive(true);
        Assert.Equal(1, Interstitials);
        // With the delay flag the interstitial waits for the next frame.
        Scenes.Add<InertEnable>(Scenes.Obj("Delayed"), i => i.isdelay = true);
        Assert.Equal(1, Interstitials);
        Host.Frame(0.01f);
        Assert.Equal(2, Interstitials);
        // The button's newAD shows one directly.
        Scenes.Obj("Button").AddComponent<ad>().newAD();
        Assert.Equal(3, Interstitials);
    }
}
