/*
 * Drives the in-game developer console through the test host. Each test starts the game, sends
 * scripted input lines through Run, and checks either the printed scene text or the game's global
 * stores and saved data. StartNewGameWithConsole is the shared entry point: it begins a new game,
 * opens the console with the back-quote key and returns what that key press printed. The last test
 * starts without any switch to show that the same key then has no effect.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DevConsoleTests : GameTest
{
    // The game started with the console's switch, a new game begun and the console opened
    string StartNewGameWithConsole()
    {
        Start("");
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Start", "wait 0.5");
        // Run discards any pending output before its own lines, so this returns only what the key
        // press printed.
        return Run("key BackQuote");
    }

    /// <summary>
    /// Looked up again on each use, so it always reads the console component currently under the
    /// GUI controller; the tests use it to inspect the command field's text and colour directly.
    /// </summary>
    DevConsole Console => Globals.GUIController._DevConsole.GetComponent<DevConsole>();

    [Fact]
    public void OpensListsHelpAndMenuCommandsChangeTheStores()
    {
        // The command input is open, empty and focused, so later "type" lines go straight into it
        // without a click.
        Assert.Contains("Canvas/DevConsole/Command: input \"\" (focused)", StartNewGameWithConsole());

        Assert.Contains("unlock planets", Run("type help", "key Return"));

        Run("type add energy 50", "key Return");
        Assert.Equal(50, Globals.DataStoreGeneral.CurrEnergy);

        Run("type set difficulty 2", "key Return");
        // Difficulty is read back from the game data table for the current game ID rather than
        // from memory, so the command must also write to storage; First takes the row returned for
        // that ID.
        DataStoreDB.DataFields.GameData saved = Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameData, null, Globals.DataStoreGeneral.CurrGameID).Cast<DataStoreDB.DataFields.GameData>().First();
        Assert.Equal(2, saved.DifficultyLevel);

        // The ransom list must start non-empty and incomplete, or the final equality would pass
        // without the command doing anything.
        Assert.True(Globals.DataStorePirateList.GetRansomTotalItems() > 0);
        Assert.NotEqual(Globals.DataStorePirateList.GetRansomTotalItems(), Globals.DataStorePirateList.GetRansomTotalItemsGot());
        Run("type complete pirate list", "key Return");
        Assert.Equal(Globals.DataStorePirateList.GetRansomTotalItems(), Globals.DataStorePirateList.GetRansomTotalItemsGot());
    }

    [Fact]
    public void PlanetCommandsActOnTheWorld()
    {
        StartNewGameWithConsole();
        // Escape closes the console, the send loads world 2 directly, five frames let the load
        // run, and the console is opened again on the world.
        Run("key Escape", "send Game/LevelController LoadWorld 2", "frames 5", "key BackQuote");

        Run("type player health 50", "key Return");
        Assert.Equal(50, Globals.PlayerController.PlayerInfo.Health);

        // The command's effect is checked through the first backpack slot's label, which must show
        // the item with a count of 3.
        Assert.Contains("Item_0/Text: \"Grittium x3\"", Run("type backpack add 2,1 3", "key Return"));

        Run("type spawn enemy 1 0 5,5", "key Return");
        // Counting live enemies after each command shows that spawn and kill both act on the same
        // enemy controller.
        Assert.Equal(1, Globals.EnemyController.LiveEnemies);
        Run("type kill enemies", "key Return");
        Assert.Equal(0, Globals.EnemyController.LiveEnemies);
    }

    [Fact]
    public void AnswersBadInputRecallsCommandsAndClosesOnEsc()
    {
        StartNewGameWithConsole();

        // An unknown command stays in the line, in red
        Run("type foo bar", "key Return");
        Assert.Equal("foo bar", Console.Command.text);
        Assert.Equal(Color.red, Console.Command.textComponent.color);
        // Any edit to the line clears the red error colour.
        Run("key Backspace");
        Assert.NotEqual(Color.red, Console.Command.textComponent.color);

        // A bad number changes nothing
        Console.Command.text = "";
        Run("click Canvas/DevConsole/Command", "type add energy x", "key Return");
        // A new game starts with no energy, so 0 here means the unparsable number added nothing.
        Assert.Equal(0, Globals.DataStoreGeneral.CurrEnergy);

        Console.Command.text = "";
        Run("click Canvas/DevConsole/Command", "type add energy 1", "key Return", "type add energy 2", "key Return");
        // History walks back from the newest command; Down after two Ups returns to the newer one.
        Assert.Contains("\"add energy 2\"", Run("key UpArrow"));
        Assert.Contains("\"add energy 1\"", Run("key UpArrow"));
        Assert.Contains("\"add energy 2\"", Run("key DownArrow"));

        // Closing prints the console as gone, and time runs at normal speed afterwards.
        Assert.Contains("(gone) Canvas/DevConsole\n", Run("key Escape"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheKeyDoesNothingWithoutTheSwitch()
    {
        Start();
        Assert.DoesNotContain("DevConsole", Run("key BackQuote"));
    }
}
