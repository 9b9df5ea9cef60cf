/*
 * Drives the statistics window, opened by the X key, in a new game that each test starts the same
 * way. The tests step through planets with the arrow and End keys, check pausing inside a world,
 * compare counters with values read from the data stores and follow play time into a save.
 */
using UnityEngine;
using Xunit;

public class StatisticsTests : GameTest
{
    /// <summary>
    /// Puts each test in a new game by clicking New Game and the difficulty window's Start, waiting
    /// half a second and pressing Return.
    /// </summary>
    void StartNewGame()
    {
        Start("");
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Start", "wait 0.5", "key Return");
    }

    [Fact]
    public void OpensOnTheShipAndChangesPlanet()
    {
        StartNewGame();
        string shown = Run("key X");
        Assert.Contains("Canvas/Statistics/WorldName: \"Metis\"", shown);
        Assert.Contains("Canvas/Statistics/Difficulty: \"Normal\"", shown);
        Assert.DoesNotContain("RansomCont", shown);

        // Right and Left step between planets, from Metis to Tartarus and back, and End jumps to
        // the All view, where the ransom total appears.
        Assert.Contains("WorldName: \"Tartarus\"", Run("key RightArrow"));
        Assert.Contains("WorldName: \"Metis\"", Run("key LeftArrow"));
        shown = Run("key End");
        Assert.Contains("WorldName: \"All\"", shown);
        Assert.Contains("Canvas/Statistics/RansomCont/RansomValueTotal: \"" + Globals.DataStorePirateList.GetRansomTotalItems() + "\"", shown);

        Assert.Contains("(gone) Canvas/Statistics\n", Run("click Canvas/Statistics/TheCloseButton"));
    }

    [Fact]
    public void InAWorldShowsACountThatChangedAndUnpausesOnClose()
    {
        StartNewGame();
        Run("send Game/LevelController LoadWorld 2", "frames 5");
        Assert.Contains("TheStatsValue_0: \"0\"", Run("key X"));
        // Opening the window inside a world sets the time scale to 0, and closing it sets it back
        // to 1 and clears GamePaused.
        Assert.Equal(0f, Time.timeScale);
        Run("click Canvas/Statistics/TheCloseButton");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Globals.LevelController.GamePaused);

        Run("key BackQuote", "type blocks seen all", "key Return", "click Canvas/DevConsole/Close", "wait 0.3");
        // After the console command the count must cover every block of the level, so a 100 by 50
        // level expects 5000, passed through Utils.FormatNumber.
        int seen = Globals.LevelController.CurrInfo.levelSizeWidth * Globals.LevelController.CurrInfo.levelSizeHeight;
        Assert.True(seen > 0);
        Assert.Contains("TheStatsValue_0: \"" + Utils.FormatNumber(seen) + "\"", Run("key X"));
    }

    [Fact]
    public void ShipAndWorldTimeAreCountedAndSaveAndExitKeepsThem()
    {
        StartNewGame();
        Run("wait 3", "key X");
        Assert.Contains("ShipTimeStatS: \"03\"", Run("key End"));

        Run("click Canvas/Statistics/TheCloseButton", "click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 2",
            "key Escape", "click Canvas/EscMenu/SaveExit");
        // The 3 s and 2 s waits give at least 5 s of play, and the pattern allows up to 9 s for
        // the clicks and frames between them.
        Assert.Matches("GamePlayTime: \"0h 00m 0[5-9]s\"", Run("click Canvas/MainMenu/LoadGame"));
    }

    [Fact]
    public void ClosingAtTutorialStageFourAdvancesWithTheAisDialogue()
    {
        StartNewGame();
        Globals.DataStoreGeneral.TutorialStage = 4;
        Run("key X");
        Assert.Contains("stay vigilant of that huge <b>Something</b>", Run("click Canvas/Statistics/TheCloseButton"));
        Assert.Equal(5, Globals.DataStoreGeneral.TutorialStage);
    }
}
