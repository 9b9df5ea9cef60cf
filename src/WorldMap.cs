/*
 * Shows the selected planet's map on the ship, lets the player pick an active teleporter to travel
 * to, and marks the map with the spots of up to three chosen items. OpenWindow builds everything:
 * it moves the HUD minimap's picture into this panel, scales it to the level, fills the teleporter
 * list and its map hotspots, flashes graves and chests, and rebuilds the item scanner list from
 * inventory data. Update then drives keyboard and controller focus across the TabOrder groups,
 * moving within the two lists with auto-repeat. Buttons go through ButtonAction, which blocks
 * input, plays a click and acts on CurrTabGroup after the sound. CloseWindow saves the three
 * chosen item slots for this planet and hands the picture back to the HUD, so every OpenWindow
 * must be paired with a CloseWindow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Panel behaviour that works mostly through the Globals singletons: it borrows the HUD minimap's
/// picture and icon groups while open and writes its choices to the game data tables.
/// </summary>
public class WorldMap : MonoBehaviour
{
    // Map item types that are not inventory types: a fossil shows as a dig site of its animal
    public enum PlanetType
    {
        /// <summary>
        /// The value equals the inventory's fossil item type, so it can be compared directly with
        /// item type numbers.
        /// </summary>
        FossilDigSite = Consts.INVENT.ITEM_TYPES.FOSSIL_ANIMALS
    }

    /// <summary>
    /// This class is used for the Teleporter Icon on the Ship Map Panel, which
    /// is the globe in the middle of the Ship.
    /// </summary>
    public WorldMapButton[] WorldMapButtons;
    /// <summary>
    /// Blocking overlay shown by DisablePanel while a button action waits out its click sound, and
    /// hidden again by EnablePanel.
    /// </summary>
    public GameObject PanelDisable;
    /// <summary>
    /// Its rows are indexed by TeleporterID; the row count also sizes TeleporterInGamePos in Awake.
    /// </summary>
    public ScrollRect theTeleportersListBox;
    /// <summary>
    /// Emptied and refilled on every OpenWindow with one title row per item section followed by
    /// that section's item rows.
    /// </summary>
    public ScrollRect theItemScannerListBox;
    /// <summary>
    /// OpenWindow parents the HUD minimap picture here at sibling index 2, so it sits between the
    /// container's first children and the icons above.
    /// </summary>
    public GameObject TheMiniMapContainer;
    public TextMeshProUGUI TheTitle;
    /// <summary>
    /// Placed over the selected teleporter on the map by SelectTeleporter.
    /// </summary>
    public GameObject TeleporterMarker;
    /// <summary>
    /// Holds one map hotspot per teleporter, with the same child order as the teleporter list rows.
    /// </summary>
    public GameObject TeleporterHSContainer;
    /// <summary>
    /// Highlight that SelectTeleporter moves under the selected teleporter row as its first child.
    /// </summary>
    public GameObject TeleporterListBoxSelectedItem;
    /// <summary>
    /// These four checkboxes each show or hide one icon group of the map and store that choice in
    /// DataStoreGeneral.
    /// </summary>
    public Toggle PuzzleIconsCB;
    public Toggle PortalIconsCB;
    public Toggle ItemIconsCB;
    public Toggle MiscIconsCB;
    /// <summary>
    /// Marker sprites for item slots 0, 1 and 2, used both on the list rows and on the map icons.
    /// </summary>
    public Sprite[] ItemNumbers;
    /// <summary>
    /// Active when the scanner equipment is not owned; it also makes tab navigation skip the
    /// ITEM_SCANNER group.
    /// </summary>
    public GameObject ItemScannerDisable;
    public TextMeshProUGUI PuzzlesSolved;
    /// <summary>
    /// One indicator per item slot, shown while that slot holds an item.
    /// </summary>
    public GameObject[] ItemScannerNums;
    public TextMeshProUGUI TheHelpText2;
    /// <summary>
    /// Shown only while Ctrl or the controller's Y button is held down.
    /// </summary>
    public GameObject UnseenBlocksHighlighter;
    /// <summary>
    /// Indexed by the TAB_GROUPS constants; the array order is also the order Tab and the triggers
    /// cycle through.
    /// </summary>
    public GameObject[] TabOrder;

    /// <summary>
    /// theTeleportListBox's index.
    /// </summary>
    public int selectedTeleporter = -1;

    /// <summary>
    /// theItemScannerListBox's index.
    /// </summary>
    public int selectedScannerItem = 1;
    /// <summary>
    /// The group that the next ButtonActionInternal acts on; it is set separately from the focused
    /// TabOrderIdx.
    /// </summary>
    public int CurrTabGroup = 1;
    public int NumberItemIconsSelected;
    /// <summary>
    /// Tile position of each active teleporter, indexed by TeleporterID, used to place the marker
    /// and as the spawn point when teleporting.
    /// </summary>
    Vector2[] TeleporterInGamePos;

    /// <summary>
    /// Index into TabOrder of the focused group, or -1 before OpenWindow's first SetTabIdx.
    /// </summary>
    private int TabOrderIdx = -1;

    /// <summary>
    /// These next 6 are the currently selected ItemIconItem1-3
    /// </summary>
    int worldMapIconsItems1Type;
    /// <summary>
    /// A Type of -1 marks an empty slot; SetIconsItem fills the lowest empty slot and clears a slot
    /// when its item is unchecked.
    /// </summary>
    int worldMapIconsItems1ID;
    int worldMapIconsItems2Type;
    int worldMapIconsItems2ID;
    int worldMapIconsItems3Type;
    int worldMapIconsItems3ID;

    /// <summary>
    /// These next 6 are the saved ItemIconItem1-3 read from the game data.
    /// They are used to check the matching boxes when the list is loaded.
    /// </summary>
    int TMPworldMapIconsItems1Type;
    /// <summary>
    /// Filled by PopulateWorldMapItems from the current planet's columns of the GameData table and
    /// compared with each item row as the list is built.
    /// </summary>
    int TMPworldMapIconsItems1ID;
    int TMPworldMapIconsItems2Type;
    int TMPworldMapIconsItems2ID;
    int TMPworldMapIconsItems3Type;
    int TMPworldMapIconsItems3ID;

    /// <summary>
    /// Taken from the selected ShipPlanet on each OpenWindow; it picks the level size, teleporter
    /// names, saved item columns and the ItemDistribution bit that decides which items are listed.
    /// </summary>
    int planetID;

    #region ItemData

    /// <summary>
    /// These are the itemtypes and itemIDs that are being displayed in ItemIconItems1
    /// </summary>

    int itemIconsXrefIdx;

    /// <summary>
    /// Records which item a map item icon currently shows, so unchecking an item can hide exactly
    /// its icons.
    /// </summary>
    public class ItemData
    {
        public int itemType;
        public int itemID;
    }

    /// <summary>
    /// One entry per minimap item icon, sized in Awake and renewed on each OpenWindow; SetItemIcon
    /// writes it at the icon's child index and SetIconsItem reads it at the same index.
    /// </summary>
    ItemData[] itemIconData;
    #endregion

    /// <summary>
    /// This is used to force what ItemIconItem loads in
    /// </summary>
    int loadingItemIconForceNum;

    /// <summary>
    /// Every known map position of each item, keyed as "type:id"; OpenWindow clears it,
    /// AddPlanetItems fills it and SetIconsItem plots from it.
    /// </summary>
    Dictionary<string, List<Utils.IntVector2>> AllPlanetItems = new Dictionary<string, List<Utils.IntVector2>>();

    /// <summary>
    /// The checkboxes of the saved slots found while the scanner list is built, indexed by slot, so
    /// they can be switched on once the list is complete.
    /// </summary>
    Toggle[] tmpLoadingScannerItems = new Toggle[3];

    /// <summary>
    /// This is used for the repeating when you press and hold a key.
    /// </summary>
    private float keyDownStartTime = -1f;
    /// <summary>
    /// A first press acts at once; holding repeats only after 0.5 seconds, then at most every 0.1
    /// seconds.
    /// </summary>
    private float autoRepeatLastTime = -1f;
    /// <summary>
    /// False after a new key-down until AutoRepeatDelay lets the first move through.
    /// </summary>
    private bool autoRepeatDoneOne = false;

    /// <summary>
    /// Waits in real time, so the delay runs the same whatever Time.timeScale is.
    /// </summary>
    WaitForSecondsRealtime WFSR;

    /// <summary>
    /// The size of the HUD minimap's picture under the HUD, which it gets back when the map closes.
    /// </summary>
    Vector2 hudMapSize;

    /// <summary>
    /// False until the player first navigates; until then the controller's A button teleports
    /// straight away instead of needing to be held.
    /// </summary>
    bool hasTabbed;

    /// <summary>
    /// This is used for the Controller Button Press Animations
    /// </summary>
    float[] controllerButtonDownTime;


    /// <summary>
    /// Both arrays get their size once from the scene: one slot per teleporter list child, indexed
    /// by TeleporterID, and one per minimap item icon. The wait is as long as sound 9, so the
    /// button action runs once its click sound has finished. The HUD minimap's picture is still
    /// under the HUD here, before the first OpenWindow borrows it.
    /// </summary>
    void Awake()
    {
        WFSR = new WaitForSecondsRealtime(Globals.SoundController.GetLength(9));
        TeleporterInGamePos = new Vector2[theTeleportersListBox.content.childCount];
        itemIconData = new ItemData[Globals.GUI_Hud.MiniMap.ItemIcons.Length];
        hudMapSize = Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().sizeDelta;
    }

    /// <summary>
    /// Clearing the blocker on every enable keeps a reopened window usable after a pending button
    /// action.
    /// </summary>
    void OnEnable()
    {
        EnablePanel();
    }

    /// <summary>
    /// Compares references, so it is true only for the exact object stored at that TabOrder slot.
    /// </summary>
    public bool IsTabObject(GameObject theObj, int tabidx)
    {
        return TabOrder[tabidx] == theObj;
    }

    /// <summary>
    /// Creates the structure and styles around the planet map.
    /// </summary>
    public void OpenWindow()
    {
        // Hidden at the start so a highlight left from a previous opening does not show.
        UnseenBlocksHighlighter.SetActive(false);

        EnablePanel();
        this.gameObject.SetActive(true);
        Globals.GUIController.ModalShow(this.gameObject);
        GetComponent<PanelBackground>().CalcBackground();
        // The planet is read from the PlanetContainer child whose index is the ship teleporter's
        // SelectedPlanet.
        planetID = Globals.ShipTeleporter.PlanetContainer.transform.GetChild(Globals.ShipTeleporter.SelectedPlanet).GetComponent<ShipPlanet>().PlanetID;

        //If this level is Aura and we have 10 tokens we are in TerratorLevel
        Globals.DataStoreGeneral.IsTerratorLevel = false;
        if (Globals.GUIController.ComeFromAuraTerratorLevel(planetID) == true)
        {
            Globals.DataStoreGeneral.IsTerratorLevel = true;
        }

        // Starting at -1 makes the first SetItemIcon search begin at child 0 of the item icon
        // group.
        itemIconsXrefIdx = -1;

        // All three slots start empty here, before PopulateWorldMapItems switches the saved
        // checkboxes back on.
        worldMapIconsItems1Type = -1;
        worldMapIconsItems1ID = -1;
        worldMapIconsItems2Type = -1;
        worldMapIconsItems2ID = -1;
        worldMapIconsItems3Type = -1;
        worldMapIconsItems3ID = -1;
        TeleporterMarker.GetComponent<MarkerController>().MarketInit();

        // restore which icon groups are shown on the map
        PuzzleIconsCB.isOn = Globals.DataStoreGeneral.WorldMapPuzzleIcons;
        PortalIconsCB.isOn = Globals.DataStoreGeneral.WorldMapPortalIcons;
        ItemIconsCB.isOn = Globals.DataStoreGeneral.WorldMapItemIcons;
        MiscIconsCB.isOn = Globals.DataStoreGeneral.WorldMapMiscIcons;
        // Calling each handler directly applies the restored value to the minimap groups even when
        // setting isOn did not change it.
        OnChangeColorPuzzleIcons();
        OnChangeColorPortalIcons();
        OnChangeColorItemIcons();
        OnChangeColorMiscIcons();

        // Every teleporter row and hotspot is hidden first; only teleporters with status 2 are
        // shown again further down.
        for (int i = 0; i < theTeleportersListBox.content.childCount; i++)
        {
            if (Globals.DataStoreGeneral.IsTerratorLevel)
            {
                // On the Terrator level only the first row gets a new name; the other rows keep
                // whatever text they had.
                if (i == 0)
                {
                    theTeleportersListBox.content.GetChild(i).GetComponent<WorldMapTeleporterListBoxItem>().TheTeleporterListBoxItemText.text = "Frozen Lair";
                }
            }
            else
            {
                // Rows beyond the planet's name list keep their current text.
                if (i < Consts.TELEPORTER.TELEPORTER_NAMES[planetID].Length)
                {
                    theTeleportersListBox.content.GetChild(i).GetComponent<WorldMapTeleporterListBoxItem>().TheTeleporterListBoxItemText.text = Consts.TELEPORTER.TELEPORTER_NAMES[planetID][i];
                }
            }
            theTeleportersListBox.content.GetChild(i).gameObject.SetActive(false);
            TeleporterHSContainer.transform.GetChild(i).gameObject.SetActive(false);
        }

        TheTitle.text = "Planet Map - " + Consts.INVENT.ITEM_PLANET_TEXT.DESC[planetID];

        // first load the backdrop for the minimap, which is quick and simple - we wam to make sure we have this in place before we load the icons
        Texture2D tex2D = Globals.DataStoreDB.ReadMiniMapPNG(Globals.DataStoreGeneral.CurrGameID, planetID);
        // White shows the saved picture as is; black tints the blank texture used when no picture
        // was saved.
        if (tex2D)
        {

            Globals.GUI_Hud.MiniMap.spr.GetComponent<Image>().color = Color.white;
        }
        else
        {
            Globals.GUI_Hud.MiniMap.spr.GetComponent<Image>().color = Color.black;
        }

        // The HUD picture is moved into this panel; CloseWindow puts it back under the HUD minimap
        // with its stored size.
        Globals.GUI_Hud.MiniMap.spr.transform.SetParent(TheMiniMapContainer.transform);
        Globals.GUI_Hud.MiniMap.spr.transform.SetSiblingIndex(2);
        Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().localPosition = Vector3.zero;
        Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        // Display size is tiles × BLOCK_PIXEL_SIZE × WORLD_MAP_SCALE in each direction; with the 5
        // and 2.5 named below, a level 100 tiles wide gives 1250 units.
        Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().sizeDelta = new Vector2((int)Consts.LEVELS.LEVEL_SIZE[planetID].x * Consts.MINI_MAP.BLOCK_PIXEL_SIZE * Consts.MINI_MAP.WORLD_MAP_SCALE, (int)Consts.LEVELS.LEVEL_SIZE[planetID].y * Consts.MINI_MAP.BLOCK_PIXEL_SIZE * Consts.MINI_MAP.WORLD_MAP_SCALE);
        Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().sizeDelta = new Vector2((int)Consts.LEVELS.LEVEL_SIZE[planetID].x * Consts.MINI_MAP.BLOCK_PIXEL_SIZE * Consts.MINI_MAP.WORLD_MAP_SCALE, (int)Consts.LEVELS.LEVEL_SIZE[planetID].y * Consts.MINI_MAP.BLOCK_PIXEL_SIZE * Consts.MINI_MAP.WORLD_MAP_SCALE);
        Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        // The player icon is hidden while the map is open and shown again by CloseWindow.
        Globals.GUI_Hud.MiniMap.playerIcon.SetActive(false);

        // The sprite rectangle is taken from the level size, not from the texture, so the PNG must
        // be at least 5 times the level size in each direction. Point filtering keeps the
        // single-pixel tiles sharp when they are scaled up by 2.5. Without a saved PNG a blank
        // texture of that size stands in (the image is tinted black above).
        if (!tex2D)
        {
            tex2D = new Texture2D((int)Consts.LEVELS.LEVEL_SIZE[planetID].x * Consts.MINI_MAP.BLOCK_PIXEL_SIZE, (int)Consts.LEVELS.LEVEL_SIZE[planetID].y * Consts.MINI_MAP.BLOCK_PIXEL_SIZE);
        }
        // The pivot is the sprite's centre, which CalcMapPos relies on when it measures positions
        // from the middle of the picture.
        Sprite spr = Sprite.Create(tex2D, new Rect(0.0f, 0.0f, (int)Consts.LEVELS.LEVEL_SIZE[planetID].x * Consts.MINI_MAP.BLOCK_PIXEL_SIZE, (int)Consts.LEVELS.LEVEL_SIZE[planetID].y * Consts.MINI_MAP.BLOCK_PIXEL_SIZE), new Vector2(0.5f, 0.5f), 128f);
        spr.texture.filterMode = FilterMode.Point;
        spr.texture.wrapMode = TextureWrapMode.Clamp;
        Globals.GUI_Hud.MiniMap.spr.GetComponent<Image>().sprite = spr;

        int numPuzzles = Globals.DataStoreStats.NumPuzzles[planetID];
        int numPuzzlesCompleted = Globals.DataStoreStats.NumPuzzlesCompleted[planetID];

        // Aura's counters include the Terrator level's puzzles after Aura's own 10. With 14
        // puzzles and 12 solved, the Terrator level shows 2/4 and Aura shows 10/10.
        if (planetID == Consts.TELEPORTER.PLANETS.AURA)
        {
            if (Globals.DataStoreGeneral.IsTerratorLevel)
            {
                numPuzzles = numPuzzles - 10;
                numPuzzlesCompleted = numPuzzlesCompleted - 10;
            }
            else
            {
                numPuzzles = Mathf.Clamp(numPuzzles, 0, 10);
                numPuzzlesCompleted = Mathf.Clamp(numPuzzlesCompleted, 0, 10);
            }
        }

        PuzzlesSolved.text = string.Format("Puzzles Solved {0}/{1}", numPuzzlesCompleted, numPuzzles);

        // Item positions and map item icons are reset for the new planet; each icon gets a fresh
        // ItemData entry.
        AllPlanetItems.Clear();
        for (int i = 0; i < Globals.GUI_Hud.MiniMap.ItemIcons.Length; i++)
        {
            Globals.GUI_Hud.MiniMap.ItemIcons[i].transform.localScale = new Vector3(1f, 1f, 1f);
            Globals.GUI_Hud.MiniMap.ItemIcons[i].SetActive(false);
            itemIconData[i] = new ItemData();
        }

        // The returned positions are indexed by chest FixtureID and place the chest markers below.
        Vector2[] tilesDimensions = Globals.DataStoreDB.ReadGridDataWorldMap(planetID);

        // The focus rectangle is hidden and moved back under the screen scaler until SetTabIdx
        // shows it again.
        Globals.GUIController.FocusRect.SetActive(false);
        Globals.GUIController.FocusRect.transform.SetParent(Globals.GUIController.ScreenScalerUI.transform);

        foreach (Transform child in theItemScannerListBox.content.transform)
        {
            Destroy(child.gameObject);
        }

        // Slot indicators start hidden; SetIconsItem shows each one as its slot is filled.
        ItemScannerNums[0].SetActive(false);
        ItemScannerNums[1].SetActive(false);
        ItemScannerNums[2].SetActive(false);
        selectedScannerItem = 1;

        // You need the item scanner to see whats on the map
        if (Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CUSTOMIZE_EQUIPMENT, Consts.INVENT.ITEM_NAMES.CUSTOMIZE_ITEMS.EQUIPMENT.SCANNER_MINIMAP_ITEMS).ItemInvCount == 0)
        {
            ItemScannerDisable.SetActive(true);
        }
        else
        {
            ItemScannerDisable.SetActive(false);
            // Returns the list index of the first visible row in the first item section.
            selectedScannerItem = PopulateWorldMapItems();
        }
        // Objects of type 3 flash as graves, numbered 0, 1, 2 in the order the rows are read.
        int graveIdx = 0;
        Globals.GUI_Hud.MiniMap.RemoveAllFlashingGraves();
        foreach (DataStoreDB.DataFields.GamePhysObjData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GamePhysObjData, null, Globals.DataStoreGeneral.CurrGameID, planetID))
        {
            if (row.ObjectType == 3)
            {
                Globals.GUI_Hud.MiniMap.FlashGrave(graveIdx, (int)row.PosX, (int)row.PosY, true);
                graveIdx++;
            }
        }

        int chestIdx = 0;
        Globals.GUI_Hud.MiniMap.RemoveAllFlashingChests();
        // most puzzle chests are closed (and will FLASH), but some might be open, so we don't want them to FLASH (or be added) to this list
        // So first we'll mark the CLOSED chests in this table
        bool[] openChests = new bool[10];
        foreach (DataStoreDB.DataFields.GamePuzzleChestData rowChestData in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GamePuzzleChestData, null, Globals.DataStoreGeneral.CurrGameID, planetID))
        {
            if (rowChestData.ChestState == 1)
            {
                openChests[rowChestData.ChestID] = true;
            }
        }
        foreach (DataStoreDB.DataFields.GamePacketItemData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GamePacketItemData, null, Globals.DataStoreGeneral.CurrGameID, planetID))
        {
            // Packet items of fixture type 5 in a marked chest make that chest flash; clearing the
            // mark means a chest holding several packets flashes only once.
            if (row.FixtureType == 5 && openChests[row.FixtureID] == true)
            {
                Globals.GUI_Hud.MiniMap.FlashChest(chestIdx, (int)tilesDimensions[row.FixtureID].x, (int)tilesDimensions[row.FixtureID].y, true);
                openChests[row.FixtureID] = false;
                chestIdx++;
            }
        }

        selectedTeleporter = -1;
        int currentTeleport = -1;

        // reset the ListBox to show first item (since its a scrollRect setting the pos will not set the first item)
        theTeleportersListBox.content.anchoredPosition = new Vector3(0, 0, 0);

        // Only the last row's CurrentTeleport is kept; the teleporter it names is selected below,
        // which also places the marker. Until one is named, the first active one is selected.
        foreach (DataStoreDB.DataFields.GameWorldData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameWorldData, null, Globals.DataStoreGeneral.CurrGameID, planetID))
        {
            currentTeleport = (int)row.CurrentTeleport;
        }

        // A TeleporterID is used as the row index in the list, the hotspot container and
        // TeleporterInGamePos, so each ID must be lower than the number of rows.
        foreach (DataStoreDB.DataFields.GameTeleporterData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameTeleporterData, null, Globals.DataStoreGeneral.CurrGameID, planetID))
        {
            if (row.TeleporterStatus == 2)
            {
                theTeleportersListBox.content.GetChild(row.TeleporterID).gameObject.SetActive(true);
                theTeleportersListBox.content.GetChild(row.TeleporterID).GetComponent<WorldMapTeleporterListBoxItem>().TeleporterID = row.TeleporterID;
                TeleporterHSContainer.transform.GetChild(row.TeleporterID).GetComponent<RectTransform>().anchoredPosition = CalcMapPos(row.TeleporterPosX, row.TeleporterPosY);
                TeleporterHSContainer.transform.GetChild(row.TeleporterID).gameObject.SetActive(true);
                TeleporterHSContainer.transform.GetChild(row.TeleporterID).GetComponent<WorldMapTeleporterHS>().TeleporterID = row.TeleporterID;
                TeleporterInGamePos[row.TeleporterID] = new Vector2(row.TeleporterPosX, row.TeleporterPosY);
                // The first active teleporter is selected while nothing is selected; if the stored
                // current one comes later it replaces that choice.
                if (row.TeleporterID == currentTeleport || selectedTeleporter == -1)
                {
                    SelectTeleporter(row.TeleporterID);
                    TeleporterMarker.SetActive(true);
                }
            }
        }

        // Each of the four icon checkbox groups refreshes its status after the map and lists are
        // rebuilt.
        TabOrder[TAB_GROUPS.ICONS_ITEMS].GetComponent<FocusControlWorldMap>().WorldMapCheckBoxStatus();
        TabOrder[TAB_GROUPS.ICONS_PORTALS].GetComponent<FocusControlWorldMap>().WorldMapCheckBoxStatus();
        TabOrder[TAB_GROUPS.ICONS_PUZZLES].GetComponent<FocusControlWorldMap>().WorldMapCheckBoxStatus();
        TabOrder[TAB_GROUPS.ICONS_MISC].GetComponent<FocusControlWorldMap>().WorldMapCheckBoxStatus();

        // Each of the three planets warns once about its Terrator when all 10 tokens are held; the
        // stored flag stops the message from repeating.
        switch (planetID)
        {
            case Consts.TELEPORTER.PLANETS.TARTARUS:
                if (Globals.DataStoreGeneral.MsgFirstTerratorWarningTartarus == false && Globals.DataStoreInventory.NumberOfTokensGot(planetID, false) == 10)
                {
                    Globals.GUIController.DisplayPanelArgs("MSG_DIALOGUE", Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.TERRATOR_WARNING_TARTARUS);
                    Globals.DataStoreGeneral.MsgFirstTerratorWarningTartarus = true;
                    Globals.DataStorePirateMessages.IssueMsg(Consts.UI_INFO.GAME_MSGS.MSG.TERRATOR_WARNING_TARTARUS, false, true);
                }
                break;
            case Consts.TELEPORTER.PLANETS.METIS:
                if (Globals.DataStoreGeneral.MsgFirstTerratorWarningMetis == false && Globals.DataStoreInventory.NumberOfTokensGot(planetID, false) == 10)
                {
                    Globals.GUIController.DisplayPanelArgs("MSG_DIALOGUE", Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.TERRATOR_WARNING_METIS);
                    Globals.DataStoreGeneral.MsgFirstTerratorWarningMetis = true;
                    Globals.DataStorePirateMessages.IssueMsg(Consts.UI_INFO.GAME_MSGS.MSG.TERRATOR_WARNING_METIS, false, true);
                }
                break;
            case Consts.TELEPORTER.PLANETS.LELANTOS:
                if (Globals.DataStoreGeneral.MsgFirstTerratorWarningLelantos == false && Globals.DataStoreInventory.NumberOfTokensGot(planetID, false) == 10)
                {
                    Globals.GUIController.DisplayPanelArgs("MSG_DIALOGUE", Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.TERRATOR_WARNING_LELANTOS);
                    Globals.DataStoreGeneral.MsgFirstTerratorWarningLelantos = true;
                    Globals.DataStorePirateMessages.IssueMsg(Consts.UI_INFO.GAME_MSGS.MSG.TERRATOR_WARNING_LELANTOS, false, true);
                }
                break;
        }

        // The world map tutorial is shown once, and only after the main tutorial was shown.
        if (Globals.DataStoreGeneral.TutorialWasShown == true && Globals.DataStoreGeneral.TutorialWorldMapMessage == false)
        {
            Globals.DataStoreGeneral.TutorialWorldMapMessage = true;
            Globals.GUIController.DisplayPanelArgs("MSG_DIALOGUE", Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.TUTORIAL_WORLD_MAP);
            Globals.DataStorePirateMessages.IssueMsg(Consts.UI_INFO.GAME_MSGS.MSG.TUTORIAL_WORLD_MAP, false, true);
        }
        // Shown once after the game is complete, with its stored flag keeping it from showing
        // again.
        if (Globals.DataStoreInventory.IsGameComplete() && Globals.DataStoreGeneral.GameCompleteTeleportMsg == false)
        {
            Globals.DataStoreGeneral.GameCompleteTeleportMsg = true;
            Globals.GUIController.DisplayPanelArgs("MSG_DIALOGUE", Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.GAME_COMPLETE_TELEPORT);
            Globals.DataStorePirateMessages.IssueMsg(Consts.UI_INFO.GAME_MSGS.MSG.GAME_COMPLETE_TELEPORT, false, true);
        }

        // IsTerratorLevel is only true while the window is being built. CalcMapPos does not read
        // it, so markers drawn later keep the Terrator level's place.
        Globals.DataStoreGeneral.IsTerratorLevel = false;

        // With the index at -1, SetTabIdx treats the next group as new and has no old group to
        // clear. A controller starts in the teleporter list; keyboard and mouse start on the
        // Teleport button.
        TabOrderIdx = -1;
        if (Globals.DataStoreGeneral.IsControllerActive())
        {
            SetTabIdx(TabOrder[TAB_GROUPS.TELEPORTERS]);
            ChangeTabGroup(TAB_GROUPS.TELEPORTERS);
        }
        else
        {
            SetTabIdx(TabOrder[TAB_GROUPS.TELEPORT]);
            ChangeTabGroup(TAB_GROUPS.TELEPORT);
        }

        // All hold-to-press animations start hidden.
        for (int i = 0; i < WorldMapButtons.Length; i++)
        {
            if (WorldMapButtons[i].ControllerDownAnim != null)
            {
                WorldMapButtons[i].ControllerDownAnim.gameObject.SetActive(false);
            }
        }

        hasTabbed = false;

        // A zero entry means that button is not being held; ControllerButtonPress stores the press
        // time here.
        controllerButtonDownTime = new float[3];

        // Registers the help-text setup with the GUI controller; CloseWindow passes false for the
        // same method.
        Globals.GUIController.ControllerPluginDelegate(ControllerPluginSetup, true);
    }

    /// <summary>
    /// Writes the help line for the current input device; the controller sprite numbers are shifted
    /// by PS4_SPRITE_OFFSET for the PS controller type.
    /// </summary>
    private void ControllerPluginSetup()
    {
        if (Globals.DataStoreGeneral.IsControllerActive())
        {
            int offset = 0;
            if (Globals.DataStoreGeneral.ControllerType == Consts.CONTROLLERS.TYPES.PS)
            {
                offset = Consts.CONTROLLERS.MSG_SPRITES.PS4_SPRITE_OFFSET;
            }
            TheHelpText2.text = string.Format("Hold <sprite={0}> to highlight unseen blocks.<br>", 22 + offset) +
                               string.Format("Change fields with <sprite={0}> & <sprite={1}>. Toggle checkboxes with <sprite={2}> left/right.", 8 + offset, 10 + offset, 11 + offset);
        }
        else
        {
            TheHelpText2.text = "Hold the <ctrl> key to highlight unseen blocks.";
        }
    }

    /// <summary>
    /// Turns a tile position into an anchored position measured from the centre of the map picture.
    /// With scaled block size s and picture size W × H, tile (0, 0) gives (s − W/2, s − H/2), the
    /// far corner of that tile. It reads the picture's current size, so it must run after
    /// OpenWindow has sized it.
    /// </summary>
    public Vector2 CalcMapPos(int x, int y)
    {
        int tileX = x;
        int tileY = y;

        // The Terrator level is smaller than the Aura map and is drawn centred on it, so its
        // coordinates are shifted by half the size difference. The map shows it by the same test
        // that OpenWindow sets IsTerratorLevel from, which holds after OpenWindow clears that flag.
        if (Globals.GUIController.ComeFromAuraTerratorLevel(planetID))
        {
            tileX = tileX + ((int)(Consts.LEVELS.LEVEL_SIZE[0].x - Consts.LEVELS.TERRATOR_LEVEL_SIZE[0].x) / 2);
            tileY = tileY + ((int)(Consts.LEVELS.LEVEL_SIZE[0].y - Consts.LEVELS.TERRATOR_LEVEL_SIZE[0].y) / 2);
        }

        float cornerX = (tileX + 1) * Consts.MINI_MAP.WORLD_MAP_BLOCK_SIZE_SCALLED;
        float cornerY = (tileY + 1) * Consts.MINI_MAP.WORLD_MAP_BLOCK_SIZE_SCALLED;
        float posX = cornerX - Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().sizeDelta.x / 2;
        float posY = cornerY - Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().sizeDelta.y / 2;
        return new Vector2(posX, posY);
    }

    /// <summary>
    /// Does nothing when t is already selected. Otherwise it moves the marker and the row
    /// highlight, scrolls the row into view and records the choice; the row only gets focus when
    /// the teleporter list is the focused group. TeleporterInGamePos[t] must already be set.
    /// </summary>
    public void SelectTeleporter(int t)
    {
        if (t != selectedTeleporter)
        {
            TeleporterMarker.GetComponent<RectTransform>().anchoredPosition = CalcMapPos((int)TeleporterInGamePos[t].x, (int)TeleporterInGamePos[t].y);
            TeleporterMarker.GetComponent<MarkerController>().ResetMarker();
            TeleporterListBoxSelectedItem.transform.SetParent(theTeleportersListBox.content.GetChild(t));
            TeleporterListBoxSelectedItem.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            TeleporterListBoxSelectedItem.transform.SetAsFirstSibling();
            ScrollLBItemIntoView(TAB_GROUPS.TELEPORTERS, t);
            selectedTeleporter = t;
            if (TabOrderIdx == TAB_GROUPS.TELEPORTERS)
            {
                TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(t).GetComponent<FocusControlWorldMap>().SetFocus(false);
            }
        }
    }

    /// <summary>
    /// Dividing world positions by the canvas scale puts the row and the viewport in canvas units.
    /// The first test moves the content when the row's lower edge is below the viewport's, the
    /// second when its upper edge is above the viewport's.
    /// </summary>
    private void ScrollLBItemIntoView(int tabType, int item)
    {
        Vector3 CanvasLocalScale = Globals.GUIController.mainCanvas.GetComponent<RectTransform>().localScale;

        float itemTop = TabOrder[tabType].GetComponent<ScrollRect>().content.GetChild(item).GetComponent<RectTransform>().position.y / CanvasLocalScale.y - (TabOrder[tabType].GetComponent<ScrollRect>().content.GetChild(item).GetComponent<RectTransform>().rect.size.y) / 2;
        float viewportTop = TabOrder[tabType].GetComponent<ScrollRect>().viewport.position.y / CanvasLocalScale.y - TabOrder[tabType].GetComponent<ScrollRect>().viewport.rect.size.y / 2;

        if (itemTop < viewportTop)
        {
            // Distance from the top of the content to the row's lower edge; for a row at y -230
            // and 40 high this is 250, and with a 200 high viewport and spacing 5 the content
            // moves to 55.
            float nextRowPos = Mathf.Abs(TabOrder[tabType].GetComponent<ScrollRect>().content.GetChild(item).GetComponent<RectTransform>().localPosition.y) + (TabOrder[tabType].GetComponent<ScrollRect>().content.GetChild(item).GetComponent<RectTransform>().rect.size.y) / 2;
            TabOrder[tabType].GetComponent<ScrollRect>().content.anchoredPosition = new Vector3(0, (nextRowPos - TabOrder[tabType].GetComponent<ScrollRect>().viewport.rect.size.y) + TabOrder[tabType].GetComponent<ScrollRect>().content.GetComponent<VerticalLayoutGroup>().spacing, 0);
        }

        float itemBottom = TabOrder[tabType].GetComponent<ScrollRect>().content.GetChild(item).GetComponent<RectTransform>().position.y / CanvasLocalScale.y + (TabOrder[tabType].GetComponent<ScrollRect>().content.GetChild(item).GetComponent<RectTransform>().rect.size.y) / 2;
        float viewportBottom = TabOrder[tabType].GetComponent<ScrollRect>().viewport.position.y / CanvasLocalScale.y + TabOrder[tabType].GetComponent<ScrollRect>().viewport.rect.size.y / 2;

        if (itemBottom > viewportBottom)
        {
            // Distance from the top of the content to the row's upper edge; for the row at -230
            // and 40 high this is 210, and the content moves to 200, leaving 10 units above the
            // row.
            float nextRowPos = Mathf.Abs(TabOrder[tabType].GetComponent<ScrollRect>().content.GetChild(item).GetComponent<RectTransform>().localPosition.y) - (TabOrder[tabType].GetComponent<ScrollRect>().content.GetChild(item).GetComponent<RectTransform>().rect.size.y) / 2;
            TabOrder[tabType].GetComponent<ScrollRect>().content.anchoredPosition = new Vector3(0, nextRowPos - 10, 0);
        }
    }

    /// <summary>
    /// Returns true for the first move after a key-down, then only once the key has been held over
    /// 0.5 seconds and over 0.1 seconds have passed since the last move. Pressed at 0: moves at 0,
    /// not at 0.3, again at 0.51, then about every 0.1 seconds.
    /// </summary>
    private bool AutoRepeatDelay()
    {
        bool autoRepeatOk = false;

        if (!autoRepeatDoneOne)
        {
            autoRepeatOk = true;
        }
        else if (autoRepeatDoneOne && (Time.unscaledTime - keyDownStartTime) > 0.5f && (Time.unscaledTime - autoRepeatLastTime) > 0.1f)
        {
            autoRepeatOk = true;
        }

        if (autoRepeatOk)
        {
            autoRepeatDoneOne = true;
            autoRepeatLastTime = Time.unscaledTime;
        }

        return autoRepeatOk;
    }

    /// <summary>
    /// This is used for the keyboard/controller motions and actions
    /// </summary>
    private void Update()
    {
        // Input is ignored while the game is paused, while more than one modal panel is open, or
        // while the ship computer's screen blocker is showing.
        if (Time.timeScale == 0.0f || Globals.GUIController.IsManyModal() || Globals.ShipComputer.ScreenDisable.activeInHierarchy)
        {
            return;
        }

        // Escape or the controller's cancel button closes the map, and nothing else is handled
        // this frame.
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape) || Globals.GUIController.InputNavUI_GetControllerCancelUpDown())
        {
            CloseWindow();
            return;
        }

        if (UnseenBlocksHighlighter.activeSelf)
        {
            if (!Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.RightControl) && !Globals.GUIController.InputNavUI_GetControllerHeld(Consts.CONTROLLERS.BUTTON.Y))
            {
                UnseenBlocksHighlighter.SetActive(false);
            }
        }
        else
        {
            if (Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.Y))
            {
                UnseenBlocksHighlighter.SetActive(true);
            }
        }

        // Lets the focused group's checkbox be toggled by the GUI controller's checkbox input.
        Globals.GUIController.InputNavUI_CheckBoxToggleChk(TabOrder[TabOrderIdx]);

        // In the scanner list, Space or Return flips the selected row's checkbox, and the nav
        // helper may toggle it as well.
        if (TabOrderIdx == TAB_GROUPS.ITEM_SCANNER)
        {
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return))
            {
                TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(selectedScannerItem).GetComponent<WorldMapIconsItem>().TheChkBox.isOn = !TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(selectedScannerItem).GetComponent<WorldMapIconsItem>().TheChkBox.isOn;
            }
            Globals.GUIController.InputNavUI_CheckBoxToggleChk(TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(selectedScannerItem).GetComponent<WorldMapIconsItem>().TheChkBox.gameObject);
        }

        // Any new key-down restarts the repeat timing, so the first move of each press is
        // immediate.
        if (Globals.GUIController.InputNavUI_AnyKeyDown())
        {
            keyDownStartTime = Time.unscaledTime;
            autoRepeatLastTime = Time.unscaledTime;
            autoRepeatDoneOne = false;
        }

        // Moves within a list only happen when exactly one navigation key is held; pressing two
        // arrows together does nothing. The arrows are counted directly and the controller's
        // directions through the nav helper, so an arrow press and the d-pad each count once.
        int numKeysDown = 0;
        if (Input.anyKey)
        {
            numKeysDown += Input.GetKey(KeyCode.DownArrow) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.S) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.UpArrow) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.W) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.Home) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.End) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.PageDown) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.PageUp) ? 1 : 0;
        }
        numKeysDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.LeftArrow, true) ? 1 : 0;
        numKeysDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.RightArrow, true) ? 1 : 0;
        numKeysDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.UpArrow, true) ? 1 : 0;
        numKeysDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.DownArrow, true) ? 1 : 0;

        // The up/down, page and home/end keys move within the list boxes, tab and the controller change fields
        bool listKeyDown = Globals.GUIController.InputNavUI_GetKey(KeyCode.DownArrow)
            || Globals.GUIController.InputNavUI_GetKey(KeyCode.UpArrow)
            || Globals.GUIController.InputNavUI_GetKey(KeyCode.PageDown)
            || Globals.GUIController.InputNavUI_GetKey(KeyCode.PageUp)
            || Globals.GUIController.InputNavUI_GetKey(KeyCode.Home)
            || Globals.GUIController.InputNavUI_GetKey(KeyCode.End);
        // Any list key counts as navigation too, so after it the controller's A button needs to be
        // held to teleport.
        if (listKeyDown
            || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab)
            || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.LT)
            || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.RT))
        {
            hasTabbed = true;
            // List moves happen only in the focused list and only when a list key caused this
            // branch; Tab and the triggers fall through to the tab change below.
            if (selectedTeleporter != -1 && TabOrderIdx == TAB_GROUPS.TELEPORTERS && listKeyDown)
            {
                if (numKeysDown == 1)
                {
                    if (Globals.GUIController.InputNavUI_GetKey(KeyCode.DownArrow)) // key down
                    {
                        if (AutoRepeatDelay())
                        {
                            // A move down needs at least one row below; hidden rows are skipped,
                            // and with no visible row below the selection stays put.
                            if (selectedTeleporter <= (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.childCount - 2))
                            {
                                for (int i = selectedTeleporter + 1; i < TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.childCount; i++)
                                {
                                    if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy == true)
                                    {
                                        SelectTeleporter(i);
                                        TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(false);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (Globals.GUIController.InputNavUI_GetKey(KeyCode.UpArrow)) // key up
                    {
                        if (AutoRepeatDelay())
                        {
                            // A move up skips hidden rows the same way and stays put at the top
                            // row.
                            if (selectedTeleporter > 0)
                            {
                                for (int i = (selectedTeleporter - 1); i >= 0; i--)
                                {
                                    if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy == true)
                                    {
                                        SelectTeleporter(i);
                                        TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(false);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (!Globals.GUIController.InputNavUI_GetKey(KeyCode.PageDown) && !Globals.GUIController.InputNavUI_GetKey(KeyCode.PageUp))
                    {
                        if (Globals.GUIController.InputNavUI_GetKey(KeyCode.Home)) // first teleporter
                        {
                            for (int i = 0; i < TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.childCount; i++)
                            {
                                if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy == true)
                                {
                                    SelectTeleporter(i);
                                    TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(false);
                                    break;
                                }
                            }
                        }
                        else if (Globals.GUIController.InputNavUI_GetKey(KeyCode.End)) // last teleporter
                        {
                            for (int i = TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.childCount - 1; i >= 0; i--)
                            {
                                if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy == true)
                                {
                                    SelectTeleporter(i);
                                    TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(false);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (selectedScannerItem != -1 && TabOrderIdx == TAB_GROUPS.ITEM_SCANNER && listKeyDown)
            {
                if (numKeysDown == 1)
                {
                    if (Globals.GUIController.InputNavUI_GetKey(KeyCode.DownArrow))
                    {
                        if (AutoRepeatDelay())
                        {
                            if (selectedScannerItem <= (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.childCount - 2))
                            {
                                for (int i = selectedScannerItem + 1; i < TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.childCount; i++)
                                {
                                    if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy == true && TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<WorldMapIconsItem>())
                                    {
                                        selectedScannerItem = i;
                                        TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(false);
                                        ScrollLBItemIntoView(TAB_GROUPS.ITEM_SCANNER, i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (Globals.GUIController.InputNavUI_GetKey(KeyCode.UpArrow))
                    {
                        if (AutoRepeatDelay())
                        {
                            if (selectedScannerItem > 0)
                            {
                                for (int i = selectedScannerItem - 1; i >= 0; i--)
                                {
                                    if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy == true && TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<WorldMapIconsItem>())
                                    {
                                        selectedScannerItem = i;
                                        TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(false);
                                        ScrollLBItemIntoView(TAB_GROUPS.ITEM_SCANNER, i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (!Globals.GUIController.InputNavUI_GetKey(KeyCode.PageDown) && !Globals.GUIController.InputNavUI_GetKey(KeyCode.PageUp))
                    {
                        if (Globals.GUIController.InputNavUI_GetKey(KeyCode.Home))
                        {
                            for (int i = 0; i < TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.childCount; i++)
                            {
                                if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy == true && TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<WorldMapIconsItem>())
                                {
                                    selectedScannerItem = i;
                                    TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(false);
                                    ScrollLBItemIntoView(TAB_GROUPS.ITEM_SCANNER, i);
                                    break;
                                }
                            }
                        }
                        else if (Globals.GUIController.InputNavUI_GetKey(KeyCode.End))
                        {
                            for (int i = TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.childCount - 1; i >= 0; i--)
                            {
                                if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy == true && TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<WorldMapIconsItem>())
                                {
                                    selectedScannerItem = i;
                                    TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(false);
                                    ScrollLBItemIntoView(TAB_GROUPS.ITEM_SCANNER, i);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The rest change the tab group and do NOT use autoRepeat
            else
            {
                // Shift, Up or the left trigger moves back through TabOrder, wrapping from 0 to
                // the last entry. Icon groups whose DisablePanel is showing are skipped, the GUI
                // controller decides for the other entries, and the scanner is skipped while it is
                // disabled. The loop ends only on an entry that is not skipped.
                int newTabIdx = TabOrderIdx;
                if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.LT))
                {
                    bool skip = true;
                    while (skip)
                    {
                        newTabIdx--;
                        if (newTabIdx < 0)
                        {
                            newTabIdx = TabOrder.Length - 1;
                        }
                        if (!((newTabIdx == TAB_GROUPS.ICONS_PUZZLES || newTabIdx == TAB_GROUPS.ICONS_PORTALS || newTabIdx == TAB_GROUPS.ICONS_ITEMS || newTabIdx == TAB_GROUPS.ICONS_MISC) && TabOrder[newTabIdx].GetComponent<FocusControlWorldMap>() && TabOrder[newTabIdx].GetComponent<FocusControlWorldMap>().DisablePanel.activeSelf))
                        {
                            skip = Globals.GUIController.ControllerSkipThisObject(TabOrder[newTabIdx].GetComponent<WorldMapButton>());
                            if (skip == false && newTabIdx == TAB_GROUPS.ITEM_SCANNER && ItemScannerDisable.activeInHierarchy)
                            {
                                skip = true;
                            }
                        }
                    }
                    // Marking the repeat as used, with new times, stops a held key from moving
                    // again before the repeat delay.
                    autoRepeatDoneOne = true;
                    autoRepeatLastTime = Time.unscaledTime;
                    keyDownStartTime = autoRepeatLastTime;
                }
                // Tab, Down or the right trigger moves forward with the same skip rules, wrapping
                // from the last entry to 0; Shift+Tab was handled above.
                if (!Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.RightShift))
                {
                    if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.RT))
                    {
                        bool skip = true;
                        while (skip)
                        {
                            newTabIdx++;
                            if (newTabIdx > TabOrder.Length - 1)
                            {
                                newTabIdx = 0;
                            }
                            if (!((newTabIdx == TAB_GROUPS.ICONS_PUZZLES || newTabIdx == TAB_GROUPS.ICONS_PORTALS || newTabIdx == TAB_GROUPS.ICONS_ITEMS || newTabIdx == TAB_GROUPS.ICONS_MISC) && TabOrder[newTabIdx].GetComponent<FocusControlWorldMap>() && TabOrder[newTabIdx].GetComponent<FocusControlWorldMap>().DisablePanel.activeSelf))
                            {
                                skip = Globals.GUIController.ControllerSkipThisObject(TabOrder[newTabIdx].GetComponent<WorldMapButton>());
                                if (skip == false && newTabIdx == TAB_GROUPS.ITEM_SCANNER && ItemScannerDisable.activeInHierarchy)
                                {
                                    skip = true;
                                }
                            }
                        }

                        autoRepeatDoneOne = true;
                        autoRepeatLastTime = Time.unscaledTime;
                    }
                }
                // When the index did not change, SetTabIdx returns without doing anything.
                SetTabIdx(TabOrder[newTabIdx]);
            }
        }

        // If we are in the right tabgroup and press enter, or click with the mouse then click it
        if (Globals.GUIController.KeyBoardMouseClick() && TabOrder[TabOrderIdx].GetComponent<WorldMapButton>())
        {
            // Only clicks when the focused group is a button; the two lists and the checkboxes are
            // not clicked here.
            TabOrder[TabOrderIdx].GetComponent<WorldMapButton>().ClickButton();
        }
        // For these next two, they force the group and action even if you are in another tabgroup
        if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.X))
        {
            ChangeTabGroup(TAB_GROUPS.HELP);
            ButtonAction();
        }
        // T, or the controller's A before any navigation, teleports at once whatever is focused.
        if (Input.GetKeyDown(KeyCode.T) || (!hasTabbed && Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A)))
        {
            ChangeTabGroup(TAB_GROUPS.TELEPORT);
            ButtonAction();
        }

        // After navigation, A must be held for a second on button 1 before it teleports.
        if (hasTabbed)
        {
            ControllerButtonPress(Consts.CONTROLLERS.BUTTON.A, 1);
        }
    }

    /// <summary>
    /// Saves the chosen item slots before hiding the window, so they are written even when the
    /// window is closed by teleporting. The minimap picture that OpenWindow borrowed goes back
    /// under the HUD's minimap with its own size, and shows its icon layers (which this map's
    /// checkboxes hide only here) and the player icon again.
    /// </summary>
    public void CloseWindow()
    {
        // The slots are saved before the HUD picture is given back, while planetID still names
        // this planet.
        WorldMapSaveData();
        Globals.GUI_Hud.MiniMap.spr.transform.SetParent(Globals.GUI_Hud.MiniMap.transform, false);
        Globals.GUI_Hud.MiniMap.spr.GetComponent<RectTransform>().sizeDelta = hudMapSize;
        Globals.GUI_Hud.MiniMap.PuzzleNumbersGroup.SetActive(true);
        Globals.GUI_Hud.MiniMap.PortalNumbersGroup.SetActive(true);
        Globals.GUI_Hud.MiniMap.ItemsNumbersGroup.SetActive(true);
        Globals.GUI_Hud.MiniMap.MiscIconsGroup.SetActive(true);
        Globals.GUI_Hud.MiniMap.playerIcon.SetActive(true);
        // Deactivating the object stops Update; it also stops coroutines running on this
        // behaviour.
        this.gameObject.SetActive(false);
        Globals.GUIController.ModalHide();
        Globals.GUIController.PanelClosed();
        Globals.GUIController.ControllerPluginDelegate(ControllerPluginSetup, false);
    }

    /// <summary>
    /// Selects the object in the EventSystem only when it is not already selected, and always
    /// records the index.
    /// </summary>
    private void FocusItem(int item)
    {
        if (EventSystem.current.currentSelectedGameObject != TabOrder[item])
        {
            EventSystem.current.SetSelectedGameObject(TabOrder[item]);
        }
        TabOrderIdx = item;
    }

    /// <summary>
    /// Only chooses what the next ButtonActionInternal does; focus and highlights are not changed.
    /// </summary>
    public void ChangeTabGroup(int newGroup)
    {
        CurrTabGroup = newGroup;
    }

    /// <summary>
    /// Turning the component off stops Update, so input is ignored during the click sound; a
    /// coroutine already started keeps running while the component is disabled.
    /// </summary>
    private void DisablePanel()
    {
        this.enabled = false;
        PanelDisable.SetActive(true);
    }

    public void EnablePanel()
    {
        this.enabled = true;
        PanelDisable.SetActive(false);
    }

    /// <summary>
    /// The panel is blocked before the sound starts, so a second press cannot start another action
    /// before this one runs.
    /// </summary>
    public void ButtonAction()
    {
        DisablePanel();
        Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
        StartCoroutine(ButtonActionInternal());
    }

    /// <summary>
    /// Waits out the click sound, then acts on whichever group CurrTabGroup holds at that moment.
    /// Teleporting first stores the selected teleporter as the world's current one and its
    /// position as the spawn point.
    /// </summary>
    public IEnumerator ButtonActionInternal()
    {
        yield return WFSR;
        switch (CurrTabGroup)
        {
            case TAB_GROUPS.HELP:
                Globals.GUIController.DisplayPanel("WORLD_MAP_HELP");
                break;
            case TAB_GROUPS.TELEPORT:
                // The teleporter's tile position becomes the spawn point, and storing it as
                // CurrentTeleport makes the next OpenWindow select it again; a teleporter must be
                // selected.
                Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameWorldData, new DataStoreDB.DataFields.GameWorldData
                {
                    SpawnPosX = TeleporterInGamePos[selectedTeleporter].x,
                    SpawnPosY = TeleporterInGamePos[selectedTeleporter].y,
                    CurrentTeleport = selectedTeleporter
                }, Globals.DataStoreGeneral.CurrGameID, planetID);
                // Teleport first, then close, which also saves the item slots.
                Globals.ShipTeleporter.TeleportButton.TeleportToWorld();
                CloseWindow();
                break;
            case TAB_GROUPS.CANCEL:
                CloseWindow();
                break;
        }
    }

    /// <summary>
    /// Checking puts the item in the lowest empty slot that loadingItemIconForceNum allows (-1
    /// allows any) and plots every stored position of it. With slot 1 empty and slot 2 taken, a new
    /// item goes to slot 1. With all three slots taken nothing is assigned or plotted. Unchecking
    /// clears the item's slot and hides all of its map icons.
    /// </summary>
    public void SetIconsItem(int itemType, int itemID, bool chk, GameObject TheCB)
    {
        if (chk)
        {
            bool done = false;
            if (worldMapIconsItems1Type == -1)
            {
                if (loadingItemIconForceNum == -1 || loadingItemIconForceNum == 0)
                {
                    worldMapIconsItems1Type = itemType;
                    worldMapIconsItems1ID = itemID;
                    TheCB.GetComponent<WorldMapIconsItem>().TheIcon.SetActive(true);
                    TheCB.GetComponent<WorldMapIconsItem>().TheIcon.GetComponent<Image>().sprite = ItemNumbers[0];
                    ItemScannerNums[0].SetActive(true);
                    done = true;
                }
            }
            if (!done && worldMapIconsItems2Type == -1)
            {
                if (loadingItemIconForceNum == -1 || loadingItemIconForceNum == 1)
                {
                    worldMapIconsItems2Type = itemType;
                    worldMapIconsItems2ID = itemID;
                    TheCB.GetComponent<WorldMapIconsItem>().TheIcon.SetActive(true);
                    TheCB.GetComponent<WorldMapIconsItem>().TheIcon.GetComponent<Image>().sprite = ItemNumbers[1];
                    ItemScannerNums[1].SetActive(true);
                    done = true;
                }
            }
            if (!done && worldMapIconsItems3Type == -1)
            {
                if (loadingItemIconForceNum == -1 || loadingItemIconForceNum == 2)
                {
                    worldMapIconsItems3Type = itemType;
                    worldMapIconsItems3ID = itemID;
                    TheCB.GetComponent<WorldMapIconsItem>().TheIcon.SetActive(true);
                    TheCB.GetComponent<WorldMapIconsItem>().TheIcon.GetComponent<Image>().sprite = ItemNumbers[2];
                    ItemScannerNums[2].SetActive(true);
                    done = true;
                }
            }
            // Only an item that got a slot is plotted, each recorded position getting its own
            // icon.
            if (done)
            {
                string key = itemType + ":" + itemID;
                if (AllPlanetItems.ContainsKey(key))
                {
                    for (int i = 0; i < AllPlanetItems[key].Count; i++)
                    {
                        SetItemIcon(itemType, itemID, AllPlanetItems[key][i].X, AllPlanetItems[key][i].Y);
                    }
                }
            }
        }
        else
        {
            bool done = false;
            if (worldMapIconsItems1Type == itemType && worldMapIconsItems1ID == itemID)
            {
                worldMapIconsItems1Type = -1;
                worldMapIconsItems1ID = -1;
                TheCB.GetComponent<WorldMapIconsItem>().TheIcon.SetActive(false);
                ItemScannerNums[0].SetActive(false);
                done = true;
            }
            else if (worldMapIconsItems2Type == itemType && worldMapIconsItems2ID == itemID)
            {
                worldMapIconsItems2Type = -1;
                worldMapIconsItems2ID = -1;
                TheCB.GetComponent<WorldMapIconsItem>().TheIcon.SetActive(false);
                ItemScannerNums[1].SetActive(false);
                done = true;
            }
            else if (worldMapIconsItems3Type == itemType && worldMapIconsItems3ID == itemID)
            {
                worldMapIconsItems3Type = -1;
                worldMapIconsItems3ID = -1;
                TheCB.GetComponent<WorldMapIconsItem>().TheIcon.SetActive(false);
                ItemScannerNums[2].SetActive(false);
                done = true;
            }
            if (done)
            {
                // Every map icon recorded for this item is hidden, wherever SetItemIcon placed it.
                for (int i = 0; i < itemIconData.Length; i++)
                {
                    if (itemIconData[i].itemType == itemType && itemIconData[i].itemID == itemID)
                    {
                        Globals.GUI_Hud.MiniMap.ItemIcons[i].gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes a slot number from 1 to 3, unlike the 0-based slots elsewhere. It selects, focuses and
    /// scrolls to the list row of that slot's item; an empty slot or any other number does nothing.
    /// </summary>
    public void ScrollToItemIconNum(int itemIconNum)
    {
        int itemType = -1;
        int itemID = -1;
        switch (itemIconNum)
        {
            case 1:
                itemType = worldMapIconsItems1Type;
                itemID = worldMapIconsItems1ID;
                break;
            case 2:
                itemType = worldMapIconsItems2Type;
                itemID = worldMapIconsItems2ID;
                break;
            case 3:
                itemType = worldMapIconsItems3Type;
                itemID = worldMapIconsItems3ID;
                break;
        }
        if (itemID != -1)
        {
            for (int i = 0; i < TabOrder[TAB_GROUPS.ITEM_SCANNER].GetComponent<ScrollRect>().content.childCount; i++)
            {
                if (TabOrder[TAB_GROUPS.ITEM_SCANNER].GetComponent<ScrollRect>().content.GetChild(i).gameObject.activeInHierarchy
                    && TabOrder[TAB_GROUPS.ITEM_SCANNER].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<WorldMapIconsItem>()
                    && TabOrder[TAB_GROUPS.ITEM_SCANNER].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<WorldMapIconsItem>().ItemType == itemType
                    && TabOrder[TAB_GROUPS.ITEM_SCANNER].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<WorldMapIconsItem>().ItemID == itemID)
                {
                    selectedScannerItem = i;
                    TabOrder[TAB_GROUPS.ITEM_SCANNER].GetComponent<ScrollRect>().content.GetChild(i).GetComponent<FocusControlWorldMap>().SetFocus(true);
                    ScrollLBItemIntoView(TAB_GROUPS.ITEM_SCANNER, i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Each of these four handlers shows or hides one minimap icon group and stores the choice so
    /// the next OpenWindow restores it.
    /// </summary>
    public void OnChangeColorPuzzleIcons()
    {
        Globals.GUI_Hud.MiniMap.PuzzleNumbersGroup.SetActive(PuzzleIconsCB.isOn);
        Globals.DataStoreGeneral.WorldMapPuzzleIcons = PuzzleIconsCB.isOn;
    }
    public void OnChangeColorPortalIcons()
    {
        Globals.GUI_Hud.MiniMap.PortalNumbersGroup.SetActive(PortalIconsCB.isOn);
        Globals.DataStoreGeneral.WorldMapPortalIcons = PortalIconsCB.isOn;
    }
    public void OnChangeColorItemIcons()
    {
        Globals.GUI_Hud.MiniMap.ItemsNumbersGroup.SetActive(ItemIconsCB.isOn);
        Globals.DataStoreGeneral.WorldMapItemIcons = ItemIconsCB.isOn;
    }
    public void OnChangeColorMiscIcons()
    {
        Globals.GUI_Hud.MiniMap.MiscIconsGroup.SetActive(MiscIconsCB.isOn);
        Globals.DataStoreGeneral.WorldMapMiscIcons = MiscIconsCB.isOn;
    }

    /// <summary>
    /// Reads the saved slots, builds the five item sections, then switches on the saved checkboxes.
    /// Only the first section's starting row is returned, as the first selection.
    /// </summary>
    private int PopulateWorldMapItems()
    {
        int selectScannerItemNum = 1;

        // GameData is read for the whole game (planet -1); if several rows come back, the last
        // one's values are kept.
        foreach (DataStoreDB.DataFields.GameData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameData, null, Globals.DataStoreGeneral.CurrGameID, -1))
        {
            switch (planetID)
            {
                case Consts.TELEPORTER.PLANETS.METIS:
                    TMPworldMapIconsItems1Type = (int)row.MiniMapMetisIconsItems1Type;
                    TMPworldMapIconsItems1ID = (int)row.MiniMapMetisIconsItems1ID;
                    TMPworldMapIconsItems2Type = (int)row.MiniMapMetisIconsItems2Type;
                    TMPworldMapIconsItems2ID = (int)row.MiniMapMetisIconsItems2ID;
                    TMPworldMapIconsItems3Type = (int)row.MiniMapMetisIconsItems3Type;
                    TMPworldMapIconsItems3ID = (int)row.MiniMapMetisIconsItems3ID;
                    break;
                case Consts.TELEPORTER.PLANETS.TARTARUS:
                    TMPworldMapIconsItems1Type = (int)row.MiniMapTartarusIconsItems1Type;
                    TMPworldMapIconsItems1ID = (int)row.MiniMapTartarusIconsItems1ID;
                    TMPworldMapIconsItems2Type = (int)row.MiniMapTartarusIconsItems2Type;
                    TMPworldMapIconsItems2ID = (int)row.MiniMapTartarusIconsItems2ID;
                    TMPworldMapIconsItems3Type = (int)row.MiniMapTartarusIconsItems3Type;
                    TMPworldMapIconsItems3ID = (int)row.MiniMapTartarusIconsItems3ID;
                    break;
                case Consts.TELEPORTER.PLANETS.LELANTOS:
                    TMPworldMapIconsItems1Type = (int)row.MiniMapLelantosIconsItems1Type;
                    TMPworldMapIconsItems1ID = (int)row.MiniMapLelantosIconsItems1ID;
                    TMPworldMapIconsItems2Type = (int)row.MiniMapLelantosIconsItems2Type;
                    TMPworldMapIconsItems2ID = (int)row.MiniMapLelantosIconsItems2ID;
                    TMPworldMapIconsItems3Type = (int)row.MiniMapLelantosIconsItems3Type;
                    TMPworldMapIconsItems3ID = (int)row.MiniMapLelantosIconsItems3ID;
                    break;
                case Consts.TELEPORTER.PLANETS.AURA:
                    TMPworldMapIconsItems1Type = (int)row.MiniMapAuraIconsItems1Type;
                    TMPworldMapIconsItems1ID = (int)row.MiniMapAuraIconsItems1ID;
                    TMPworldMapIconsItems2Type = (int)row.MiniMapAuraIconsItems2Type;
                    TMPworldMapIconsItems2ID = (int)row.MiniMapAuraIconsItems2ID;
                    TMPworldMapIconsItems3Type = (int)row.MiniMapAuraIconsItems3Type;
                    TMPworldMapIconsItems3ID = (int)row.MiniMapAuraIconsItems3ID;
                    break;
            }
        }

        NumberItemIconsSelected = 0;
        tmpLoadingScannerItems[0] = null;
        tmpLoadingScannerItems[1] = null;
        tmpLoadingScannerItems[2] = null;

        // Populate with Item type
        selectScannerItemNum = PopuplateItems(2);

        // Populate with Note type
        PopuplateItems(8);

        // Populate with Letter type
        PopuplateItems(9);

        // Populate with Book type
        PopuplateItems(4);

        // Populate with ChestRewards type
        PopuplateItems(20);

        // Each saved checkbox is switched on with loadingItemIconForceNum set to its slot, so a
        // SetIconsItem call made meanwhile can only fill that same slot.
        for (int i = 0; i < tmpLoadingScannerItems.Length; i++)
        {
            if (tmpLoadingScannerItems[i])
            {
                loadingItemIconForceNum = i;
                tmpLoadingScannerItems[i].isOn = true;
            }
        }
        // Back to -1 so the player's own checks may use any free slot.
        loadingItemIconForceNum = -1;

        // The list is scrolled back to its first row.
        theItemScannerListBox.content.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, 0, 0);

        return selectScannerItemNum;
    }

    /// <summary>
    /// Adds a title row and one row per item of the type whose ItemDistribution has the planet's
    /// bit set. Unknown items get a hidden row that still counts. With items 0 and 1 unknown and
    /// item 2 shown, the result is 3, the list index of item 2 when this is the first section.
    /// </summary>
    private int PopuplateItems(int itemType)
    {
        GameObject titleRow = Instantiate(Globals.GUIController.prefabWorldMapIconsItemTitle, theItemScannerListBox.content.transform);

        int type = itemType;
        int selectScannerItemNum = -1;
        int titleCnt = 0;

        // Type 20 uses type 3's plural name for its title.
        if (type == 20)
        {
            type = 3;
        }

        titleRow.GetComponent<TextMeshProUGUI>().text = Globals.DataStoreInventory.PluralizeItemType(type) + ":";

        bool hasItems = false;

        for (int i = 0; i < Globals.DataStoreInventory.GetItemsCount(itemType); i++)
        {
            if (Utils.IsBitSet(Globals.DataStoreInventory.GetItem(itemType, i).ItemDistribution, planetID))
            {
                titleCnt++;
                GameObject itemRow = Instantiate(Globals.GUIController.prefabWorldMapIconsItem, theItemScannerListBox.content.transform);
                itemRow.GetComponent<TextMeshProUGUI>().text = Globals.DataStoreInventory.GetItem(itemType, i).ItemName;
                itemRow.GetComponent<WorldMapIconsItem>().ItemType = itemType;
                itemRow.GetComponent<WorldMapIconsItem>().ItemID = i;
                // The row's checkbox takes the colour of the puzzle icons checkbox.
                itemRow.GetComponent<WorldMapIconsItem>().TheChkBox.targetGraphic.color = PuzzleIconsCB.targetGraphic.color;
                itemRow.GetComponent<WorldMapIconsItem>().TheChkBox.isOn = false;
                itemRow.GetComponent<FocusControlWorldMap>().TheMain = this;
                itemRow.GetComponent<FocusControlWorldMap>().FocusObjectGroup = TabOrder[TAB_GROUPS.ITEM_SCANNER];

                // Hidden rows are never marked as saved slots and do not keep the title visible.
                if (Globals.DataStoreInventory.IsUnknown(itemType, i))
                {
                    itemRow.SetActive(false);
                    continue;
                }

                if ((itemType == TMPworldMapIconsItems1Type) && (i == TMPworldMapIconsItems1ID))
                {
                    tmpLoadingScannerItems[0] = itemRow.GetComponent<WorldMapIconsItem>().TheChkBox;
                }
                if ((itemType == TMPworldMapIconsItems2Type) && (i == TMPworldMapIconsItems2ID))
                {
                    tmpLoadingScannerItems[1] = itemRow.GetComponent<WorldMapIconsItem>().TheChkBox;
                }
                if ((itemType == TMPworldMapIconsItems3Type) && (i == TMPworldMapIconsItems3ID))
                {
                    tmpLoadingScannerItems[2] = itemRow.GetComponent<WorldMapIconsItem>().TheChkBox;
                }
                hasItems = true;
                itemRow.SetActive(true);

                if (selectScannerItemNum == -1)
                {
                    selectScannerItemNum = titleCnt;
                }
            }
        }
        // A section with no visible rows also hides its title.
        if (!hasItems)
        {
            titleRow.SetActive(false);
        }
        // With no visible row, 1 is returned so Update still has a list index to move from.
        if (selectScannerItemNum == -1)
        {
            // just for safety of the key presses in Update
            selectScannerItemNum = 1;
        }

        return selectScannerItemNum;
    }

    /// <summary>
    /// Records one map position of an item under its "type:id" key, for example "2:5"; a position
    /// added twice is stored twice and later gets two icons.
    /// </summary>
    public void AddPlanetItems(int itemType, int itemID, int x, int y)
    {
        string key = itemType + ":" + itemID;
        if (AllPlanetItems.ContainsKey(key))
        {
            AllPlanetItems[key].Add((Utils.IntVector2)new Vector2(x, y));
        }
        else
        {
            AllPlanetItems.Add(key, new List<Utils.IntVector2>() { new Utils.IntVector2(x, y) });
        }
    }

    /// <summary>
    /// Plots one map icon when the item holds a slot, with slot 3 winning over 2 and 2 over 1 if it
    /// matched several. The search starts after the last used icon, wraps to 0 and takes the first
    /// inactive child. Returns that child's index, or -1 when the item holds no slot.
    /// </summary>
    private int SetItemIcon(int itemType, int itemID, int x, int y)
    {
        int iconIdx = -1;
        int selectedItemIconNum = -1;

        if (itemType == worldMapIconsItems1Type && itemID == worldMapIconsItems1ID)
        {
            selectedItemIconNum = 0;
        }
        if (itemType == worldMapIconsItems2Type && itemID == worldMapIconsItems2ID)
        {
            selectedItemIconNum = 1;
        }
        if (itemType == worldMapIconsItems3Type && itemID == worldMapIconsItems3ID)
        {
            selectedItemIconNum = 2;
        }
        if (selectedItemIconNum != -1)
        {
            // First we start with the next available item locator
            itemIconsXrefIdx = itemIconsXrefIdx + 1;

            // Now loop thru the items
            while (true)
            {
                // If we hit the end, loop back to the start
                if (itemIconsXrefIdx >= Globals.GUI_Hud.MiniMap.ItemsNumbersGroup.transform.childCount)
                {
                    itemIconsXrefIdx = 0;
                }
                // We found an unused slot, can check the others
                if (!Globals.GUI_Hud.MiniMap.ItemsNumbersGroup.transform.GetChild(itemIconsXrefIdx).gameObject.activeInHierarchy)
                {
                    break;
                }
                itemIconsXrefIdx++;
            }

            // plot this item for the itemicon
            Globals.GUI_Hud.MiniMap.ItemsNumbersGroup.transform.GetChild(itemIconsXrefIdx).gameObject.SetActive(true);
            // The icon goes to the tile's map position shifted by 6.25 on each axis.
            Globals.GUI_Hud.MiniMap.ItemsNumbersGroup.transform.GetChild(itemIconsXrefIdx).gameObject.GetComponent<RectTransform>().anchoredPosition = CalcMapPos(x, y) - new Vector2(6.25f, 6.25f);
            Globals.GUI_Hud.MiniMap.ItemsNumbersGroup.transform.GetChild(itemIconsXrefIdx).GetComponent<Image>().sprite = ItemNumbers[selectedItemIconNum];

            itemIconData[itemIconsXrefIdx].itemType = itemType;
            itemIconData[itemIconsXrefIdx].itemID = itemID;

            iconIdx = itemIconsXrefIdx;
        }
        return iconIdx;
    }

    /// <summary>
    /// Fills only the current planet's six slot columns, with -1 for empty slots, and writes the
    /// row as game-wide data (planet -1).
    /// </summary>
    private void WorldMapSaveData()
    {
        DataStoreDB.DataFields.GameData row = new DataStoreDB.DataFields.GameData();
        switch (planetID)
        {
            case Consts.TELEPORTER.PLANETS.METIS:
                row.MiniMapMetisIconsItems1Type = worldMapIconsItems1Type;
                row.MiniMapMetisIconsItems1ID = worldMapIconsItems1ID;
                row.MiniMapMetisIconsItems2Type = worldMapIconsItems2Type;
                row.MiniMapMetisIconsItems2ID = worldMapIconsItems2ID;
                row.MiniMapMetisIconsItems3Type = worldMapIconsItems3Type;
                row.MiniMapMetisIconsItems3ID = worldMapIconsItems3ID;
                break;
            case Consts.TELEPORTER.PLANETS.TARTARUS:
                row.MiniMapTartarusIconsItems1Type = worldMapIconsItems1Type;
                row.MiniMapTartarusIconsItems1ID = worldMapIconsItems1ID;
                row.MiniMapTartarusIconsItems2Type = worldMapIconsItems2Type;
                row.MiniMapTartarusIconsItems2ID = worldMapIconsItems2ID;
                row.MiniMapTartarusIconsItems3Type = worldMapIconsItems3Type;
                row.MiniMapTartarusIconsItems3ID = worldMapIconsItems3ID;
                break;
            case Consts.TELEPORTER.PLANETS.LELANTOS:
                row.MiniMapLelantosIconsItems1Type = worldMapIconsItems1Type;
                row.MiniMapLelantosIconsItems1ID = worldMapIconsItems1ID;
                row.MiniMapLelantosIconsItems2Type = worldMapIconsItems2Type;
                row.MiniMapLelantosIconsItems2ID = worldMapIconsItems2ID;
                row.MiniMapLelantosIconsItems3Type = worldMapIconsItems3Type;
                row.MiniMapLelantosIconsItems3ID = worldMapIconsItems3ID;
                break;
            case Consts.TELEPORTER.PLANETS.AURA:
                row.MiniMapAuraIconsItems1Type = worldMapIconsItems1Type;
                row.MiniMapAuraIconsItems1ID = worldMapIconsItems1ID;
                row.MiniMapAuraIconsItems2Type = worldMapIconsItems2Type;
                row.MiniMapAuraIconsItems2ID = worldMapIconsItems2ID;
                row.MiniMapAuraIconsItems3Type = worldMapIconsItems3Type;
                row.MiniMapAuraIconsItems3ID = worldMapIconsItems3ID;
                break;
        }

        Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, row, Globals.DataStoreGeneral.CurrGameID, -1);
    }

    /// <summary>
    /// Finds the group's index in TabOrder; an object not in TabOrder, or the group already
    /// focused, changes nothing. The old group loses its button highlight or the focus rectangle. A
    /// button gets its highlight, a list focuses and scrolls to its selected row, and other groups
    /// get the focus rectangle through FocusItem.
    /// </summary>
    public void SetTabIdx(GameObject go)
    {
        int oldTabIdx = TabOrderIdx;
        for (int i = 0; i < TabOrder.Length; i++)
        {
            if (TabOrder[i] == go)
            {
                TabOrderIdx = i;
                break;
            }
        }

        if (oldTabIdx == TabOrderIdx)
        {
            return;
        }

        if (oldTabIdx != -1)
        {
            if (TabOrder[oldTabIdx].GetComponent<WorldMapButton>())
            {
                TabOrder[oldTabIdx].GetComponent<WorldMapButton>().Highlight(false);
            }
            else
            {
                Globals.GUIController.FocusRect.SetActive(false);
            }
        }
        if (TabOrder[TabOrderIdx].GetComponent<WorldMapButton>())
        {
            Globals.GUIController.FocusRect.SetActive(false);
            EventSystem.current.SetSelectedGameObject(null);
            TabOrder[TabOrderIdx].GetComponent<WorldMapButton>().Highlight(true);
        }
        else if (TabOrderIdx == TAB_GROUPS.TELEPORTERS)
        {
            EventSystem.current.SetSelectedGameObject(null);
            // The teleporter list needs a selected teleporter here, since its index picks the row
            // to focus.
            ScrollLBItemIntoView(TAB_GROUPS.TELEPORTERS, selectedTeleporter);
            TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(selectedTeleporter).GetComponent<FocusControlWorldMap>().SetFocus(false);
            Globals.GUIController.FocusRect.SetActive(true);
        }
        else if (TabOrderIdx == TAB_GROUPS.ITEM_SCANNER)
        {
            EventSystem.current.SetSelectedGameObject(null);
            ScrollLBItemIntoView(TAB_GROUPS.ITEM_SCANNER, selectedScannerItem);
            TabOrder[TabOrderIdx].GetComponent<ScrollRect>().content.GetChild(selectedScannerItem).GetComponent<FocusControlWorldMap>().SetFocus(false);
            Globals.GUIController.FocusRect.SetActive(true);
        }
        else
        {
            Globals.GUIController.FocusRect.SetActive(true);
            FocusItem(TabOrderIdx);
        }
    }

    /// <summary>
    /// Fills the button's animation over a one-second hold and teleports once when it is full. At
    /// 0.4 seconds the fill is 0.4. Firing resets the time to zero, so holding longer does not fire
    /// again until the next press; letting go early hides the animation and resets it.
    /// </summary>
    private void ControllerButtonPress(int button, int bidx)
    {
        if (Globals.GUIController.InputNavUI_GetControllerDown(button))
        {
            WorldMapButtons[bidx].ControllerDownAnim.fillAmount = 0;
            WorldMapButtons[bidx].ControllerDownAnim.gameObject.SetActive(true);
            controllerButtonDownTime[bidx] = Time.unscaledTime;
        }
        if (controllerButtonDownTime[bidx] != 0 && Globals.GUIController.InputNavUI_GetControllerHeld(button))
        {
            bool trigger = false;
            float timeDiff = Time.unscaledTime - controllerButtonDownTime[bidx];
            WorldMapButtons[bidx].ControllerDownAnim.fillAmount = (timeDiff / 1f);
            if (WorldMapButtons[bidx].ControllerDownAnim.fillAmount >= 1)
            {
                WorldMapButtons[bidx].ControllerDownAnim.gameObject.SetActive(false);
                trigger = true;
                controllerButtonDownTime[bidx] = 0f;
            }
            if (trigger)
            {
                ChangeTabGroup(TAB_GROUPS.TELEPORT);
                ButtonAction();
            }
        }
        else if (controllerButtonDownTime[bidx] != 0)
        {
            WorldMapButtons[bidx].ControllerDownAnim.gameObject.SetActive(false);
            controllerButtonDownTime[bidx] = 0f;
        }

    }

    /// <summary>
    /// Index of each entry in TabOrder, also used as the CurrTabGroup value; ButtonActionInternal
    /// acts on HELP, TELEPORT and CANCEL.
    /// </summary>
    public static class TAB_GROUPS
    {
        public const int HELP = 0;
        public const int TELEPORT = 1;
        public const int CANCEL = 2;
        public const int TELEPORTERS = 3;
        public const int ICONS_PUZZLES = 4;
        public const int ICONS_PORTALS = 5;
        public const int ICONS_ITEMS = 6;
        public const int ICONS_MISC = 7;
        public const int ITEM_SCANNER = 8;
    }
}
