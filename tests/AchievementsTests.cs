/*
 * Drives the game through its test harness to check achievements. It covers the window's count and
 * list, unlocks made by the stat checks that run when a save loads, unlocks in play kept across
 * save and exit, and, with a Steam session set up, that an unlock reaches Steam and that the
 * console reset clears it there and in the local table. Each test reads the achievement's row in
 * the local AchievementData.dat to see what was stored.
 */
using System.IO;
using System.Linq;
using Steamworks;
using Xunit;

public class AchievementsTests : GameTest
{
    /// <summary>
    /// Finds the one AchievementData.dat anywhere under the test home and returns its row that
    /// begins with the id and a bar; Single throws unless there is exactly one such file and one
    /// such row.
    /// </summary>
    string AchievementRow(int id)
    {
        string file = Directory.GetFiles(Home, "AchievementData.dat", SearchOption.AllDirectories).Single();
        return File.ReadAllLines(file).Single(l => l.StartsWith(id + "|"));
    }

    [Fact]
    public void WindowListsThemAndAnUnlockFromACheckIsKeptAfterARestartWithoutSteam()
    {
        Start();
        string list = Run("click Canvas/MainMenu/Achievements", "show Canvas/AchievementsWindow");
        Assert.Contains("\"0/29\"", list);
        Assert.Contains("\"Aliens are yummy\"", list);
        Assert.Contains("(gone) Canvas/AchievementsWindow", Run("key Escape"));

        // A save where the player was eaten ten times: loading it runs the checks, which unlock
        // and save, and nothing goes to Steam
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Start", "wait 1");
        Assert.Matches(@"^30\|0\|0\|0$", AchievementRow(Consts.ACHIEVEMENTS.TYPE.EATEN_10));
        Globals.DataStoreStats.NumTimesEaten[0] = 10;
        Globals.DataStoreStats.Save();
        // Loading save 1 runs the checks on the stat saved above; afterwards the row's second
        // field is 1 and its third holds digits, while the last stays 0 because no Steam session
        // is open.
        Run("send Canvas/GUIController LoadGameFromID 1", "wait 6");
        Assert.False(SteamManager.Initialized);
        Assert.Matches(@"^30\|1\|\d+\|0$", AchievementRow(Consts.ACHIEVEMENTS.TYPE.EATEN_10));

        Start();
        list = Run("click Canvas/MainMenu/Achievements", "show Canvas/AchievementsWindow");
        Assert.Contains("\"1/29\"", list);
    }

    [Fact]
    public void AnUnlockInPlayIsKeptBySaveAndExit()
    {
        Start("");
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/SkipTutorial", "click Canvas/GameDifficulty/Start", "wait 0.5",
            "key BackQuote", "type build all customize items", "key Return",
            "click Canvas/DevConsole/Close", "wait 0.3", "click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1",
            "key Escape", "click Canvas/EscMenu/SaveExit", "click Canvas/MainMenu/Quit");

        Start();
        // The count after the restart shows that the unlocks earned in play were written by Save
        // and Exit.
        Assert.Contains("TheAchievementTots: \"2/29\"", Run("click Canvas/MainMenu/Achievements"));
    }

    [Fact]
    public void WithSteamAnUnlockIsSentAndTheConsoleResetLocksThemAgain()
    {
        Start("");
        SteamAPI.TestSetUp(480);
        Run("wait 6");
        Assert.True(SteamManager.Initialized);

        Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.EATEN_10);
        Run("frames 2", "send Game/Achievements AchievementsSaveLocal");
        SteamUserStats.GetAchievementAndUnlockTime("EATEN_10", out bool achieved, out _);
        Assert.True(achieved);
        // With Steam initialised, the row's last field is 1, against 0 in the load test that runs
        // without Steam.
        Assert.Matches(@"^30\|1\|\d+\|1$", AchievementRow(Consts.ACHIEVEMENTS.TYPE.EATEN_10));

        // The console's reset command clears the achievement in Steam and writes everything after
        // the row's first field back to 0.
        Run("key BackQuote", "type reset all achievements", "key Return", "frames 2");
        SteamUserStats.GetAchievementAndUnlockTime("EATEN_10", out achieved, out _);
        Assert.False(achieved);
        Assert.Equal("30|0|0|0", AchievementRow(Consts.ACHIEVEMENTS.TYPE.EATEN_10));
    }
}
