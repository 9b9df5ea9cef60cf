using System.IO;
using Xunit;

public class WorldMapTests : GameTest
{
    [Fact]
    public void TheMapOpensTogglesALayerAndTeleportsToThePickedTeleporter()
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Normal", "click Canvas/GameDifficulty/SkipTutorial", "click Canvas/GameDifficulty/Start", "wait 1");
        // Metis has two active teleporters; back on the ship its map opens from the Teleport button
        string save = Path.Combine(Home, ".local/share/Game/GameSaves/GameSave_00001");
        File.WriteAllText(Path.Combine(save, "GameTeleporterData_2.dat"), "0|2|10|20\n3|2|40|30\n");
        string map = Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1");
        Assert.Contains("Canvas/WorldMap/TheTitle: \"Planet Map - Metis\"", map);
        Assert.Contains("Teleporter0/TheTeleporterListBoxItemText: \"The Overlook\"", map);
        Assert.Contains("Teleporter3/TheTeleporterListBoxItemText: \"Feared Chasm\"", map);

        Assert.DoesNotContain("Map/MiscIcons", Run("show Canvas/WorldMap/TheMiniMapContainer"));
        Run("click Canvas/WorldMap/MiscIconsCB");
        Assert.Contains("Map/MiscIcons", Run("show Canvas/WorldMap/TheMiniMapContainer"));
        Assert.True(Globals.DataStoreGeneral.WorldMapMiscIcons);

        Run("click Canvas/WorldMap/theTeleportersListBox/Content/Teleporter3", "click Canvas/WorldMap/Teleport", "wait 1");
        Assert.False(Globals.GUIController.IsPanelOpen(Consts.GUI_PANELS.WORLD_MAP));
        Assert.False(Globals.ShipComputer.gameObject.activeSelf);
        Assert.Equal(2, Globals.DataStoreGeneral.CurrWorldID);
        Assert.Equal(new UnityEngine.Vector3(40, 30, 0), Globals.DataStoreGeneral.SpawnInPos);
        Assert.True(File.Exists(Path.Combine(save, "GameGridData_2.dat")));
        Assert.StartsWith("40|30|", File.ReadAllText(Path.Combine(save, "GameWorldData_2.dat")));
    }
}
