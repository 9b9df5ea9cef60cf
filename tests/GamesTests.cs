/*
 * Covers save creation, the difficulty window and the load list, all driven through the menus by
 * the test host. Saves points at the save folder inside the test's own home, NewGame clicks
 * through the difficulty window, and Rename selects a list row, clears its name and types a new
 * one. Several tests call Start again between games, so each new game and the load list begin from
 * the main menu while the save files stay in the same home folder.
 */
using System.IO;
using Xunit;

public class GamesTests : GameTest
{
    /// <summary>
    /// Save folders are created under this path in the per-test home, as GameSave_00001,
    /// GameSave_00002 and so on as games are made.
    /// </summary>
    string Saves => Path.Combine(Home, ".local/share/Game/GameSaves");

    void NewGame(string difficulty)
    {
        // The half-second wait lets the game be created and saved before the caller checks files.
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/" + difficulty, "click Canvas/GameDifficulty/Start", "wait 0.5");
    }

    [Fact]
    public void NewGameMakesASaveAndEntersTheShip()
    {
        Start();
        NewGame("Normal");
        // A new game writes its game data and a world grid file into the first save folder; world
        // ID -1 together with the open ship computer means the game begins on the ship.
        Assert.True(File.Exists(Path.Combine(Saves, "GameSave_00001/GameData.dat")));
        Assert.True(File.Exists(Path.Combine(Saves, "GameSave_00001/GameGridData_2.dat")));
        Assert.Equal(1, Globals.DataStoreGeneral.CurrGameID);
        Assert.Equal(-1, Globals.DataStoreGeneral.CurrWorldID);
        Assert.False(Globals.GUIController._MainMenu.activeSelf);
        Assert.True(Globals.ShipComputer.gameObject.activeSelf);
    }

