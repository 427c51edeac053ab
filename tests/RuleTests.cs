/*
 * Checks the rules behind the menu and level jobs, running many cases inside each test: which
 * levels each story gates behind its add-on key, the price of each add-on, how a lock key unlocks
 * level buttons, how many crops a level needs to win, and how win and restart step the LevelNumber
 * keys. StoreOpens and ExitsToWin turn a click or trigger sequence into one value, so the cases
 * can be compared as arrays. Several tests call Open again partway through to start over on a
 * fresh save.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on, related cases grouped.</summary>
public class RuleTests : Play
{
    /// <summary>Chooses the level and tells whether the store opened (else the load began).</summary>
    static bool StoreOpens(int level)
    {
        var levels = Get<Levels>();
        // Both canvases are cleared first so that exactly one turning on shows what the click did;
        // the NotEqual check fails if neither or both were enabled.
        levels.store.enabled = levels.loading.enabled = false;
        Do($"click Levels.Level{level}");
        Assert.NotEqual(levels.store.enabled, levels.loading.enabled);
        return levels.store.enabled;
    }

    [Fact]
    public void EachStoryGatesItsAddOnLevelsByItsOwnKey()
    {
        // In story 1 with atch2 8, levels 2 and 8 load but 10 opens the store, so a gated level
        // opens once the story's own key reaches its number; the other stories' keys set to 20
        // below do not help.
        Open(Menu, "story 1", "atch2 8");
        Assert.Equal(new[] { false, false, true, false }, new[] { 2, 8, 10, 3 }.Select(StoreOpens));
        Assert.True(Get<Levels>().attach3[9].activeSelf);

        Open(Menu, "story 2", "atch1 6", "atch2 20");
        Assert.Equal(new[] { false, true, false }, new[] { 6, 7, 8 }.Select(StoreOpens));

        Open(Menu, "story 3", "atch 4", "atch1 20", "atch2 20");
        Assert.Equal(new[] { false, true, false, true }, new[] { 4, 5, 3, 19 }.Select(StoreOpens));
    }

    [Fact]
    public void AddOnPricesAreCheckedBeforeTheyAreTaken()
    {
        var prices = new (int story, int level, int price, string key, int owned)[]
        {
            (3, 1, 22000, "atch", 1), (3, 2, 1780, "atch", 2), (3, 4, 6530, "atch", 4), (3, 5, 5500, "atch", 5),
            (3, 6, 4700, "atch", 6), (3, 8, 4150, "atch", 8), (3, 10, 17500, "atch", 10), (3, 12, 9050, "atch", 12),
            (3, 15, 10000, "atch", 15), (3, 16, 17500, "atch", 16), (3, 18, 7800, "atch", 18), (3, 19, 9800, "atch", 20),
            (2, 1, 6500, "atch1", 1), (2, 3, 10000, "atch1", 3), (2, 4, 3000, "atch1", 4), (2, 6, 5120, "atch1", 6),
            (2, 7, 1120, "atch1", 7), (2, 9, 3500, "atch1", 9), (2, 11, 5000, "atch1", 11), (2, 12, 4670, "atch1", 12),
            (2, 13, 3800, "atch1", 13), (1, 1, 15000, "atch2", 1), (1, 2, 5000, "atch2", 2), (1, 5, 8000, "atch2", 5),
            (1, 8, 8000, "atch2", 8), (1, 10, 10000, "atch2", 10),
        };
        Open(Menu);
        var levelKey = new[] { "", "LevelNumber", "LevelNumber1", "LevelNumber2" };
        foreach (var (story, level, price, key, owned) in prices)
        {
            // Each row first sets one coin too few: the pay click must leave the score and key
            // unchanged and keep bk.pay true. With exactly the price it takes every coin, stores
            // owned in the key and clears bk.pay. owned is the level number except for story 3
            // level 19, which stores 20.
            Do($"pref story {story}", $"pref {levelKey[story]} {level}", $"pref {key} 0", $"pref score {price - 1}", "click Levels.pay");
            Assert.Equal((price - 1, 0, true), (Pref("score"), Pref(key), btnoffscmain.bk.pay));
            Do($"pref score {price}", "click Levels.pay");
            Assert.Equal((0, owned, false), (Pref("score"), Pref(key), btnoffscmain.bk.pay));
        }
        // The Not Enough Coins flag is left on by the short-funded clicks.
        Assert.True(Get<Levels>().notEnoughCoinsForItems.GetBool("Not Enough Coins"));

        // From a score of 1000, the expected -2500 means pay1 takes 3500 and records atch22 as 1.
        Do("pref story 3", "pref LevelNumber2 2", "pref score 1000", "click Levels.pay1");
        Assert.Equal((-2500, 1), (Pref("score"), Pref("atch22")));
    }

    [Fact]
    public void LevelStartUnlocksAllButTheLastLevelOfTheLockKey()
    {
        // Reads the interactable flags of the first five level buttons.
        static bool[] Unlocked() => Get<Levels>().btn2.Take(5).Select(b => b.GetComponent<Button>().interactable).ToArray();
        Open(Menu, "story 1", "LevelNumber 5");
        // levelstart copies LevelNumber 5 into lockNumb and unlocks buttons one to four; the fifth
        // stays locked, and loc2[3] is hidden.
        Do("click Levels.levelstart");
        Assert.Equal(5, Pref("lockNumb"));
        Assert.Equal(new[] { true, true, true, true, false }, Unlocked());
        Assert.False(Get<Levels>().loc2[3].activeSelf);

        // lockfun runs before each story change. In story 2, lockNumb1 stays 3 rather than
        // dropping to LevelNumber1 1, which opens two buttons; in story 3, lockNumb2 1 opens none.
        Do("click Levels.lockfun", "pref story 2", "pref lockNumb1 3", "pref LevelNumber1 1", "click Levels.levelstart");
        Assert.Equal(3, Pref("lockNumb1"));
        Assert.Equal(new[] { true, true, false, false, false }, Unlocked());

        Do("click Levels.lockfun", "pref story 3", "pref lockNumb2 1", "click Levels.levelstart");
        Assert.All(Unlocked(), Assert.False);
    }

    /// <summary>Sends crops in and out of count's trigger and returns how many exits it took to win.</summary>
    static int ExitsToWin(int crops)
    {
        // Every crop enters the trigger first and then leaves one at a time. The number of the
        // first exit that sets winorretry to 1 is returned, or 0 if no exit does.
        for (int i = 0; i < crops; i++) Do("enter count weat");
        for (int i = 1; i <= crops; i++)
        {
            Do("exit count weat");
            if (PlayerPrefs.GetInt("winorretry") == 1) return i;
        }
        return 0;
    }

    [Fact]
    public void CountWinsAtTheGapOfEachStoryAndLevel()
    {
        // With ten crops, most levels win at 9 exits, story 1 level 2 at 5, and story 3 level 2 at
        // 10.
        Open(Level, "story 1", "LevelNumber 6");
        Assert.Equal(9, ExitsToWin(10));
        Open(Level, "story 1", "LevelNumber 2");
        Assert.Equal(5, ExitsToWin(10));
        Open(Level, "story 2", "LevelNumber1 3");
        Assert.Equal(9, ExitsToWin(10));
        Open(Level, "story 2", "LevelNumber1 7");
        Assert.Equal(9, ExitsToWin(10));
        Open(Level, "story 3", "LevelNumber2 2");
        Assert.Equal(10, ExitsToWin(10));

        // Story 2 level 5 never wins by crops: rcc is disabled, extra[76] shows, and winorretry is
        // set after about five seconds.
        Open(Level, "story 2", "LevelNumber1 5");
        Assert.Equal(0, ExitsToWin(10));
        Assert.False(manage.man.rcc.enabled);
        Assert.True(manage.man.extra[76].activeSelf);
        Do("wait 5.05");
        Assert.Equal(1, Pref("winorretry"));
    }

    [Fact]
    public void WinStepsTheStorysLevelOnAndRestartWinStepsAllBack()
    {
        Open(Level, "story 3", "LevelNumber 2", "LevelNumber1 2", "LevelNumber2 5");
        // EndCanWin raises only the current story's key, LevelNumber2 from 5 to 6. Restartwin then
        // lowers all three keys by one and reloads the level with the end canvas hidden.
        Do("click GamePoint.EndCanWin");
        Assert.Equal((2, 2, 6), (Pref("LevelNumber"), Pref("LevelNumber1"), Pref("LevelNumber2")));
        Do("click PauseSetting.Restartwin");
        Assert.Equal((1, 1, 5), (Pref("LevelNumber"), Pref("LevelNumber1"), Pref("LevelNumber2")));
        Do("wait 0.02");
        Assert.Equal(Level, Application.loadedLevel);
        Assert.False(GamePoint.game.endCanvas.enabled);
    }
}
