/*
 * Drives the menu, game-over, end, fail and pause screens through their public handlers and
 * simulated Escape presses. Each check reads panel activity, quit and URL requests, loaded levels
 * and counted sounds. Each test inherits World, so it starts from a reset host with fresh shared
 * values. Play reaches a level through the menu with timed interstitials switched off.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : World
{
    [Fact]
    public void MainMenuTogglesMusicPromptsOpensStoresAndPlays()
    {
        // A short frame lets the freshly built menu initialize before its panels are read.
        Scenes.Menu();
        Host.Frame(0.01f);
        MainMenu menu = Find("MainMenu").GetComponent<MainMenu>();
        Assert.False(menu.ao.activeSelf || menu.na.activeSelf);

        // sundara toggles the music, so the first call starts aud and the second stops it.
        menu.sundara();
        Assert.True(menu.aud.isPlaying);
        menu.sundara();
        Assert.False(menu.aud.isPlaying);

        // The key press is only acted on during a frame, so Host.Frame must follow before the
        // prompt pair is checked.
        Host.Press(KeyCode.Escape);
        Host.Frame(0.01f);
        Assert.True(menu.ao.activeSelf && menu.na.activeSelf);
        Assert.False(menu.shorosha.activeSelf || menu.awazraxe.activeSelf || menu.bandka.activeSelf || menu.more.activeSelf || menu.rate.activeSelf);
        // nadeghaim swaps the ao/na prompt back out for the five menu buttons, and bandawa then
        // brings the prompt back.
        menu.nadeghaim();
        Assert.True(menu.shorosha.activeSelf && menu.awazraxe.activeSelf && menu.bandka.activeSelf && menu.more.activeSelf && menu.rate.activeSelf);
        Assert.False(menu.ao.activeSelf || menu.na.activeSelf);
        menu.bandawa();
        Assert.True(menu.ao.activeSelf && !menu.shorosha.activeSelf);
        menu.aoghaimde();
        Assert.True(Application.quitRequested);

        // The URLs are recorded in call order, so the expected array lists g2's before rate1's.
        menu.g2();
        menu.rate1();
        Assert.Equal(new[] { "https://store.example/apps/details?id=com.example.game2&hl=en", "https://store.example/apps/details?id=com.example.game" }, Application.openedURLs);

        // warxapr's level change lands on the next frame. The interstitial count covers every
        // showChap(0) recorded since the reset. The nine one-shots accumulate over the whole test,
        // matching one per handler call plus the Escape press.
        menu.warxapr();
        Host.Frame(0.01f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(3, Interstitials);
        Assert.Equal(9, menu.btnaud.oneShots.Count);
        Assert.Equal(2f, menu.btnaud.volume);
    }

    [Fact]
    public void GameOverPromptsQuitsAndReplays()
    {
        Play(3);
        GameOver over = Find("GameOver").GetComponent<GameOver>();
        Assert.False(over.ao.activeSelf || over.na.activeSelf);
        // bandka raises the ao/na prompt while biadasara and bandawa stay hidden, and nadeghaim
        // reverses that.
        over.bandka();
        Assert.True(over.ao.activeSelf && over.na.activeSelf);
        Assert.False(over.biadasara.activeSelf || over.bandawa.activeSelf);
        over.nadeghaim();
        Assert.True(over.biadasara.activeSelf && over.bandawa.activeSelf && !over.ao.activeSelf && !over.na.activeSelf);
        Host.Press(KeyCode.Escape);
        Host.Frame(0.01f);
        Assert.True(over.ao.activeSelf && !over.biadasara.activeSelf);
        over.aoghaimde();
        Assert.True(Application.quitRequested);
        over.Xayebiakoam();
        Host.Frame(0.01f);
        Assert.Equal(1, Application.loadedLevel);
        // Five matches the four handler calls plus the Escape press at one sound each.
        Assert.Equal(5, over.btnaud.oneShots.Count);
    }

    [Fact]
    public void EndScreenAsksBeforeExitAndReturnsToMenu()
    {
        Play(3);
        btss end = Find("EndButtons").GetComponent<btss>();
        Assert.False(end.yes.activeSelf || end.no.activeSelf);
        // Escape shows the yes/no pair and hides exit and repl until n dismisses it.
        Host.Press(KeyCode.Escape);
        Host.Frame(0.01f);
        Assert.True(end.yes.activeSelf && end.no.activeSelf);
        Assert.False(end.exit.activeSelf || end.repl.activeSelf);
        end.n();
        Assert.True(end.exit.activeSelf && end.repl.activeSelf && !end.yes.activeSelf && !end.no.activeSelf);
        Assert.False(Application.quitRequested);
        // Only ye requests the quit; n leaves quitRequested false.
        end.ye();
        Assert.True(Application.quitRequested);
        end.rep();
        Host.Frame(0.01f);
        Assert.Equal(0, Application.loadedLevel);
        // rep reaches level 0 after a frame, and aud records a single one-shot across the whole
        // sequence.
        Assert.Single(end.aud.oneShots);
    }

    [Fact]
    public void FailScreenShowsAnInterstitialOnStart()
    {
        Play(3);
        // The whole Activity log since the reset must equal these two calls in order, so nothing
        // else may be recorded on the way through the menu and into the level.
        Assert.Equal(new[] { "showBanner(0)", "showChap(0)" }, Activity);
    }

    [Fact]
    public void PauseMenuFreezesResumesRestartsAndLeaves()
    {
        Play(1);
        PauseGame pause = Find("PauseMenu").GetComponent<PauseGame>();
        GameObject player = Find("Player");
        Assert.True(pause.pausebtn.activeSelf && pause.comp.activeSelf);
        Assert.False(pause.resumebtn.activeSelf || pause.restartbtn.activeSelf || pause.mainy.activeSelf);

        // After pau, three one-second frames leave the timer at 200, and the player's Radar and
        // car controller stay disabled.
        pause.pau();
        Host.Frame(1f, 3);
        Assert.Equal(200, FullGameTimer.mygametimer);
        Assert.False(player.GetComponent<Radar>().enabled || player.GetComponent<RCCCarControllerV2>().enabled);
        Assert.True(pause.resumebtn.activeSelf && pause.restartbtn.activeSelf && pause.mainy.activeSelf && !pause.pausebtn.activeSelf);

        // Once resumed, one second of frames lowers the timer by one, to 199.
        pause.resu();
        Host.Frame(1f);
        Assert.Equal(199, FullGameTimer.mygametimer);
        Assert.True(player.GetComponent<Radar>().enabled && player.GetComponent<RCCCarControllerV2>().enabled && pause.comp.activeSelf);

        // Fuel is lowered first so that rest's reset to 1 is visible, and timeScale is back at 1
        // before the reload runs.
        UIFuel.amount = 0.5f;
        pause.pau();
        pause.rest();
        Assert.Equal(1f, UIFuel.amount);
        Assert.Equal(1f, Time.timeScale);
        Host.Frame(0.01f);
        Assert.Equal(1, Application.loadedLevel);
        // The reload destroys the old PauseGame, so Unity's overloaded null check on the stale
        // reference passes.
        Assert.True(pause == null);
        Host.Frame(0.01f);
        Host.Press(KeyCode.Escape);
        Host.Frame(0.01f);
        Assert.True(Application.quitRequested);

        // A fresh lookup is needed because the earlier reference points at a destroyed component,
        // and mainm loads level 0.
        Find("PauseMenu").GetComponent<PauseGame>().mainm();
        Host.Frame(0.01f);
        Assert.Equal(0, Application.loadedLevel);
    }
}
