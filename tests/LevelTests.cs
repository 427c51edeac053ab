/*
 * Drives the level scene: each test calls Open with Level and key-and-value strings such as
 * "LevelNumber 1" (which Pref later reads back), issues command strings through Do, then checks
 * script fields, object activity, saved values and the log. Scripts are reached either through Get
 * or through static members such as GamePoint.game, manage.man and sliderscript.sl. Where a test
 * calls Open a second time, it fetches its script references again with Get before asserting
 * further. Within a test the order of Do calls matters, since each one builds on the state left by
 * the calls before it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the level scene.</summary>
public class LevelTests : Play
{
    /// <summary>
    /// Passes when the two vectors are closer than 0.05, since 0.05 squared is 0.0025; for example,
    /// (1,0,0) against (0.97,0,0.02) gives 0.0009 + 0.0004 = 0.0013, which passes.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).sqrMagnitude < 0.0025f, $"expected {expected}, got {actual}");
    }

    /// <summary>
    /// The chemical attach button follows the trigger's enter and exit. Clicking chemical12 then
    /// hides the sprayer, the button and the tractor itself, and sets GamePoint.game.harvester1.
    /// </summary>
    [Fact]
    public void ImplementsShowTheirButtonAndHookUp()
    {
        Open(Level, "story 1", "LevelNumber 1");
        var tractor = Get<attach>();
        Do("enter attach chemical");
        Assert.True(tractor.attchbtn5.activeSelf);
        Do("exit attach chemical");
        Assert.False(tractor.attchbtn5.activeSelf);
        Do("enter attach chemical");
        var sprayer = GameObject.FindWithTag("chemical");
        Do("click attach.chemical12");
        Assert.False(sprayer.activeSelf);
        Assert.False(tractor.attchbtn5.activeSelf);
        Assert.False(tractor.gameObject.activeSelf);
        Assert.True(GamePoint.game.harvester1);

        // After their attach clicks, no object tagged fork or plough is left. The expected state
        // is extr[0] off, extr[1] on and ploughbool set.
        Do("spawn fork 0 0 0", "click attach.fork", "spawn plough 0 0 0", "click attach.plough12");
        Assert.Null(GameObject.FindWithTag("fork"));
        Assert.Null(GameObject.FindWithTag("plough"));
        Assert.False(tractor.part77.activeSelf);
        Assert.Equal((false, true, true), (tractor.extr[0].activeSelf, tractor.extr[1].activeSelf, tractor.ploughbool));

        // The trally attach swaps prado2 for tractortrally, hides extra[15] and leaves the car
        // engine running; the start click afterwards is expected to turn it off.
        Do("click attach.trallyattach");
        Assert.False(manage.man.prado2.activeSelf);
        Assert.True(manage.man.tractortrally.activeSelf);
        Assert.False(manage.man.extra[15].activeSelf);
        Assert.True(manage.man.rcc.engineRunning);
        Do("click attach.starttrally");
        Assert.False(manage.man.rcc.engineRunning);
    }

    /// <summary>
    /// On level 2, both btn4 and the btn flag follow the Player entering and leaving the trigger.
    /// </summary>
    [Fact]
    public void LevelButtonsShowWhenThePlayerDrivesIn()
    {
        Open(Level, "story 1", "LevelNumber 2");
        var buttons = Get<buttononoff>();
        Do("exit buttononoff Player");
        Assert.False(buttons.btn4.activeSelf);
        Do("enter buttononoff Player");
        Assert.True(buttons.btn4.activeSelf);
        Assert.True(buttons.btn);
        Do("exit buttononoff Player");
        Assert.False(buttons.btn4.activeSelf);
        Assert.False(buttons.btn);

        // On level 4, entering leaves btn2 hidden until GamePoint.harvester1 is set; only then
        // does the same entry show it.
        Open(Level, "story 1", "LevelNumber 4");
        buttons = Get<buttononoff>();
        buttons.btn2.SetActive(false);
        Do("enter buttononoff Player");
        Assert.False(buttons.btn2.activeSelf);
        Do("set GamePoint.harvester1 true", "enter buttononoff Player");
        Assert.True(buttons.btn2.activeSelf);
    }

    /// <summary>
    /// Ten entries followed by four exits give 4 out of 10, so the slider reads 0.4 to three
    /// decimals. The eighth exit still leaves the end canvas off, and the ninth turns it on, so the
    /// win comes with a gap of one left. The win also raises LevelNumber from 1 to 2.
    /// </summary>
    [Fact]
    public void HarvestCountFillsTheBarAndWinsAtTheGap()
    {
        Open(Level, "story 1", "LevelNumber 1");
        for (int i = 0; i < 10; i++) Do("enter count weat");
        for (int i = 0; i < 4; i++) Do("exit count weat");
        Do("wait 0.02");
        Assert.Equal(0.4f, Get<sliderscript>().mainSlider.value, 3);
        for (int i = 0; i < 4; i++) Do("exit count weat");
        Assert.False(GamePoint.game.endCanvas.enabled);
        Do("exit count weat");
        Assert.True(GamePoint.game.endCanvas.enabled);
        Assert.True(sliderscript.sl.sl12);
        Assert.Equal(2, Pref("LevelNumber"));

        // The plough click sets both plough flags and shows extra[11].
        Do("click count.ploughactive");
        Assert.True(count.countman.plou && count.countman.plou1);
        Assert.True(manage.man.extra[11].activeSelf);
    }

    /// <summary>
    /// After two count entries, one seeding entry is not a win but a second one is. The win shows
    /// extra[3], and by 3.1 seconds it has set winorretry to 1 and sl12.
    /// </summary>
    [Fact]
    public void SeedingWinsAndTheBladesCutTheWheat()
    {
        Open(Level, "story 1", "LevelNumber 1");
        Do("enter count weat", "enter count weat", "enter seedin weat");
        Assert.False(seedin.win);
        Do("enter seedin weat");
        Assert.True(seedin.win);
        Assert.True(manage.man.extra[3].activeSelf);
        Do("wait 3.1");
        Assert.Equal(1, Pref("winorretry"));
        Assert.True(sliderscript.sl.sl12);

        // A Player entry alone does not start the cut. Once bladeover is clicked, two entries
        // start the particle and lower the wheat by exactly 2.5, which is compared without
        // tolerance. The particle stops again by 3.1 seconds, and bladestop clears the blade flag
        // and hides extra[0] and extra[1].
        var seed = Get<SEED>();
        float height = seed.wheat.position.y;
        Do("enter SEED Player");
        Assert.False(seed.particle.activeSelf);
        Do("click blademove_script.bladeover", "enter SEED Player", "enter SEED Player");
        Assert.True(seed.particle.activeSelf);
        Assert.Equal(height - 2.5f, seed.wheat.position.y);
        Do("wait 3.1");
        Assert.False(seed.particle.activeSelf);
        Do("click blademove_script.bladestop");
        Assert.False(seed.a.blade);
        Assert.False(manage.man.extra[0].activeSelf || manage.man.extra[1].activeSelf);

        // Opened with no saved values, the hall12 and seedma blade clicks also lead to the cut,
        // and the test expects seed99 set and the hall12 Animator enabled.
        Open(Level);
        seed = Get<SEED>();
        Do("click hall12.bladeover", "click seedma.bladeover", "enter SEED Player");
        Assert.True(seed.particle.activeSelf);
        Assert.True(Get<seedma>().seed99);
        Assert.True(Get<hall12>().GetComponent<Animator>().enabled);
    }

    [Fact]
    public void WaterAndSprayTurnOn()
    {
        Open(Level);
        Assert.False(Get<chemical>().waterfal.activeSelf);
        Assert.False(Get<chemicalmachine1>().chemical.activeSelf);
        // One click on each machine's water button shows its water or spray object and sets its
        // flag.
        Do("click chemical.btnwater", "click chemicalmachine1.btnwater");
        Assert.True(Get<chemical>().waterfal.activeSelf && Get<chemical>().water);
        Assert.True(Get<chemicalmachine1>().chemical.activeSelf && Get<chemicalmachine1>().chemical1);
    }

    [Fact]
    public void AnimalLevelsDropLockAndWin()
    {
        // With LevelNumber 5 and LevelNumber1 14, the level starts with the horse shown and the
        // cow hidden.
        Open(Level, "story 1", "LevelNumber 5", "LevelNumber1 14");
        var cow = Get<cowlvl>();
        Assert.True(Get<cowlvl1>().horse.activeSelf);
        Assert.False(Get<cowlvl1>().cow.activeSelf);
        // The Player entry sets the animator's drop bool and disables the car controller. At 2.05
        // seconds extra[26] and the first arrow child are hidden but winorretry is still 0. At
        // 4.05 seconds the level counts as won: winorretry becomes 1 and LevelNumber goes from 5
        // to 6.
        Do("enter cowlvl Player");
        Assert.True(cow.ani.GetBool("drop"));
        Assert.False(manage.man.rcc.enabled);
        Do("wait 2.05");
        Assert.False(manage.man.extra[26].activeSelf);
        Assert.False(manage.man.Arro.GetChild(0).gameObject.activeSelf);
        Assert.Equal(0, Pref("winorretry"));
        Do("wait 2");
        Assert.Equal((1, 6), (Pref("winorretry"), Pref("LevelNumber")));
    }

    /// <summary>
    /// Counts the instantiated bodies by the "(Clone)" name that Instantiate gives its copies.
    /// </summary>
    static int Beans() => Engine.Objects.Count(o => o.name == "rocketPrefab(Clone)");

    /// <summary>
    /// After 3.05 seconds there are three bodies, one per second, and the last one sits at the
    /// barrel end set just before. On level 8, 4.05 seconds give two, one every two seconds.
    /// Positions are compared in their printed form, which rounds to one decimal as the Gizmo lines
    /// below show.
    /// </summary>
    [Fact]
    public void BeanSpawnerMakesABodyEachSecondAndEachTwoOnLevelEight()
    {
        Open(Level);
        Get<beaninstatntiat>().barrelEnd.position = new Vector3(1, 2, 3);
        Do("wait 3.05");
        Assert.Equal(3, Beans());
        Assert.Equal(new Vector3(1, 2, 3).ToString(), Engine.Objects.Last(o => o.name == "rocketPrefab(Clone)").transform.position.ToString());
        Open(Level, "LevelNumber 8");
        Do("wait 4.05");
        Assert.Equal(2, Beans());
    }

    [Fact]
    public void PickupsVanishAndTheFireZoneIsTracked()
    {
        Open(Level);
        // An entry by cube1 leaves the pickup in place; only a Player entry hides it. The fire
        // flag follows entering and leaving the Fire zone.
        Do("enter boxoff cube1");
        Assert.True(Get<boxoff>().gameObject.activeSelf);
        Do("enter boxoff Player");
        Assert.False(Get<boxoff>().gameObject.activeSelf);
        Do("enter backbool Fire");
        Assert.True(backbool.sk.back);
        Do("exit backbool Fire");
        Assert.False(backbool.sk.back);
    }

    [Fact]
    public void WinShowsTheEndingScreenAndNextUnlocksTheNextLevel()
    {
        // With story 2 and LevelNumber1 3, the try button shows before the win. The win swaps try
        // and failed for next and complete, opens the end canvas and raises LevelNumber1 to 4.
        Open(Level, "story 2", "LevelNumber1 3");
        var end = EndingScreen.en;
        Assert.True(end.tryBtn.activeSelf);
        Do("click GamePoint.EndCanWin");
        Assert.Equal((false, true, false, true), (end.tryBtn.activeSelf, end.nextBtn.activeSelf, end.imageFailed.activeSelf, end.imageComplete.activeSelf));
        Assert.True(GamePoint.game.endCanvas.enabled);
        Assert.Equal(4, Pref("LevelNumber1"));
        // Next leads to the play screen: the log ends with its name, its level canvas is on, and
        // with LevelNumber1 at 4 the first three level buttons are interactable while the fourth
        // is not.
        Do("click PauseSetting.NextButton", "wait 0.02", "scene");
        Assert.EndsWith("playscreen\n", Log());
        Assert.True(Get<PlayScreen>().LevelCanvas.enabled);
        Assert.Equal(new[] { true, true, true, false }, Get<Levels>().btn2.Take(4).Select(b => b.GetComponent<UnityEngine.UI.Button>().interactable));
    }

    [Fact]
    public void PauseMenuPausesResumesRestartsAndLeaves()
    {
        Open(Level);
        // Without a saved volume the listener starts at full volume and unpaused; the second Open
        // seeds volume112 at 0.5.
        Assert.Equal((1f, false), (AudioListener.volume, AudioListener.pause));
        Open(Level, "volume112 0.5");
        var pause = Get<PauseSetting>();
        Do("click PauseSetting.pause");
        Assert.True(pause.pauseCanvas.enabled);
        Assert.True(AudioListener.pause);
        // While paused, a one-second wait must move Time.time by less than 0.001.
        float time = Time.time;
        Do("wait 1");
        Assert.True(Time.time - time < 0.001f);
        // The stick is disabled beforehand so that the assertion shows Resume enables it again,
        // along with restoring a timeScale of 1 and unpausing the audio.
        Do("set manage.stick.enabled false", "set PauseSetting.third true", "click PauseSetting.Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.pauseCanvas.enabled);
        Assert.False(AudioListener.pause);
        Assert.True(manage.man.stick.enabled);
        Do("set PauseSetting.QuitCanvas.enabled true", "click PauseSetting.NoBtn");
        Assert.False(pause.QuitCanvas.enabled);

        // Restart shows the loading object, and after the next short wait Get returns a new
        // PauseSetting on the same level; MainMenu then loads Menu.
        Do("click PauseSetting.Restart");
        Assert.True(manage.man.loading.activeSelf);
        Do("wait 0.02");
        Assert.NotSame(pause, Get<PauseSetting>());
        Assert.Equal(Level, Application.loadedLevel);
        Do("click PauseSetting.MainMenu", "wait 0.02");
        Assert.Equal(Menu, Application.loadedLevel);
    }

    [Fact]
    public void MissionTextTypesEachStatementThenClearsIt()
    {
        Open(Level);
        var text = Get<AnimatedText1>();
        var seen = new List<string>();
        // Records each new value of the text over 700 frames. Text.text defaults to null, so null
        // counts as "", and the first frame with an empty text is recorded as "".
        for (int i = 0; i < 700; i++)
        {
            Engine.Frame();
            if (seen.LastOrDefault() != (text.TextArea.text ?? "")) seen.Add(text.TextArea.text ?? "");
        }
        // The expected sequence is every prefix of each statement, from empty to whole, then a
        // final "". For example, statements "Hi" and "Go" give "", "H", "Hi", "", "G", "Go", "".
        var typed = text.MissionStateMent.SelectMany(s => Enumerable.Range(0, s.Length + 1).Select(n => s.Substring(0, n)));
        Assert.Equal(typed.Append(""), seen);
        // Besides the typed sequence, the log must contain the wait message and no exception. Both
        // sounds must be playing, this1 hidden and stringIndex at 2.
        var log = Log();
        Assert.Contains("waitttt", log);
        Assert.DoesNotContain("Exception", log);
        Assert.True(text.aud[0].isPlaying && text.aud[1].isPlaying);
        Assert.False(text.this1.activeSelf);
        Assert.Equal(2, text.stringIndex);
    }

    [Fact]
    public void SeatbeltThenStartShowTheDrivingButtons()
    {
        Open(Level);
        var controls = Get<controls12>();
        // The seatbelt click shows the belt prompt, sets call and plays the buzzer. Fastening the
        // belt hides the prompt and shows start, and start hides itself, stops the buzzer and
        // shows the driving buttons.
        Do("click controls12.seatfunction");
        Assert.True(controls.seatbelt.activeSelf && controls.call && controls.buz.isPlaying);
        Do("click controls12.seatfun");
        Assert.True(controls.seat);
        Assert.False(controls.seatbelt.activeSelf);
        Assert.True(controls.startbtn.activeSelf);
        Do("click controls12.startfu");
        Assert.False(controls.startbtn.activeSelf || controls.buz.isPlaying);
        Assert.True(controls.rccbtns.activeSelf);
    }

    [Fact]
    public void CameraSwitchesBetweenFollowAndOrbit()
    {
        Open(Level);
        var cameras = Get<camerasc>();
        var follow = cameras.orgcam.GetComponent<RCC_Camera>();
        var orbit = cameras.orgcam.GetComponent<RCC_CameraOrbit>();
        // Each camera click swaps which of the two camera behaviours is enabled and flips
        // camOrbit. With story 2 and LevelNumber1 2, the level opens already in orbit.
        Do("click camerasc.cam");
        Assert.Equal((false, true, true), (follow.enabled, orbit.enabled, cameras.camOrbit));
        Do("click camerasc.cam");
        Assert.Equal((true, false, false), (follow.enabled, orbit.enabled, cameras.camOrbit));
        Open(Level, "story 2", "LevelNumber1 2");
        cameras = Get<camerasc>();
        Assert.True(cameras.camOrbit);
        Assert.False(cameras.orgcam.GetComponent<RCC_Camera>().enabled);
    }

    [Fact]
    public void RewardedVideoShowsCompletedAndAddsTheReward()
    {
        Open(Level, "score 100");
        var video = Get<UnityAdsRewardedButton>();
        // The ad stub reports Finished inside Show, so the message is set right after the click.
        // The score goes from 100 to 600, a reward of 500, and is still 600 two seconds later, so
        // the reward is not added twice.
        Do("click UnityAdsRewardedButton.checkcall");
        Assert.True(video.UnityVideoMsg.enabled);
        Assert.Equal("Video completed.", video.UnityVideoMsg.text);
        Do("wait 0.02");
        Assert.Equal(600, Pref("score"));
        Do("wait 2");
        Assert.False(video.UnityVideoMsg.enabled);
        Assert.Equal(600, Pref("score"));
        Do("click UnityAdsRewardedButton.Adback");
        Assert.False(video.AdPan.activeSelf);
    }

    [Fact]
    public void NitroBoostsAndThePlayerHitFreesTheBody()
    {
        Open(Level);
        // Boost shows its panel and sets the body's velocity to (0, 0, 50); the panel is gone
        // after 5.05 seconds.
        Do("click management.Boost");
        Assert.True(Get<management>().BoostShow.activeSelf);
        Assert.Equal(new Vector3(0, 0, 50).ToString(), Get<management>().GetComponent<Rigidbody>().velocity.ToString());
        Do("wait 5.05");
        Assert.False(Get<management>().BoostShow.activeSelf);

        // The off and on clicks switch emission on the particle system of the object tagged nos.
        Do("spawn nos 0 0 0", "click nosPlayScreen.Offfunc");
        var nos = GameObject.FindWithTag("nos").GetComponent<ParticleSystem>();
        Assert.False(nos.enableEmission);
        Do("click nosPlayScreen.Onfunc");
        Assert.True(nos.enableEmission);

        Do("spawn Player 0 0 0");
        var body = GameObject.FindWithTag("Player").GetComponent<Rigidbody>();
        // A hit from cube1 keeps the body frozen; a Player hit sets its constraints to None and
        // the slider to 0.01.
        body.constraints = RigidbodyConstraints.FreezeAll;
        Do("hit NosOff cube1");
        Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
        Do("hit NosOff Player");
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        Assert.Equal(0.01f, Get<NosOff>().sld.value);
    }

    [Fact]
    public void TimerBarFillsWhileTimBoolIsSet()
    {
        Open(Level);
        var bar = Get<sliderscript1>().mainSlider;
        // The bar rises 0.2 per second. After six seconds that would make 1.2, but the Slider stub
        // clamps it to 1. Clearing TimBool puts it back to 0.
        Do("set GamePoint.TimBool true", "wait 1");
        Assert.Equal(0.2f, bar.value, 2);
        Do("wait 5");
        Assert.Equal(1, bar.value);
        Do("set GamePoint.TimBool false", "wait 0.02");
        Assert.Equal(0, bar.value);
    }

    [Fact]
    public void GuidanceFacesTheNearestTargetBlinksAndDrawsThePath()
    {
        Open(Level, "LevelNumber 2");
        var pointer = Get<aim>().transform;
        // The expected facings follow the nearest target: +x for the one 10 away rather than the
        // one 30 away, then -z once a target 5 away appears.
        Do("wait 0.02");
        Assert.False(Get<aim>().CubeArrow.activeSelf);
        Do("spawn aim 10 0 0 aim", "spawn aim 0 0 -30 aim", "wait 2");
        Near(new Vector3(1, 0, 0), pointer.forward);
        Do("spawn aim1 0 0 -5 aim", "spawn RIDE -5 0 0 aim2", "wait 0.02");
        Near(new Vector3(0, 0, -1), pointer.forward);
        Near(new Vector3(-1, 0, 0), Get<aim2>().transform.forward);

        var arrows = Get<arrownew>();
        // One second later the pattern has rotated by one place, so a lit a becomes a lit b, and c
        // wraps back to a. Exactly one of the three is lit.
        Do("wait 1");
        var first = new[] { arrows.a, arrows.b, arrows.c }.Select(a => a.activeSelf).ToArray();
        Do("wait 1");
        Assert.Equal(first.Skip(2).Concat(first.Take(2)), new[] { arrows.a, arrows.b, arrows.c }.Select(a => a.activeSelf));
        Assert.Single(first, true);

        var blink = Get<onoff_script>().GetComponent<Renderer>();
        bool shown = blink.enabled;
        Do("wait 0.5");
        Assert.NotEqual(shown, blink.enabled);

        // The log up to here is read and dropped, because the exact match below expects only the
        // gizmo lines.
        Log();
        Do("spawn way 0 0 0 PathShow", "spawn way 0 0 5 PathShow", "spawn way 5 0 5 PathShow", "gizmos");
        // Three waypoints give two lines, each joining consecutive points, with no line from the
        // last back to the first.
        Assert.Equal("Gizmo line (0.0, 0.0, 0.0) to (0.0, 0.0, 5.0)\nGizmo line (0.0, 0.0, 5.0) to (5.0, 0.0, 5.0)\n", Log());
    }

    [Fact]
    public void AnimalsWalkForwardAndTurnOnAHit()
    {
        Open(Level);
        var animal = Get<animalmov>().Y.transform;
        // At speed 2 the animal reaches z 2 in one second. A terrian1 hit does not turn it, so
        // half a second more takes it to z 3. A cube hit reverses it, and one second at speed 2
        // brings it back to z 1.
        Do("set animalmov.speed 2", "wait 1");
        Near(new Vector3(0, 0, 2), animal.position);
        Do("hit animalmov terrian1", "wait 0.5");
        Near(new Vector3(0, 0, 3), animal.position);
        Do("hit animalmov cube", "wait 1");
        Near(new Vector3(0, 0, 1), animal.position);

        // With speed 0 and k at 1, the animalmov1 hits move it one unit per second: back to z 0
        // after cube, then forward to z 1 after cube1.
        Do("set animalmov.speed 0", "set animalmov1.k 1", "hit animalmov1 cube", "wait 1");
        Near(new Vector3(0, 0, 0), animal.position);
        Do("hit animalmov1 cube1", "wait 1");
        Near(new Vector3(0, 0, 1), animal.position);
    }

    [Fact]
    public void RaceSetupPlacesTheSavedCarAndTrimsRivals()
    {
        // With BusNumber 2, TrackNumber 1 and LevelNumber 10, only Jafreerson is active and placed
        // at (540, 0.2, 545). The camera's R1 bool is set, WayPoint2 is hidden and only the
        // Lassiter AI is active.
        Open(Level, "BusNumber 2", "TrackNumber 1", "LevelNumber 10");
        var race = Get<CarGet>();
        Assert.Equal(new[] { true, false, false, false, false },
            new[] { race.Jafreerson, race.Smithcoupe, race.Shubert, race.Mercedes, race.Lassiter }.Select(c => c.activeSelf));
        Assert.Equal(new Vector3(540f, 0.2f, 545f).ToString(), race.Jafreerson.transform.position.ToString());
        Assert.True(race.RccCamera.GetComponent<Animator>().GetBool("R1"));
        Assert.False(race.WayPoint2.activeSelf);
        Assert.Equal(new[] { false, false, false, false, true },
            new[] { race.JafreersonAI, race.SmithcoupeAI, race.ShubertAI, race.MercedesAI, race.LassiterAI }.Select(c => c.activeSelf));
        // The start lines are still shown at 24.9 seconds and all are gone by 25.1.
        Do("wait 24.9");
        Assert.True(race.StartLine1.activeSelf);
        Do("wait 0.2");
        Assert.False(race.StartLine1.activeSelf || race.StartLine2.activeSelf || race.StartLine3.activeSelf);

        // On level 4 the knockout object is shown and all three end lines are hidden.
        Open(Level, "LevelNumber 4");
        race = Get<CarGet>();
        Assert.True(race.knockout.activeSelf);
        Assert.False(race.EndLine1.activeSelf || race.EndLine2.activeSelf || race.EndLine3.activeSelf);
    }

    [Fact]
    public void KnockoutGateDropsTheLastCarAndShowsThePlayersResult()
    {
        Open(Level, "PlayerPos 3");
        var gate = Get<CheckKnock>();
        // The first three vehicle entries leave all three vehicles in place. The fourth removes
        // one, leaving two, and sets the knockout text.
        Do("spawn Vehicle 0 0 0 CheckKnock", "spawn Vehicle 0 0 0 CheckKnock", "spawn Vehicle 0 0 0 CheckKnock", "wait 0.02");
        for (int i = 0; i < 3; i++) Do("enter CheckKnock Vehicle");
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Vehicle").Length);
        Do("enter CheckKnock Vehicle", "wait 0.02");
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Vehicle").Length);
        Assert.Equal("4 One ", gate.knock.text);

        // Only the third Player entry shows the result, and its text gives the seeded PlayerPos of
        // 3. After 3.05 seconds the menu is loaded and winning is 1.
        Do("enter CheckKnock Player", "enter CheckKnock Player");
        Assert.False(gate.WinorFail.activeSelf);
        Do("enter CheckKnock Player");
        Assert.True(gate.WinorFail.activeSelf);
        Assert.Equal("3  Position", gate.WFText.text);
        Do("wait 3.05");
        Assert.Equal((Menu, 1), (Application.loadedLevel, Pref("winning")));
    }
}
