/*
 * Drives the planet map, which opens from the ship teleporter's Teleport button, in new games
 * whose save folder the tests fill by hand. Teleporter rows, grid data and map files are written
 * or copied into the save before the map opens, and the results are read back from the listed
 * rows, the data stores, the HUD and the files the game writes. Some tests set up state through
 * console commands or by changing data store entries directly.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldMapTests : GameTest
{
    /// <summary>
    /// Save folder GameSave_00001 under the test's Home, which the tests expect the new game to
    /// write to.
    /// </summary>
    string Save => Path.Combine(Home, ".local/share/Game/GameSaves/GameSave_00001");

    // A new game (with the console's switch) on the ship, Metis listing the given teleporter rows as its save's
    void NewGameWithTeleporters(string rows)
    {
        Start("");
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Normal", "click Canvas/GameDifficulty/SkipTutorial", "click Canvas/GameDifficulty/Start", "wait 1");
        // Overwrites Metis's teleporter file after the one second wait. As the first test shows,
        // the first field of a row becomes the TeleporterN item and the last two become the spawn
        // position.
        File.WriteAllText(Path.Combine(Save, "GameTeleporterData_2.dat"), rows);
    }

    [Fact]
    public void TheMapOpensTogglesALayerAndTeleportsToThePickedTeleporter()
    {
        // Metis has two active teleporters; back on the ship its map opens from the Teleport button
        NewGameWithTeleporters("0|2|10|20\n3|2|40|30\n");
        // The one second wait lets the map fill its title and teleporter list before the output is
        // searched.
        string map = Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1");
        Assert.Contains("Canvas/WorldMap/TheTitle: \"Planet Map - Metis\"", map);
        // Rows with ids 0 and 3 show as Teleporter0 and Teleporter3, each under its own name.
        Assert.Contains("Teleporter0/TheTeleporterListBoxItemText: \"The Overlook\"", map);
        Assert.Contains("Teleporter3/TheTeleporterListBoxItemText: \"Feared Chasm\"", map);

        // The misc icons layer is absent until its checkbox is clicked, and the click also stores
        // the choice in WorldMapMiscIcons.
        Assert.DoesNotContain("Map/MiscIcons", Run("show Canvas/WorldMap/TheMiniMapContainer"));
        Run("click Canvas/WorldMap/MiscIconsCB");
        Assert.Contains("Map/MiscIcons", Run("show Canvas/WorldMap/TheMiniMapContainer"));
        Assert.True(Globals.DataStoreGeneral.WorldMapMiscIcons);

        // Teleporting from the picked row closes the map and the ship computer and enters world 2
        // at that row's 40, 30 position, and the game writes the world's grid file.
        Run("click Canvas/WorldMap/theTeleportersListBox/Content/Teleporter3", "click Canvas/WorldMap/Teleport", "wait 1");
        Assert.False(Globals.GUIController.IsPanelOpen(Consts.GUI_PANELS.WORLD_MAP));
        Assert.False(Globals.ShipComputer.gameObject.activeSelf);
        Assert.Equal(2, Globals.DataStoreGeneral.CurrWorldID);
        Assert.Equal(new Vector3(40, 30, 0), Globals.DataStoreGeneral.SpawnInPos);
        Assert.True(File.Exists(Path.Combine(Save, "GameGridData_2.dat")));
        // The picked teleporter is the world's current one, which the map preselects next time
        Assert.Equal("40|30|1|0|0|0|0|0|3", File.ReadAllText(Path.Combine(Save, "GameWorldData_2.dat")).Trim());
    }

    [Fact]
    public void TeleportersEnabledInAWorldOpenItsMapAfterLoadGame()
    {
        // Skips the tutorial, enables every teleporter through the console on the ship's map, then
        // saves and exits and loads the first listed save.
        Start("");
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/SkipTutorial", "click Canvas/GameDifficulty/Start", "wait 0.5",
            "click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1",
            "key BackQuote", "type enable all teleporters", "key Return", "key Escape", "key Escape", "click Canvas/EscMenu/SaveExit",
            "click Canvas/MainMenu/LoadGame", "click Canvas/MainMenuGameSelect/GameSelectList/GameButtonPrefab(Clone)[0]", "click Canvas/MainMenuGameSelect/LoadButton", "wait 0.5");
        // Leaving Metis wrote its map picture, which the map shows
        Assert.True(File.Exists(Path.Combine(Save, "GameMM_2.png")));

        string map = Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1");
        Assert.Contains("Canvas/WorldMap/TheTitle: \"Planet Map - Metis\"", map);
        // Teleporter12 is listed only because the console enabled it before saving.
        Assert.Contains("Teleporter12/TheTeleporterListBoxItemText: \"Lower Adust\"", map);
        // With nothing else picked, the first row, Teleporter0, is preselected.
        Assert.Contains("Teleporter0/TeleporterListBoxSelectedItem", Run("show Canvas/WorldMap/theTeleportersListBox"));
        Image picture = Globals.GUI_Hud.MiniMap.spr.GetComponent<Image>();
        // A white image 750 pixels wide on the HUD minimap is what the test expects once the
        // written map picture is shown.
        Assert.Equal(Color.white, picture.color);
        Assert.Equal(750, picture.sprite.texture.width);
    }

    [Fact]
    public void OnTheTerratorLevelAnotherTeleportersMarkerStaysOnItsHotspot()
    {
        // With its ten tokens Aura's map shows the Terrator level, centred on the Aura map
        NewGameWithTeleporters("");
        // All tokens, plus the shared grid files for Aura and its t level copied into the save,
        // bring the map to the Terrator level.
        Run("key BackQuote", "type get all tokens", "key Return", "key Escape");
        string shared = Path.Combine(Home, ".local/share/Game/GameData");
        File.Copy(Path.Combine(shared, "GameGridData_0.dat"), Path.Combine(Save, "GameGridData_0.dat"));
        File.Copy(Path.Combine(shared, "GameGridData_0t.dat"), Path.Combine(Save, "GameGridData_0t.dat"));
        File.WriteAllText(Path.Combine(Save, "GameTeleporterData_0.dat"), "0|2|10|20\n");
        // Aura's own file lists only row 0, while the t level lists rows 0 and 1, so Teleporter1
        // exists only on the Terrator level.
        File.WriteAllText(Path.Combine(Save, "GameTeleporterData_0t.dat"), "0|2|10|20\n1|2|30|25\n");
        Run("click Canvas/ShipComputer/ShipTeleporter/Planets/Aura");
        Assert.Contains("Teleporter0/TheTeleporterListBoxItemText: \"Frozen Lair\"", Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1"));

        Run("click Canvas/WorldMap/theTeleportersListBox/Content/Teleporter1");
        WorldMap map = Globals.GUIController._WorldMap;
        // Picking the second row must put the marker on the hotspot at child index 1, matching
        // anchored positions.
        Assert.Equal(map.TeleporterHSContainer.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition, map.TeleporterMarker.GetComponent<RectTransform>().anchoredPosition);
    }

    [Fact]
    public void HelpShowsTheMapsHelpAndGivesTheMapBack()
    {
        NewGameWithTeleporters("0|2|10|20\n");
        Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1");
        // Help opens an info box with the map's help text over the map.
        Assert.Contains("This is the <b>planet map</b>", Run("click Canvas/WorldMap/Help", "wait 1"));
        // Once the info box is closed with Button0, Escape must reach the map and close it.
        Run("click Canvas/InfoBox/Button0", "key Escape");
        Assert.False(Globals.GUIController.IsPanelOpen(Consts.GUI_PANELS.WORLD_MAP));
    }

    [Fact]
    public void TheItemScannerListsTheKnownItemsUnderTheirTitles()
    {
        NewGameWithTeleporters("0|2|10|20\n");
        // The console builds an item, and the entry at 2, 0 is marked as seen so the scanner lists
        // it.
        Run("key BackQuote", "type build item 26,9", "key Return", "key Escape");
        Globals.DataStoreInventory.GetItem(2, 0).PlayerSeen = true;
        string map = Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1");
        Assert.Contains("Content/prefabWorldMapIconsItemTitle(Clone): \"Minerals:\"", map);
        // The expected name is read from the inventory store, so the check follows whatever name
        // that entry holds.
        Assert.Contains("Content/prefabWorldMapIconsItem(Clone): \"" + Globals.DataStoreInventory.GetItem(2, 0).ItemName + "\"", map);
    }

    [Fact]
    public void TheHudGetsItsMinimapBackFromTheMap()
    {
        // The map borrows the HUD's minimap picture; cancelled, it opens again with the picture,
        // and after a teleport by T the world's HUD shows its picture, layers and player again
        NewGameWithTeleporters("0|2|10|20\n");
        // Escape cancels the map, and reopening it must still find the Map picture inside the
        // map's container.
        Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1", "key Escape");
        Assert.Contains("Canvas/WorldMap/TheMiniMapContainer/Map", Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1", "show Canvas/WorldMap/TheMiniMapContainer"));
        // Pressing T teleports. The HUD minimap must then hold the Map picture again with each
        // layer and the player marker under it.
        string hud = Run("key T", "wait 1", "show Canvas/GUI_Hud/MiniMap");
        foreach (string part in new[] { "PuzzleNumbers", "PortalNumbers", "ItemNumbers", "MiscIcons", "Player" })
        {
            Assert.Contains("Canvas/GUI_Hud/MiniMap/Map/" + part, hud);
        }
    }
}
