/*
 * Drives the menu scene through Play's helpers, one test per job. Each test opens the scene on a
 * fresh save with chosen prefs, sends click, wait, set and pref commands, then asserts on
 * canvases, active objects, PlayerPrefs keys, the AudioListener volume and the captured log. After
 * a Reload the tests call Get again rather than reuse earlier references. The tests rely on Open
 * resetting prefs, time scale, PauseSetting.levelbool and network reachability, and on tests
 * running one at a time because that state is static.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the menu scene.</summary>
public class MenuTests : Play
{
    [Fact]
    public void MenuOpensAtFullVolumeOnTheStartCanvasWithLevelsLocked()
    {
        // The volume is lowered first so that the assertion below shows the menu itself sets it
        // back to 1 on open, even though SoundOnOff 1 still shows the sound-off icon.
        AudioListener.volume = 0.3f;
        // Each pref string is a key and value applied through the pref command before the scene
        // loads; even with story and lockNumb set, the asserts below expect every btn2 button
        // disabled, every loc2 lock shown and every levelsLocked object hidden.
        Open(Menu, "SoundOnOff 1", "story 1", "lockNumb 3");
        var menu = Get<PlayScreen>();
        Assert.Equal(1, AudioListener.volume);
        Assert.True(menu.soundoff.activeSelf);
        Assert.False(menu.soundon.activeSelf);
        Assert.True(menu.StartCanvas.enabled);
        Assert.False(menu.LevelCanvas.enabled);
        Assert.All(Get<Levels>().btn2, b => Assert.False(b.GetComponent<Button>().interactable));
        Assert.All(Get<Levels>().loc2, l => Assert.True(l.activeSelf));
        Assert.All(Get<Levels>().levelsLocked, l => Assert.False(l.activeSelf));

        // Setting levelbool before Reload makes the menu open straight on the level canvas, and
        // the menu clears the flag again, so the next menu load starts on the start canvas.
        PauseSetting.levelbool = true;
        Reload();
        Assert.True(Get<PlayScreen>().LevelCanvas.enabled);
        Assert.False(PauseSetting.levelbool);
    }

    [Fact]
    public void SoundToggleMutesAndUnmutesWithItsKeysPaired()
    {
        Open(Menu);
        var menu = Get<PlayScreen>();
        // One click mutes: SoundOnOff becomes 1 and both the saved volume112 and the live volume
        // drop to 0; the second click reverses all three, so the keys always change together.
        Do("click PlayScreen.soud");
        Assert.Equal((1, 0f, 0f), (Pref("SoundOnOff"), PlayerPrefs.GetFloat("volume112"), AudioListener.volume));
        Assert.True(menu.soundoff.activeSelf);
        Do("click PlayScreen.soud");
        Assert.Equal((0, 1f, 1f), (Pref("SoundOnOff"), PlayerPrefs.GetFloat("volume112"), AudioListener.volume));
        Assert.True(menu.soundon.activeSelf);
        Assert.False(menu.soundoff.activeSelf);
    }

    [Fact]
    public void QuitAsksThenSendsTheQuitAnalyticsAndAddsThePlayTime()
    {
        // With story 2 and LevelNumber1 3 the expected event name is Quit_Level_Story1_3;
        // user_time 120.5 is the play time saved before this session.
        Open(Menu, "story 2", "LevelNumber1 3", "user_time 120.5");
        var menu = Get<PlayScreen>();
        Do("click PlayScreen.quite");
        Assert.True(menu.QuitCanvas.enabled);
        Assert.False(menu.StartCanvas.enabled);
        Do("click PlayScreen.NoBtn");
        Assert.False(menu.QuitCanvas.enabled);
        Assert.True(menu.StartCanvas.enabled);
        // The one-second wait lets Time.time grow, so the saved user_time must equal 120.5 plus
        // the elapsed time, checked to two decimals.
        Do("wait 1", "click PlayScreen.YesBtn");
        Assert.True(Engine.quitting);
        Assert.Equal(120.5f + Time.time, PlayerPrefs.GetFloat("user_time"), 2);
        Assert.Contains("Analytics Quit_Level_Story1_3: Quit =1", Log());
    }

    [Fact]
    public void LinksOpenOnlyWhileANetworkIsReachable()
    {
        Open(Menu);
        // All three link buttons open a URL while the network is reachable.
        Do("click PlayScreen.Rate", "click PlayScreen.MoreGames", "click PlayScreen.privacy");
        var online = Log();
        Assert.Contains("Open https://play.google.com/store/apps/details?id=com.example.tractor.farming", online);
        Assert.Contains("Open https://privacy.example/privacy-policy/", online);
        // Splitting on "Open " gives one more piece than there are matches, so a result of 3 means
        // exactly three opens.
        Assert.Equal(3, online.Split("Open ").Length - 1);
        // With no network the same clicks log nothing; the earlier text is gone because Log clears
        // it when read.
        Do("set Application.internetReachability NotReachable");
        Do("click PlayScreen.Rate", "click PlayScreen.MoreGames", "click PlayScreen.privacy");
        Assert.DoesNotContain("Open ", Log());
    }

    [Fact]
    public void SettingsPanelsOpenAndClose()
    {
        Open(Menu);
        var menu = Get<PlayScreen>();
        var bus = Get<Bus_Selection>();
        // Back hides the settings panel and seting shows it again; settingfun also raises the up
        // animator flag and sets Menu Banner Allowed to 1.
        Do("click PlayScreen.setingback");
        Assert.False(menu.SettingPanel.activeSelf);
        Do("click PlayScreen.seting");
        Assert.True(menu.SettingPanel.activeSelf);
        Do("click Bus_Selection.settingfun");
        Assert.True(bus.ani.GetBool("up"));
        Assert.Equal(1, Pref("Menu Banner Allowed"));
        Do("click Bus_Selection.settingoff");
        Assert.False(bus.ani.GetBool("up"));
        Assert.True(bus.settings.activeSelf);
        Do("click Bus_Selection.anifalse");
        Assert.False(bus.ani2.GetBool("main"));
        Do("click Bus_Selection.anitrue");
        Assert.True(bus.ani2.GetBool("main"));
    }

    [Fact]
    public void FirstLaunchGivesCoinsAndTheRewardPopupAndLabelsFollowTheScore()
    {
        Open(Menu);
        var bus = Get<Bus_Selection>();
        // On a fresh save the menu grants 20000 coins and shows the reward popup over the black
        // background; every ak label mirrors the score.
        Assert.Equal(20000, Pref("score"));
        Assert.True(bus.reward.activeSelf);
        Assert.True(bus.blackBGAnimator.GetBool("Show Black BG"));
        Assert.All(bus.ak, t => Assert.Equal("20000", t.text));
        // The pref is changed to 7 first, and only the scoreset click rewrites every ak label to
        // match it.
        Do("pref score 7", "click Bus_Selection.scoreset");
        Assert.All(bus.ak, t => Assert.Equal("7", t.text));
        Do("click Bus_Selection.cross");
        Assert.False(bus.reward.activeSelf);
        Assert.Equal(1, Pref("Menu Banner Allowed"));
        // After Reload the popup stays hidden and the score stays 7, so the first-launch grant is
        // not repeated on the same save.
        Reload();
        Assert.False(Get<Bus_Selection>().reward.activeSelf);
        Assert.Equal(7, Pref("score"));
    }

    [Fact]
    public void CarouselBuysAndSelectsTractors()
    {
        Open(Menu);
        var bus = Get<Bus_Selection>();
        Do("click Bus_Selection.BusSelect");
        Assert.True(bus.tractor_selection.enabled);
        Assert.False(bus.playscreen.enabled);
        // Right moves the carousel from tract[0] to tract[1]. Only the shown tractor is active, an
        // unbought one shows buy1 instead of select, and left becomes usable.
        Do("click Bus_Selection.right");
        Assert.Equal(new[] { false, true, false }, bus.tract.Take(3).Select(t => t.activeSelf));
        Assert.True(bus.buy1.activeSelf);
        Assert.False(bus.selectbtn.activeSelf);
        Assert.True(bus.leftbtn.interactable);

        // With 20000 coins the buy fails, sets the Not Enough Coins flag and leaves the score
        // unchanged. At 30000 it succeeds with 5000 left, so this tractor costs 25000, and
        // buytractor1 is recorded as 1.
        Do("click Bus_Selection.buytractor1");
        Assert.True(bus.notEnoughCoins.GetBool("Not Enough Coins"));
        Assert.Equal(20000, Pref("score"));
        Do("pref score 30000", "click Bus_Selection.buytractor1");
        Assert.Equal((5000, 1), (Pref("score"), Pref("buytractor1")));
        Assert.True(bus.selectbtn.activeSelf);
        Assert.False(bus.buy1.activeSelf);

        // A second right reaches tract[2], the last one, so rightbtn turns off. Buying from 40000
        // leaves 0, so this tractor costs 40000, and tractorselection stores index 2 in tractor
        // and opens the story canvas.
        Do("click Bus_Selection.right");
        Assert.True(bus.tract[2].activeSelf);
        Assert.True(bus.buy2.activeSelf);
        Assert.False(bus.rightbtn.interactable);
        Do("pref score 40000", "click Bus_Selection.buytractor2", "click Bus_Selection.tractorselection");
        Assert.Equal((0, 1, 2), (Pref("score"), Pref("buytractor2"), Pref("tractor")));
        Assert.True(bus.storycanvas.enabled);

        // Two lefts return to tract[0], which shows select without a purchase and disables left at
        // the start of the carousel.
        Do("click Bus_Selection.left", "click Bus_Selection.left");
        Assert.True(bus.tract[0].activeSelf);
        Assert.True(bus.selectbtn.activeSelf);
        Assert.False(bus.leftbtn.interactable);
    }

    [Fact]
    public void StoryChoiceLaysOutTheStoryAndUnlocksItsLevels()
    {
        // GoldAmount is stored as the string 1200, and the same text is expected in levels.player.
        Open(Menu, "lockNumb 3", "GoldAmount \"1200\"");
        var bus = Get<Bus_Selection>();
        var levels = Get<Levels>();
        // story1 saves story 1 and, with lockNumb 3, enables only the first two level buttons, one
        // fewer than the lock value.
        Do("click Bus_Selection.story1");
        Assert.Equal(1, Pref("story"));
        Assert.True(bus.LevelCanvas.enabled);
        Assert.False(bus.storycanvas.enabled);
        Assert.All(bus.lvloff, l => Assert.False(l.activeSelf));
        Assert.Equal(new[] { true, true, false }, levels.btn2.Take(3).Select(b => b.GetComponent<Button>().interactable));

        // After these clicks lockNumb2 equals the LevelNumber2 value 4, the third button opens,
        // lvloff and stor1Items show, and the current button gets newSprite.
        Do("pref LevelNumber2 4", "click Bus_Selection.story3", "click Levels.expectioncae");
        Assert.Equal(4, Pref("lockNumb2"));
        Assert.True(levels.btn2[2].GetComponent<Button>().interactable);
        Assert.All(bus.lvloff, l => Assert.True(l.activeSelf));
        Assert.All(bus.stor1Items, l => Assert.True(l.activeSelf));
        Assert.Same(levels.newSprite, levels.currentButton.image.sprite);
        Assert.Equal("1200", levels.player.text);

        // Reloading with story 2 saved hides Selectbutton and stor1Items but shows lvloff, so on
        // load the layout follows the saved story.
        Do("pref story 2");
        Reload();
        bus = Get<Bus_Selection>();
        Assert.False(bus.Selectbutton.activeSelf);
        Assert.All(bus.stor1Items, l => Assert.False(l.activeSelf));
        Assert.All(bus.lvloff, l => Assert.True(l.activeSelf));
    }

    [Fact]
    public void LevelChoiceOpensTheStoreForAGatedLevelAndLoadsAnOpenOne()
    {
        // In story 2, level 3 opens the store instead of loading. It still saves LevelNumber1 3
        // and Story Index 2 and logs the start event, while LevelNumber and LevelNumber2 are
        // expected to be 1.
        Open(Menu, "story 2");
        var levels = Get<Levels>();
        Do("click Levels.Level3");
        Assert.True(levels.store.enabled);
        Assert.False(levels.level.enabled);
        Assert.Equal((3, 1, 1, 2), (Pref("LevelNumber1"), Pref("LevelNumber"), Pref("LevelNumber2"), Pref("Story Index")));
        Assert.Contains("Analytics Story2Start: level=3", Log());
        // Even from the store, a load of playscreen is logged after 3.5 seconds.
        Do("wait 3.5", "scene");
        Assert.Contains("playscreen", Log());

        // An open level shows the loading canvas. Playscreen is logged by 2.9 seconds and the test
        // scene by 3.1 seconds, so the second load falls between the two.
        Do("click Levels.Level2", "wait 2.9", "scene");
        Assert.True(levels.loading.enabled);
        Assert.Contains("playscreen", Log());
        Do("wait 0.2", "scene");
        Assert.Contains("test", Log());
    }

    [Fact]
    public void AddOnPurchaseTakesThePriceCountsDownAndOpensTheLevel()
    {
        // Level1 in story 1 is gated, so the store opens. Paying with bnoff buys it, and the
        // expected 5000 left from 20000 means this add-on costs 15000; atch2 becomes 1.
        Open(Menu, "story 1");
        var levels = Get<Levels>();
        var pay = Get<btnoffscmain>();
        Do("click Levels.Level1", "click Levels.storepurchase");
        Assert.True(levels.storcanvas.enabled);
        Do("click Levels.pay", "click btnoffscmain.bnoff");
        Assert.Equal((5000, 1), (Pref("score"), Pref("atch2")));
        Assert.False(pay.myButton.interactable);
        Assert.True(pay.coins.activeSelf);
        // The coin labels count down over about two seconds. After one second ak[4] still reads
        // between 19800 and 19950, and by 2.1 seconds every label reads 5000 and the coins view
        // gives way to play.
        Do("wait 1");
        var shown = int.Parse(Get<Bus_Selection>().ak[4].text);
        Assert.InRange(shown, 19800, 19950);
        Do("wait 1.1");
        Assert.All(Get<Bus_Selection>().ak, t => Assert.Equal("5000", t.text));
        Assert.False(pay.coins.activeSelf);
        Assert.True(pay.play.activeSelf);

        Do("click Levels.storeback", "click Levels.levelback");
        Assert.False(levels.storcanvas.enabled);
        Assert.False(levels.store.enabled);
        Assert.True(levels.level.enabled);
        // With atch2 now 1, Level1 loads instead of opening the store, and the log ends with the
        // test scene load.
        Do("click Levels.Level1", "wait 3.1", "scene");
        Assert.EndsWith("test\n", Log());
    }

    [Fact]
    public void MenuNavigationSwitchesCanvasesAndExtraOneLoadsTheLevel()
    {
        Open(Menu);
        var menu = Get<PlayScreen>();
        var bus = Get<Bus_Selection>();
        // Each navigation button swaps which canvas is enabled, and the asserts check both sides
        // of each swap.
        Do("click PlayScreen.play");
        Assert.False(menu.StartCanvas.enabled);
        Do("click PlayScreen.TruckbackBtn");
        Assert.True(menu.StartCanvas.enabled);
        Do("click Bus_Selection.economyadd");
        Assert.True(bus.store.enabled);
        Assert.False(bus.playscreen.enabled);
        Do("click Bus_Selection.back2mainfromstore");
        Assert.False(bus.store.enabled);
        Assert.True(bus.playscreen.enabled);
        Do("click Bus_Selection.back2tractorselection");
        Assert.True(bus.tractor_selection.enabled);
        Do("click Bus_Selection.back2MAIN");
        Assert.False(bus.tractor_selection.enabled);
        Assert.True(bus.playscreen.enabled);
        Do("click Bus_Selection.story1", "click Bus_Selection.back");
        Assert.False(bus.LevelCanvas.enabled);
        Assert.True(bus.storycanvas.enabled);
        // LevelCanvas is enabled by hand so that levelbackBtn has something to close.
        Do("set PlayScreen.LevelCanvas.enabled true", "click PlayScreen.levelbackBtn");
        Assert.False(menu.LevelCanvas.enabled);

        // Activating extra[1] starts a level load: the loading canvas shows within 0.1 seconds,
        // and the level scene loads about two seconds later.
        Do("set Levels.extra[1] true", "wait 0.1");
        Assert.True(Get<Levels>().loading.enabled);
        Do("wait 2", "scene");
        Assert.EndsWith("test\n", Log());
    }

    [Fact]
    public void VolumeSliderAppliesAndSavesTheVolume()
    {
        // On a fresh save the slider and volume both start at 1. The second Open clears the save
        // again, so volume112 0.7 is the only saved value and both read it.
        Open(Menu);
        Assert.Equal((1f, 1f), (Get<souncon>().graphic_slider.value, AudioListener.volume));
        Open(Menu, "volume112 0.7");
        var sound = Get<souncon>();
        Assert.Equal(0.7f, sound.graphic_slider.value);
        Assert.Equal(0.7f, AudioListener.volume);
        // The slider value is applied only when souncon1 is clicked, which writes both the live
        // volume and volume112.
        Do("set souncon.graphic_slider.value 0.4", "click souncon.souncon1");
        Assert.Equal(0.4f, AudioListener.volume);
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("volume112"));
    }

    [Fact]
    public void SteeringModeCyclesWheelButtonsTilt()
    {
        // control starts at 1 with wheel steering. Each sterring click steps it from 1 to 2 to 0
        // and back to 1, and the RCC flags follow: 2 means buttons with neither flag set, 0 means
        // tilt. The tilt and buttons clicks set a mode directly.
        Open(Menu);
        var rcc = RCC_Settings.Instance;
        Assert.Equal((1, true, false), (Pref("control"), rcc.useSteeringWheelForSteering, rcc.useAccelerometerForSteering));
        Do("click controls12.sterring");
        Assert.Equal((2, false, false), (Pref("control"), rcc.useSteeringWheelForSteering, rcc.useAccelerometerForSteering));
        Do("click controls12.sterring");
        Assert.Equal((0, false, true), (Pref("control"), rcc.useSteeringWheelForSteering, rcc.useAccelerometerForSteering));
        Do("click controls12.sterring");
        Assert.Equal((1, true, false), (Pref("control"), rcc.useSteeringWheelForSteering, rcc.useAccelerometerForSteering));
        Do("click controls12.tilt");
        Assert.True(rcc.useAccelerometerForSteering);
        Do("click controls12.buttons");
        Assert.False(rcc.useAccelerometerForSteering || rcc.useSteeringWheelForSteering);
    }

    [Fact]
    public void SharePictureSavesAPngOfTheScreen()
    {
        Open(Menu);
        var promos = Get<ShareImage>().promos;
        var path = Application.persistentDataPath + "/Renlano/GamePromo.png";
        // The old file is removed so that the checks below see only the new capture. Right after
        // the click promos is shown and no file exists yet, so the save happens on a later frame.
        if (File.Exists(path)) File.Delete(path);
        Do("click ShareImage.takeScreenShotAndShare");
        Assert.True(promos.activeSelf);
        Assert.False(File.Exists(path));
        Do("wait 0.02");
        var png = File.ReadAllBytes(path);
        // Checks the file's leading bytes against a fixed header.
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
        // The PNG header stores width and height as four-byte big-endian numbers; only the low two
        // bytes of each are read here, so this check holds for sizes below 65536.
        Assert.Equal((Screen.width, Screen.height), (png[18] << 8 | png[19], png[22] << 8 | png[23]));
        Assert.False(promos.activeSelf);
        Assert.Contains(path, Log());
    }

    [Fact]
    public void FadeHidesItsCanvasOnceBackInNewState()
    {
        Open(Menu);
        var fade = Get<black>();
        Assert.False(fade.can.activeSelf);
        // With its animator off, black leaves can active across a frame; once the animator is
        // enabled again, can is hidden within the next frame.
        fade.GetComponent<Animator>().enabled = false;
        fade.can.SetActive(true);
        Do("wait 0.02");
        Assert.True(fade.can.activeSelf);
        fade.GetComponent<Animator>().enabled = true;
        Do("wait 0.02");
        Assert.False(fade.can.activeSelf);
    }
}
