using System;
using System.IO;
using System.Linq;
using Xunit;

public class DataStoreTests : GameTest
{
    string GameFolder => Path.Combine(Home, ".local/share/Game");

    [Fact]
    public void FirstStartCopiesEveryTableAndASavedSettingSurvivesARestart()
    {
        Start();
        string[] tables = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources/GameData")).Select(Path.GetFileNameWithoutExtension).ToArray();
        Assert.Equal(tables.OrderBy(t => t), Directory.GetFiles(Path.Combine(GameFolder, "GameData")).Select(Path.GetFileNameWithoutExtension).OrderBy(t => t));

        // Skip tutorial, chosen on the new game screen, is a setting
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/SkipTutorial", "click Canvas/GameDifficulty/Start", "wait 0.5");
        Start();
        Assert.True(Globals.DataStoreGeneral.Settings.SkipTutorial);
        Assert.Contains("SkipTutorial: toggle on", Run("click Canvas/MainMenu/NewGame"));
    }

    [Fact]
    public void ANewWorldIsReadBackIntoBlocksAndDeleteGameRemovesTheSave()
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Start", "wait 0.5", "send Game/LevelController LoadWorld 2", "frames 5");
        int width = Globals.LevelController.CurrInfo.levelSizeWidth, height = Globals.LevelController.CurrInfo.levelSizeHeight;
        Assert.True(width > 0 && height > 0);
        Assert.Contains(Enumerable.Range(0, width * height), i => Globals.Blocks.IsVisible(i % width, i / width));

        Globals.DataStoreDB.DeleteGame(1);
        Assert.False(Directory.Exists(Path.Combine(GameFolder, "GameSaves/GameSave_00001")));
    }

    [Fact]
    public void AMissingSaveFileIsLogged()
    {
        Start();
        Globals.DataStoreGeneral.CurrGameID = 7;
        Globals.LevelController.StartCoroutine(Globals.DataStoreDB.ReadGridData());
        Run("frames 2");
        Assert.Contains("ReadGridData: ", File.ReadAllText(Path.Combine(GameFolder, Consts.Log.Filename + ".txt")));
    }
}