    [Fact]
    public void HardAsksFirstAndCancelKeepsTheWindow()
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Hard", "click Canvas/GameDifficulty/Start", "wait 0.5");
        // Choosing Hard raises a confirmation; Button1 declines and no save folder appears, while
        // Button0 accepts and difficulty level 2 is stored.
        Assert.Contains("'Hard' difficulty", Run("show Canvas/InfoBox"));
        Run("click Canvas/InfoBox/Button1", "wait 0.5");
        Assert.False(Directory.Exists(Path.Combine(Saves, "GameSave_00001")));
        Run("click Canvas/GameDifficulty/Start", "wait 0.5", "click Canvas/InfoBox/Button0", "wait 0.5");
        Assert.Equal(2, Globals.DataStoreGeneral.DifficultyLevel);
    }

    const string Rows = "Canvas/MainMenuGameSelect/GameSelectList/GameButtonPrefab(Clone)";

    // Selects a row, clears its name and types a new one
    string Rename(int row, string name)
    {
        Run($"click {Rows}[{row}]", "click Canvas/MainMenuGameSelect/RenameButton", "wait 0.3");
        // Twelve presses clear any of the names this test types, such as "Explorer".
        for (int i = 0; i < 12; i++)
        {
            Run("key Backspace");
        }
        // The output is returned so callers can check the refusal message.
        return Run("type " + name, "key Return", "wait 0.3");
    }

    [Fact]
    public void LoadListRenamesEditsLoadsAndRemovesSaves()
    {
        Start();
        NewGame("Normal");
        // Start again returns to the main menu with both saves kept, so the list then has Normal
        // in row 0 and Easy in row 1.
        Start();
        NewGame("Easy");
        Start();
        string list = Run("click Canvas/MainMenu/LoadGame");
        Assert.Contains("input \"Game 1\"", list);
        Assert.Contains("GameCreated: \"", list);
        Assert.Contains("GameDifficulty: \"Normal\"", list);
        Assert.Contains("GameDifficulty: \"Easy\"", Run($"click {Rows}[1]"));

        // Blank and duplicate names each raise a message that Return dismisses.
        Assert.Contains("Game name cannot be blank.", Rename(0, ""));
        Run("key Return", "wait 0.3");
        Assert.Contains("used for another game", Rename(0, "Game 2"));
        Run("key Return", "wait 0.3");
        Rename(0, "Explorer");
        Assert.Contains("Explorer", File.ReadAllText(Path.Combine(Saves, "GameSave_00001/GameData.dat")));
        // A refused name goes back to the name it had last
        Rename(0, "");
        Run("key Return", "wait 0.3");
        Assert.Contains("Explorer", File.ReadAllText(Path.Combine(Saves, "GameSave_00001/GameData.dat")));

        // Edit: a double click on Cancel saves nothing; Hard asks first, then the list shows the
        // new difficulty, marked modified
        Run($"click {Rows}[1]", "click Canvas/MainMenuGameSelect/EditButton", "wait 0.3", "click Canvas/GameEdit/Zen", "dblclick Canvas/GameEdit/Cancel", "wait 0.3");
        // Selecting the other row and then this one again shows its stored details, so the
        // cancelled edit must have left Easy in place.
        Assert.Contains("GameDifficulty: \"Easy\"", Run($"click {Rows}[0]", $"click {Rows}[1]"));
        // Button0 confirms Hard and Save writes it; Escape leaves the list, and reopening it shows
        // the modified mark.
        Run($"click {Rows}[1]", "click Canvas/MainMenuGameSelect/EditButton", "wait 0.3", "click Canvas/GameEdit/Hard", "click Canvas/GameEdit/Save", "wait 0.3",
            "click Canvas/InfoBox/Button0", "wait 0.3", "key Escape");
        Assert.Contains("Hard (Modified)", Run("click Canvas/MainMenu/LoadGame", $"click {Rows}[1]"));

        // Remove asks, then the save's folder is gone
        Run($"click {Rows}[1]", "click Canvas/MainMenuGameSelect/RemoveButton", "wait 0.3", "click Canvas/InfoBox/Button0", "wait 0.3");
        // Only the second save's folder is removed, so loading row 0 afterwards loads game 1.
        Assert.False(Directory.Exists(Path.Combine(Saves, "GameSave_00002")));

        Run($"click {Rows}[0]", "click Canvas/MainMenuGameSelect/LoadButton", "wait 0.3");
        Assert.Equal(1, Globals.DataStoreGeneral.CurrGameID);
        Assert.True(Globals.ShipComputer.gameObject.activeSelf);
    }

    [Fact]
    public void RemovingTheLastSaveDisablesLoadGame()
    {
        Start();
        NewGame("Normal");
        Start();
        // No row is clicked before Remove; the single save is removed anyway, which empties the
        // folder, disables Load Game and closes the list.
        Run("click Canvas/MainMenu/LoadGame", "click Canvas/MainMenuGameSelect/RemoveButton", "wait 0.3", "click Canvas/InfoBox/Button0", "wait 0.3");
        Assert.Empty(Directory.GetDirectories(Saves));
        Assert.True(Globals.GUIController._MainMenu.GetComponent<MainMenu>().MainMenuButtons[MainMenu.BUTTONS.LOAD_GAME].Disabled);
        Assert.False(Globals.MainMenuGameSelect.gameObject.activeSelf);
    }

    [Fact]
    public void ControllerDpadFromCancelReturnsToTheChosenDifficulty()
    {
        Start("--controller");
        // The keyboard moves the selection away from Hard before the pad input, which must bring
        // the window's selection back to Hard.
        Run("frames 2", "click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Hard", "hold LeftShift", "key Tab", "release LeftShift", "pad 3");
        GameDifficulty window = Globals.GUIController._GameDifficulty.GetComponent<GameDifficulty>();
        Assert.Equal(GameDifficulty.BUTTONS.HARD, window.selectedButton);
    }

    [Fact]
    public void ThePadAlonePicksTheDifficultyWithTheLeftStick()
    {
        Start("--controller");
        // Down to Insane and up to Hard; A starts it and answers its question
        Run("frames 2", "pad 0", "pad 12", "frames 1", "pad 12", "pad 15", "pad 0", "wait 0.5", "pad 0", "wait 0.5");
        // Level 2 is Hard, as in the mouse test above.
        Assert.Equal(2, Globals.DataStoreGeneral.DifficultyLevel);
    }
}
