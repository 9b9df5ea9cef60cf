using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataStoreTests : GameTest
{
    string GameFolder => Path.Combine(Home, ".local/share/Game");
    string Save => Path.Combine(GameFolder, "GameSaves/GameSave_00001");

    // A new game on Normal, on the ship
    void StartNewGame()
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Start", "wait 0.5");
    }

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
        StartNewGame();
        Run("send Game/LevelController LoadWorld 2", "frames 5");
        int width = Globals.LevelController.CurrInfo.levelSizeWidth, height = Globals.LevelController.CurrInfo.levelSizeHeight;
        Assert.True(width > 0 && height > 0);
        Assert.Contains(Enumerable.Range(0, width * height), i => Globals.Blocks.IsVisible(i % width, i / width));

        Globals.DataStoreDB.DeleteGame(1);
        Assert.False(Directory.Exists(Save));
    }

    [Fact]
    public void AFileThatIsMissingOrHeldIsLoggedAndReadAsNothing()
    {
        StartNewGame();
        string shared = Path.Combine(GameFolder, "GameData");
        // Save 7 does not exist: no grid to load, to show on the map or to look for teleporters in
        Globals.DataStoreGeneral.CurrGameID = 7;
        IEnumerator load = Globals.DataStoreDB.ReadGridData();
        while (load.MoveNext())
        {
        }
        Assert.Contains("ReadGridData: ", File.ReadAllText(Path.Combine(GameFolder, Consts.Log.Filename + ".txt")));
        Globals.DataStoreDB.ReadGridDataWorldMap(2);
        Globals.DataStoreDB.UpgradeFindSeenTeleporters(7, 2);

        // Metis without its puzzle reset data and fixture colours
        Globals.DataStoreGeneral.CurrGameID = 1;
        Globals.DataStoreGeneral.CurrWorldID = 2;
        File.Delete(Path.Combine(shared, "GameGridPuzzleResetData_2.dat"));
        File.Delete(Path.Combine(shared, "FixtureData_2.dat"));
        Globals.DataStoreDB.ReadGridPuzzleResetData();
        Globals.DataStoreDB.ReadGridDataWorldMap(2);
        Globals.DataStoreDB.LoadData(Consts.DB_INFO.Tables.FixtureData);

        // A world without its grid template is not made; one without its objects' template is
        File.Delete(Path.Combine(shared, "GameGridData_1.dat"));
        File.Delete(Path.Combine(shared, "GamePhysObjData_3.dat"));
        Globals.DataStoreDB.CreateNewWorld(1, 1);
        Assert.False(Globals.DataStoreDB.GameGridDataExists(1, 1));
        Globals.DataStoreDB.CreateNewWorld(1, 3);
        Assert.True(File.Exists(Path.Combine(Save, "GameWorldData_3.dat")));

        // A table that another handle holds
        using (new FileStream(Path.Combine(shared, "SettingsData.dat"), FileMode.Open, FileAccess.Read, FileShare.None))
        {
            Assert.Empty(Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.SettingsData).Cast<object>());
        }
    }

    [Fact]
    public void ARecordThatAGridFilesReadBufferCutsIsReadWhole()
    {
        StartNewGame();
        // Empty records up to two bytes before the 1 MiB read buffer's end, then one that it cuts
        byte[] Cut(params byte[] record) => Enumerable.Repeat((byte)254, (1 << 20) - 2).Concat(record).ToArray();
        string grid = Path.Combine(Save, "GameGridData_2.dat");
        // A block at 4,4; puzzle group 7 at 5,6 (its field 22, after a skip of 20)
        File.WriteAllBytes(grid, Cut(4, 4, 3, 254));
        File.WriteAllBytes(Path.Combine(GameFolder, "GameData/GameGridPuzzleResetData_2.dat"), Cut(5, 6, 255, 20, 7, 254));
        Run("send Game/LevelController LoadWorld 2", "frames 10");
        Assert.True(Globals.Blocks.IsVisible(4, 4));
        Assert.True(Globals.Blocks.IsPuzzleArea(5, 6));

        // The map shows portal 3, a seen fixture of type 20 (fields 23, 24 and 39)
        File.WriteAllBytes(grid, Cut(4, 4, 255, 21, 20, 3, 255, 14, 1, 254));
        Globals.DataStoreDB.ReadGridDataWorldMap(2);
        Assert.True(Globals.GUI_Hud.MiniMap.PortalNumbersGroup.transform.GetChild(3).gameObject.activeSelf);
    }

    [Fact]
    public void AnOlderSaveWithAShorterGameDataRowIsListed()
    {
        StartNewGame();
        string gameData = Path.Combine(Save, "GameData.dat");
        File.WriteAllText(gameData, string.Join("|", File.ReadAllText(gameData).Trim().Split('|').Take(120)));
        Start();
        Assert.Contains("input \"Game 1\"", Run("click Canvas/MainMenu/LoadGame"));
    }

    [Fact]
    public void ASmallerMapPictureReplacesTheWholeFile()
    {
        StartNewGame();
        Texture2D small = new Texture2D(2, 2, TextureFormat.RGBA32, false);
        Globals.DataStoreDB.WriteMiniMapPNG(1, 2, new Texture2D(200, 200, TextureFormat.RGBA32, false));
        Globals.DataStoreDB.WriteMiniMapPNG(1, 2, small);
        Assert.Equal(small.EncodeToPNG(), File.ReadAllBytes(Path.Combine(Save, "GameMM_2.png")));
    }
}
