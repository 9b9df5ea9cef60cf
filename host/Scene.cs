using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds in code the first scene that Unity would load: the singletons, the canvas and its
/// windows (inactive until opened). Every serialized reference field that the scene would wire
/// gets a child named after the field, with the component its type names; explicit lines are
/// kept for what the code needs in a given order or number.
/// </summary>
public static class Scene
{
    public static GameObject Canvas;

    // Arrays the code indexes, by "Type.field": their length
    static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
    {
        { "MainMenu.MainMenuButtons", 5 },
        { "GameEdit.GameDifficultyButtons", 8 },
        { "GameDifficulty.GameDifficultyButtons", 8 },
        { "GUIController.ControllerButtons", Consts.CONTROLLERS.BUTTONS_UI.NUM_OF_BUTTONS },
        { "ControllerButtonSet.TheButton", 8 },
    };

    static readonly string[] MainMenuTexts = { "New Game", "Load Game", "Settings", "Achievements", "Quit" };

    public static void Build()
    {
        EngineHost.Reset();
        Singletons.Clear();
        prefabs = null;
        EngineHost.BeginScene();

        // The game's singletons, awake before any window
        GameObject game = new GameObject("Game");
        foreach (Type t in new[] { typeof(DataStoreDB), typeof(DataStoreGeneral), typeof(DataStoreInventory), typeof(DataStorePirateList),
            typeof(DataStorePirateMessages), typeof(DataStoreStats), typeof(StatsServer), typeof(SoundController), typeof(SteamManager),
            typeof(Achievements), typeof(Startup),
            // the live world's stand-ins (stubs/Game) that a loaded world runs on
            typeof(LevelController), typeof(PlayerController), typeof(Blocks), typeof(EnemyController), typeof(PhysBlockController), typeof(PhysObjectController) })
        {
            Fill(Add(game, t.Name, t).GetComponent(t));
        }
        // Every clip lasts a tenth of a second
        game.transform.Find(nameof(SoundController)).GetComponent<SoundController>().ClipLengths = Enumerable.Repeat(0.1f, 100).ToArray();
        GameObject eventSystem = new GameObject("EventSystem");
        eventSystem.AddComponent<EventSystem>();

        Canvas = new GameObject("Canvas", typeof(RectTransform));
        GUIController gui = Add(Canvas, "GUIController", typeof(GUIController)).GetComponent<GUIController>();

        // The main menu and its windows
        gui._MainMenu = Panel(typeof(MainMenu)).gameObject;
        for (int i = 0; i < MainMenuTexts.Length; i++)
        {
            MainMenuButton b = gui._MainMenu.GetComponent<MainMenu>().MainMenuButtons[i];
            b.name = MainMenuTexts[i].Replace(" ", "");
            b.TheText.text = MainMenuTexts[i];
        }
        // The game list wakes with the scene to register itself, and hides until opened
        MainMenuGameSelect select = (MainMenuGameSelect)Panel(typeof(MainMenuGameSelect));
        select.gameObject.SetActive(true);
        string[] selectButtons = { "RemoveButton", "RenameButton", "EditButton", "LoadButton", "CancelButton" };
        int[] selectTypes = { 2, 3, 4, 1, 5 };
        for (int i = 0; i < selectButtons.Length; i++)
        {
            GameObject b = (GameObject)typeof(MainMenuGameSelect).GetField(selectButtons[i]).GetValue(select);
            b.AddComponent<Image>();
            MainMenuGSButton gs = b.AddComponent<MainMenuGSButton>();
            gs.ButtonType = selectTypes[i];
            Fill(gs);
            gs.Text.text = selectButtons[i].Replace("Button", "");
        }
        select.GameSelectList.AddComponent<VerticalLayoutGroup>();
        select.GameSelectList.transform.parent.gameObject.AddComponent<ScrollRect>().content = (RectTransform)select.GameSelectList.transform;
        select.SelectedItemOverlay.AddComponent<Image>();
        Prefab(select, nameof(MainMenuGameSelect.GameButtonPrefab), typeof(MainMenuGSItemButton));
        MainMenuGSItemButton row = select.GameButtonPrefab.GetComponent<MainMenuGSItemButton>();
        row.TheGameName.textViewport = Add(row.TheGameName.gameObject, "TextViewport").GetComponent<RectTransform>();
        Add(row.TheGameName.textViewport.gameObject, "Caret", typeof(TMP_SelectionCaret));
        row.TheGameName.textComponent = Add(row.TheGameName.textViewport.gameObject, "Text", typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        Prefab(select, nameof(MainMenuGameSelect.GameButtonFillerPrefab));

        GameDifficulty difficulty = (GameDifficulty)Panel(typeof(GameDifficulty));
        gui._GameDifficulty = difficulty.gameObject;
        Buttons(difficulty.GameDifficultyButtons, "Zen", "Easy", "Normal", "Hard", "Insane", "Start", "Cancel", "Close");
        difficulty.TabOrder = new[] { 0, 1, 2, 3, 4 }.Select(i => difficulty.GameDifficultyButtons[i].gameObject)
            .Concat(new[] { difficulty.SkipTutorial.gameObject, difficulty.GameDifficultyButtons[5].gameObject, difficulty.GameDifficultyButtons[6].gameObject }).ToArray();
        GameEdit edit = (GameEdit)Panel(typeof(GameEdit));
        gui._GameEdit = edit.gameObject;
        Buttons(edit.GameDifficultyButtons, "Zen", "Easy", "Normal", "Hard", "Insane", "Save", "Cancel", "Close");
        edit.TabOrder = edit.GameDifficultyButtons.Take(7).Select(b => b.gameObject).ToArray();
        gui._KeyBindings = Panel(typeof(KeyBindings)).gameObject;
        gui._KeyBindSet = Panel(typeof(KeyBindSet)).gameObject;
        gui._Settings = (MainMenuSettings)Panel(typeof(MainMenuSettings));
        gui._DevConsole = Panel(typeof(DevConsole)).gameObject;
        gui._Demo = Panel(typeof(DEMO)).gameObject;
        gui._GDPRDemo = Panel(typeof(GDPR_DEMO)).gameObject;
        gui._GDPRTesting = Panel(typeof(GDPR_Testing)).gameObject;

        {
            // The settings window: its way on to the key bindings, and Close, each with the focus frame
            MainMenuSettings settings = gui._Settings;
            string[] settingsTexts = { "Key Bindings", "Close" };
            ArrayLengths["MainMenuSettings.TheButtons"] = settingsTexts.Length;
            Fill(settings);
            for (int i = 0; i < settingsTexts.Length; i++)
            {
                Button b = settings.TheButtons[i];
                b.name = settingsTexts[i].Replace(" ", "");
                Add(b.gameObject, "Text", typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>().text = settingsTexts[i];
                FocusControl focus = b.gameObject.AddComponent<FocusControl>();
                focus.TheMain = settings;
                focus.FocusObject = b.gameObject;
            }

            // Key bindings: its buttons in KeyBindings.BUTTONS order, and a sprite per controller type and button
            KeyBindings kb = gui._KeyBindings.GetComponent<KeyBindings>();
            string[] buttonTexts = { "Bind", "Unbind", "Reset", "OK", "Cancel", "Close", "Twin Stick" };
            ArrayLengths["KeyBindings.KeyBindingsButtons"] = buttonTexts.Length;
            ArrayLengths["KeyBindings.ControllerButtonImgs"] = Consts.CONTROLLERS.TYPE_NAMES.Length;
            ArrayLengths["ControllerButtonImg.TheImage"] = Consts.CONTROLLERS.BUTTON.LAST_BUTTON + 1;
            kb.ControllerButtonImgs = null;
            Fill(kb);
            for (int i = 0; i < buttonTexts.Length; i++)
            {
                KeyBindingsButton b = kb.KeyBindingsButtons[i];
                b.name = buttonTexts[i].Replace(" ", "");
                b.ButtonType = i;
                b.Text.text = buttonTexts[i];
            }
            kb.KeyBindingsButtons[KeyBindings.BUTTONS.CLOSE].gameObject.AddComponent<Image>();
            kb.SelectedKeyOverlay.AddComponent<Image>();
            kb.SelectedKeyOverlay.SetActive(false);
            // The help text's parent is shown only while a controller is in use
            kb.TheHelpText.transform.SetParent(Add(gui._KeyBindings, "HelpBox").transform, false);
            kb.TheHelpText.transform.parent.gameObject.SetActive(false);
            kb.ControllerDisablePanel3.SetActive(false);

            // The key list: one keyRow per binding (keyRow index = key index), and a last child that is not a keyRow
            string[] keyTexts = { "Left", "Right", "Boost", "Activate Objects", "Use", "Hold", "Select Mining", "Select Primary",
                "Select Secondary", "Cycle Device", "Stat Window", "Puzzle Reset", "Minimap Zoom In", "Minimap Zoom Out",
                "Minimap Size Up", "Minimap Size Down", "Toggle HUD", "Toggle Backpack", "Toggle Dev Info", "Toggle Messages",
                "Cursor", "Hold Position", "HUD Focus", "Lock Mouse" };
            GameObject keyList = Add(gui._KeyBindings, "KeyList", typeof(ScrollRect));
            kb.KeyItemsContainer.transform.SetParent(keyList.transform, false);
            kb.KeyItemsContainer.AddComponent<VerticalLayoutGroup>();
            for (int i = 0; i < keyTexts.Length; i++)
            {
                GameObject rowGo = Add(kb.KeyItemsContainer, keyTexts[i].Replace(" ", ""), typeof(KeyBindingsKeyButton));
                KeyBindingsKeyButton keyRow = rowGo.GetComponent<KeyBindingsKeyButton>();
                keyRow.KeyAssignedButtonMod = Add(rowGo, "KeyAssignedButtonMod", typeof(Image));
                keyRow.KeyAssignedButton = Add(rowGo, "KeyAssignedButton", typeof(Image));
                Fill(keyRow);
                keyRow.Text.text = keyTexts[i];
                // The cursor and the two controller moves are for controllers only; mouse lock for keyboards only
                keyRow.KeyDisabled = i >= Consts.KEY_BINDINGS.KEY_CURSOR && i <= Consts.KEY_BINDINGS.KEY_CONTROLLER_HUD_FOCUS;
                keyRow.KeyDisabledController = i == Consts.KEY_BINDINGS.KEY_LOCK_MOUSE;
                if (keyRow.KeyDisabled)
                {
                    keyRow.KeyAssignedDesc.text = i == Consts.KEY_BINDINGS.KEY_CURSOR ? "Mouse" : "Controller only";
                }
                KeyBindingsKeyAssigned keyCell = keyRow.KeyAssignedImage.gameObject.AddComponent<KeyBindingsKeyAssigned>();
                keyCell.ThePanel = kb;
                keyCell.TheKey = rowGo;
                KeyBindingsButtonAssigned buttonCell = keyRow.KeyAssignedButtonImage.gameObject.AddComponent<KeyBindingsButtonAssigned>();
                buttonCell.ThePanel = kb;
                buttonCell.TheKey = rowGo;
            }
            Add(kb.KeyItemsContainer, "ListEnd");

            // The controller settings: toggles and dead-zone sliders (percent, snapped to whole steps)
            kb.ControllerEnabled.onValueChanged.AddListener(on => kb.OnChangeControllerEnabled());
            kb.ControllerHideCursor.onValueChanged.AddListener(on => kb.OnChangeHideCursor());
            kb.ControllerAutoAimEnemies.onValueChanged.AddListener(on => kb.OnChangeAutoAimEnemies());
            kb.ControllerAutoAimSomethings.onValueChanged.AddListener(on => kb.OnChangeAutoAimSomethings());
            Selectable[] items = { kb.ControllerEnabled, kb.ControllerHideCursor, kb.ControllerAutoAimEnemies, kb.ControllerAutoAimSomethings,
                kb.ControllerDeadZoneLSH, kb.ControllerDeadZoneLSV, kb.ControllerDeadZoneRSH, kb.ControllerDeadZoneRSV, kb.ControllerDeadZoneLT, kb.ControllerDeadZoneRT };
            List<GameObject> tabOrder = new List<GameObject> { keyList };
            foreach (Selectable item in items)
            {
                if (item is Slider slider)
                {
                    slider.maxValue = 100;
                    item.gameObject.AddComponent<SliderSnap>();
                }
                FocusControlKeyBind focus = item.gameObject.AddComponent<FocusControlKeyBind>();
                focus.TheMain = kb;
                focus.FocusObject = item.gameObject;
                tabOrder.Add(item.gameObject);
            }
            // Tab order: the key list, the controller items, then Bind, Unbind, Reset, OK, Cancel
            for (int i = KeyBindings.BUTTONS.BIND; i <= KeyBindings.BUTTONS.CANCEL; i++)
            {
                tabOrder.Add(kb.KeyBindingsButtons[i].gameObject);
            }
            kb.TabOrder = tabOrder.ToArray();
        }
        {
            // The console: its Cancel and Close buttons, the command line (typing resets its colour) and the history it scrolls
            DevConsole console = gui._DevConsole.GetComponent<DevConsole>();
            ArrayLengths["DevConsole.DevConsoleButtons"] = 2;
            Fill(console);
            Buttons(console.DevConsoleButtons, "Cancel", "Close");
            console.Command.textComponent = Add(console.Command.gameObject, "Text", typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            console.Command.onValueChanged.AddListener(text => console.KeyPressed());
            console.theScrollRect.content = console.CommandHistory.rectTransform;
        }
        {
            // The statistics: 24 counts, 14 of them with a total and a percentage; PlanetContainer's child 0 is its
            // title, children 1-5 the entries Metis, Tartarus, Lelantos, Aura and All, sharing one selection overlay
            ArrayLengths["Statistics.TheStatsValue"] = 24;
            ArrayLengths["Statistics.TheStatsTotal"] = 14;
            ArrayLengths["Statistics.TheStatsPerc"] = 14;
            Statistics stats = (Statistics)Panel(typeof(Statistics));
            gui._Statistics = stats.gameObject;
            Add(stats.PlanetContainer, "Title");
            GameObject overlay = Add(stats.gameObject, "SelectedPlanetOverlay", typeof(Image));
            overlay.SetActive(false);
            string[] planets = { "Metis", "Tartarus", "Lelantos", "Aura", "All" };
            int[] planetIDs = { Consts.TELEPORTER.PLANETS.METIS, Consts.TELEPORTER.PLANETS.TARTARUS, Consts.TELEPORTER.PLANETS.LELANTOS, Consts.TELEPORTER.PLANETS.AURA, -1 };
            for (int i = 0; i < planets.Length; i++)
            {
                StatisticsPlanet planet = Add(stats.PlanetContainer, planets[i], typeof(StatisticsPlanet)).GetComponent<StatisticsPlanet>();
                planet.PlanetID = planetIDs[i];
                planet.SelectedSelectedPlanetOverlay = overlay;
                Fill(planet);
            }
            foreach (TextMeshProUGUI t in new[] { stats.ShipTimeStatH, stats.ShipTimeStatM, stats.ShipTimeStatS })
            {
                t.transform.SetParent(stats.ShipTimeCont.transform, false);
            }
            foreach (TextMeshProUGUI t in new[] { stats.RansomValue, stats.RansomValueTotal, stats.RansomValuePerc })
            {
                t.transform.SetParent(stats.RansomCont.transform, false);
            }
            stats.TheCloseButton.gameObject.AddComponent<Image>();
            stats.TheCloseButton.Text.text = "Close";
        }
        // The window, its list and the item template that Achievements.Start clones into the list
        Achievements achievements = game.transform.Find(nameof(Achievements)).GetComponent<Achievements>();
        UnityEngine.Object.DestroyImmediate(achievements.TheAchievementsWindow.gameObject);
        UnityEngine.Object.DestroyImmediate(achievements.TheAchievementItemPrefab);
        UnityEngine.Object.DestroyImmediate(achievements.TheAchievementistContainer);
        AchievementsWindow achievementsWindow = (AchievementsWindow)Panel(typeof(AchievementsWindow));
        gui._Achievements = achievementsWindow.gameObject;
        achievements.TheAchievementsWindow = achievementsWindow;
        achievements.TheAchievementistContainer = Add(achievementsWindow.gameObject, "List", typeof(VerticalLayoutGroup));
        achievements.TheAchievementItemPrefab = Add(game, "AchievementItem");
        achievements.TheAchievementItemPrefab.SetActive(false);
        AchievementItem achievementItem = achievements.TheAchievementItemPrefab.AddComponent<AchievementItem>();
        Fill(achievementItem);
        ArrayLengths["GUIController.AchievementIcons"] = Consts.ACHIEVEMENTS.ACHIEVE_API_NAME.Length;
        // The demo welcome and the consent windows: their labels and OK / Cancel buttons (ButtonType 1, 2; 0 closes)
        Label(gui._Demo, "EmailLabel", "Your e-mail (optional):").transform.SetSiblingIndex(gui._Demo.GetComponent<DEMO>().TheEmail.transform.GetSiblingIndex());
        DemoButtons(gui._Demo, typeof(DEMOButton));
        Label(gui._GDPRDemo, "Text", "This demo can send anonymous play statistics to help us improve the game. Untick the box if you do not want them sent.");
        Label(gui._GDPRDemo.GetComponent<GDPR_DEMO>().SendTestInfo.gameObject, "Label", "Send play statistics");
        DemoButtons(gui._GDPRDemo, typeof(GDPRButton_DEMO));
        Label(gui._GDPRTesting, "Text", "This is a testing build: it sends play statistics and error reports to help us improve the game.");
        DemoButtons(gui._GDPRTesting, typeof(GDPRButton_Testing));
        // The demo's links on the main menu (DEMO_LINKS[buttonNum]), shown only in a demo build
        GameObject links = Add(gui._MainMenu, "DemoLinks");
        links.SetActive(Consts.ENV_DEMO);
        string[] linkTexts = { "Steam", "Discord" };
        for (int i = 0; i < linkTexts.Length; i++)
        {
            DemoLinks link = Add(links, linkTexts[i], typeof(DemoLinks)).GetComponent<DemoLinks>();
            link.buttonNum = i;
            Fill(link);
            link.TheText.text = linkTexts[i];
        }

        // The ship and its computer
        gui._WorldMap = (WorldMap)Panel(typeof(WorldMap));
        {
            // The map that the planet map shows is the HUD's: the HUD object is awake from the
            // start, its map hidden until it is moved into a window. Icon layers are children of
            // the map image, so they move with it.
            GameObject hud = Add(Canvas, "GUI_Hud", typeof(GUI_Hud));
            MiniMap mm = Add(hud, "MiniMap", typeof(MiniMap)).GetComponent<MiniMap>();
            hud.GetComponent<GUI_Hud>().MiniMap = mm;
            mm.gameObject.SetActive(false);
            mm.spr = Add(mm.gameObject, "Map", typeof(Image));
            mm.PuzzleNumbersGroup = Add(mm.spr, "PuzzleNumbers");
            mm.PortalNumbersGroup = Add(mm.spr, "PortalNumbers");
            mm.ItemsNumbersGroup = Add(mm.spr, "ItemNumbers");
            mm.MiscIconsGroup = Add(mm.spr, "MiscIcons");
            mm.playerIcon = Add(mm.spr, "Player");
            GameObject Icon(GameObject group, string name, params Type[] types)
            {
                GameObject icon = Add(group, name, types);
                icon.SetActive(false);
                return icon;
            }
            for (int i = 0; i < 20; i++)
            {
                Icon(mm.PuzzleNumbersGroup, "Puzzle" + (i + 1), typeof(Image));
            }
            for (int i = 0; i < 10; i++)
            {
                Icon(mm.PortalNumbersGroup, "Portal" + (i + 1), typeof(Image));
            }
            mm.ItemIcons = new GameObject[30];
            for (int i = 0; i < mm.ItemIcons.Length; i++)
            {
                mm.ItemIcons[i] = Icon(mm.ItemsNumbersGroup, "Item" + i, typeof(Image));
            }
            mm.FlashingChests = new GameObject[10];
            mm.FlashingGraves = new GameObject[10];
            for (int i = 0; i < 10; i++)
            {
                mm.FlashingChests[i] = Icon(mm.MiscIconsGroup, "Chest" + i, typeof(Image), typeof(FlashMinimapBox));
                mm.FlashingGraves[i] = Icon(mm.MiscIconsGroup, "Grave" + i, typeof(Image), typeof(FlashMinimapBox));
            }
            ArrayLengths["MiniMap.PortalSprites"] = 4;
            Fill(mm);

            // The planet map: its buttons, lists and layer toggles in TabOrder's order
            WorldMap wm = gui._WorldMap;
            string[] buttons = { "Help", "Teleport", "Cancel" };
            wm.WorldMapButtons = new WorldMapButton[buttons.Length];
            for (int i = 0; i < buttons.Length; i++)
            {
                wm.WorldMapButtons[i] = Add(wm.gameObject, buttons[i], typeof(WorldMapButton)).GetComponent<WorldMapButton>();
                Fill(wm.WorldMapButtons[i]);
                wm.WorldMapButtons[i].TheText.text = buttons[i];
            }
            ScrollRect List(ScrollRect list)
            {
                list.viewport = list.GetComponent<RectTransform>();
                list.content = Add(list.gameObject, "Content", typeof(VerticalLayoutGroup)).GetComponent<RectTransform>();
                return list;
            }
            List(wm.theTeleportersListBox);
            List(wm.theItemScannerListBox);
            int teleporters = 0;
            foreach (string[] names in Consts.TELEPORTER.TELEPORTER_NAMES)
            {
                teleporters = Math.Max(teleporters, names.Length);
            }
            for (int i = 0; i < teleporters; i++)
            {
                GameObject tpRow = Add(wm.theTeleportersListBox.content.gameObject, "Teleporter" + i, typeof(WorldMapTeleporterListBoxItem), typeof(FocusControlWorldMap));
                tpRow.GetComponent<FocusControlWorldMap>().FocusObject = tpRow;
                tpRow.GetComponent<FocusControlWorldMap>().FocusObjectGroup = wm.theTeleportersListBox.gameObject;
                Fill(tpRow.GetComponent<WorldMapTeleporterListBoxItem>());
                Fill(tpRow.GetComponent<FocusControlWorldMap>());
                Add(wm.TeleporterHSContainer, "Hotspot" + i, typeof(WorldMapTeleporterHS));
            }
            wm.TeleporterMarker.AddComponent<MarkerController>();
            Add(wm.TheMiniMapContainer, "Background", typeof(Image));
            Add(wm.TheMiniMapContainer, "Grid", typeof(Image));
            Toggle[] toggles = { wm.PuzzleIconsCB, wm.PortalIconsCB, wm.ItemIconsCB, wm.MiscIconsCB };
            foreach (Toggle t in toggles)
            {
                FocusControlWorldMap fc = t.gameObject.AddComponent<FocusControlWorldMap>();
                fc.FocusObject = t.gameObject;
                fc.FocusObjectGroup = t.gameObject;
                Fill(fc);
                t.targetGraphic = Add(t.gameObject, "Box", typeof(Image)).GetComponent<Image>();
            }
            wm.PuzzleIconsCB.onValueChanged.AddListener(_ => wm.OnChangeColorPuzzleIcons());
            wm.PortalIconsCB.onValueChanged.AddListener(_ => wm.OnChangeColorPortalIcons());
            wm.ItemIconsCB.onValueChanged.AddListener(_ => wm.OnChangeColorItemIcons());
            wm.MiscIconsCB.onValueChanged.AddListener(_ => wm.OnChangeColorMiscIcons());
            wm.TabOrder = new GameObject[] { wm.WorldMapButtons[0].gameObject, wm.WorldMapButtons[1].gameObject, wm.WorldMapButtons[2].gameObject,
                wm.theTeleportersListBox.gameObject, wm.PuzzleIconsCB.gameObject, wm.PortalIconsCB.gameObject, wm.ItemIconsCB.gameObject,
                wm.MiscIconsCB.gameObject, wm.theItemScannerListBox.gameObject };
            ArrayLengths["WorldMap.ItemNumbers"] = 3;
            ArrayLengths["WorldMap.ItemScannerNums"] = 3;
            Fill(wm);

            // The scanner list's rows
            Prefab(gui, nameof(GUIController.prefabWorldMapIconsItemTitle), typeof(TextMeshProUGUI));
            Prefab(gui, nameof(GUIController.prefabWorldMapIconsItem), typeof(TextMeshProUGUI), typeof(WorldMapIconsItem));
            WorldMapIconsItem item = gui.prefabWorldMapIconsItem.GetComponent<WorldMapIconsItem>();
            item.TheChkBox.targetGraphic = Add(item.TheChkBox.gameObject, "Box", typeof(Image)).GetComponent<Image>();
            item.TheIcon.AddComponent<Image>();
            // The focus frame goes round the row itself; the map sets the row's map and group
            gui.prefabWorldMapIconsItem.AddComponent<FocusControlWorldMap>().FocusObject = gui.prefabWorldMapIconsItem;
        }
        {
            // The ship's screen: the wheel's segments in Framework.SHIP_PANELS order, each turned to
            // its place (the lock icons counter-rotate by the same angles), and the four panels.
            // It wakes with the scene to register itself, then hides until a game loads.
            ShipComputer ship = (ShipComputer)Panel(typeof(ShipComputer));
            string[] segments = { "Teleporter", "Inventory", "Network", "Customize" };
            float[] angles = { 0, 270, 180, 90 };
            Type[] panelTypes = { typeof(ShipTeleporter), typeof(ShipInventory), typeof(ShipNetwork), typeof(ShipCustomize) };
            WheelController wheel = ship.TheWheelController.AddComponent<WheelController>();
            wheel.panels = new GameObject[panelTypes.Length];
            for (int i = 0; i < panelTypes.Length; i++)
            {
                wheel.panels[i] = Add(ship.gameObject, panelTypes[i].Name, typeof(CanvasGroup), panelTypes[i]);
                GameObject seg = Add(ship.TheWheelController, segments[i], typeof(WheelButton), typeof(PolygonCollider2D));
                seg.transform.localEulerAngles = new Vector3(0, 0, angles[i]);
                WheelButton b = seg.GetComponent<WheelButton>();
                b.TheText = Add(seg, "TheText", typeof(Image), typeof(ImagePulse)).GetComponent<Image>();
                Fill(b);
                b.TheButtonLock.SetActive(false);
            }
            wheel.fader = Add(ship.gameObject, "Fader", typeof(Image));
            wheel.fader.SetActive(false);

            ShipTeleporter tele = wheel.panels[0].GetComponent<ShipTeleporter>();
            tele.PlanetContainer = Add(tele.gameObject, "Planets");
            for (int i = 0; i < Consts.INVENT.ITEM_PLANET_TEXT.DESC.Length; i++)
            {
                ShipPlanet planet = Add(tele.PlanetContainer, Consts.INVENT.ITEM_PLANET_TEXT.DESC[i].Replace(" ", ""), typeof(ShipPlanet)).GetComponent<ShipPlanet>();
                planet.PlanetID = i;
                Fill(planet);
            }
            Fill(tele);
            ShipCustomize custom = wheel.panels[3].GetComponent<ShipCustomize>();
            // The Build button is a part of its own, not the panel's group; the scene wires its click
            custom.TheBuildButton = Add(custom.gameObject, nameof(ShipCustomize.TheBuildButton), typeof(CanvasGroup), typeof(Button)).GetComponent<CanvasGroup>();
            custom.TheBuildButton.GetComponent<Button>().onClick.AddListener(custom.BuildButtonClicked);
            Fill(custom);
            BuildItem build = Add(custom.gameObject, "BuildItem", typeof(BuildItem)).GetComponent<BuildItem>();
            build.upgradeType = Consts.INVENT.ITEM_TYPES.CUSTOMIZE_MINING;
            Fill(build);
            UpgradeMaterialItem material = Add(custom.gameObject, "Material", typeof(UpgradeMaterialItem)).GetComponent<UpgradeMaterialItem>();
            material.ItemType = Consts.INVENT.ITEM_TYPES.MINERAL;
            Fill(material);
            Fill(wheel.panels[1].GetComponent<ShipInventory>());
            // The network panel's one tab, its messages: a scroll list of text rows
            ShipNetwork network = wheel.panels[2].GetComponent<ShipNetwork>();
            NetworkTab messagesTab = Add(network.gameObject, "Messages", typeof(NetworkTab), typeof(ScrollRect)).GetComponent<NetworkTab>();
            messagesTab.TheContent = Add(messagesTab.gameObject, "Content", typeof(VerticalLayoutGroup)).GetComponent<RectTransform>();
            messagesTab.GetComponent<ScrollRect>().content = messagesTab.TheContent;
            Prefab(messagesTab, nameof(NetworkTab.NetworkItemPrefab), typeof(TextMeshProUGUI));
            network.TabScrollViews = new[] { messagesTab };
            Fill(network);
            ship.gameObject.SetActive(true);
        }

        // In a world
        {
            // The HUD: awake from the start (its parts are singletons); it shows its backpack, messages, map and zoom
            // while a world is loaded. Its regions (FocusControlHUD) take the focus frame: 1 backpack, 2 messages, 3 map
            ArrayLengths["GUI_Hud.HelperIcons"] = 5;
            GUI_Hud hud = Canvas.transform.Find("GUI_Hud").GetComponent<GUI_Hud>();
            GUI_Backpack backpack = Add(hud.gameObject, "GUI_Backpack", typeof(GUI_Backpack)).GetComponent<GUI_Backpack>();
            backpack.ItemContainer = Add(backpack.gameObject, "ItemContainer", typeof(VerticalLayoutGroup));
            Prefab(backpack, "BackPackItemPrefab", typeof(BackPackItem));
            GUI_Messages messages = Add(hud.gameObject, "GUI_Messages", typeof(GUI_Messages), typeof(ScrollRect)).GetComponent<GUI_Messages>();
            messages.MessageContainer = Add(messages.gameObject, "MessageContainer", typeof(VerticalLayoutGroup), typeof(ForceLayoutRebuildOnEnable));
            messages.GetComponent<ScrollRect>().content = messages.MessageContainer.GetComponent<RectTransform>();
            messages.SelectedItemOverlay = Add(messages.gameObject, "SelectedItemOverlay", typeof(Image));
            messages.SelectedItemOverlay.SetActive(false);
            Prefab(messages, "MsgItemPrefab", typeof(HUDMsgItem), typeof(HUDMsgFlash)).GetComponent<RectTransform>().sizeDelta = new Vector2(400, 60);
            Fill(hud);
            Fill(backpack);
            hud.FocusRectHUD.AddComponent<Image>();
            hud.FocusRectHUD.SetActive(false);
            foreach (GameObject icon in hud.HelperIcons)
            {
                icon.AddComponent<Image>();
                icon.SetActive(false);
            }
            GameObject[] regions = { backpack.gameObject, messages.gameObject, hud.MiniMap.gameObject };
            for (int i = 0; i < regions.Length; i++)
            {
                FocusControlHUD region = regions[i].AddComponent<FocusControlHUD>();
                region.TabIdx = i + 1;
                region.FocusObject = regions[i];
                region.FocusObjectParent = regions[i];
                region.FocusRectBorder = new Vector2(10, 10);
                regions[i].GetComponent<RectTransform>().sizeDelta = new Vector2(400, 300);
            }

            // The escape menu (ButtonType 0 Save & Exit, 1 Quit Game)
            ArrayLengths["EscMenu.EscMenuButtons"] = 2;
            gui._EscMenu = Panel(typeof(EscMenu)).gameObject;
            EscMenu escMenu = gui._EscMenu.GetComponent<EscMenu>();
            Buttons(escMenu.EscMenuButtons, Consts.GUI_PANELS.ESC_MENU_EXIT.SAVE_GAME, Consts.GUI_PANELS.ESC_MENU_EXIT.QUIT_GAME);
            for (int i = 0; i < escMenu.EscMenuButtons.Length; i++)
            {
                escMenu.EscMenuButtons[i].name = i == 0 ? "SaveExit" : "QuitGame";
            }

            // The controller tester, opened by its command-line switch, and the game-error screen that a click closes
            ControllerTester tester = (ControllerTester)Panel(typeof(ControllerTester));
            for (int i = 0; i < 10; i++)
            {
                Add(tester.TheControllerAxis, "Axis" + (i + 1), typeof(TextMeshProUGUI));
            }
            for (int i = 0; i < 10; i++)
            {
                Add(tester.TheControllerButtons, "Button" + i, typeof(TextMeshProUGUI));
            }
            ClickToCloseGameError gameError = (ClickToCloseGameError)Panel(typeof(ClickToCloseGameError));
            Label(gameError.gameObject, "Text", "The game has stopped because of an error. Click or press a button to close it.");
            gameError.gameObject.AddComponent<Button>().onClick.AddListener(gameError.CloseGameError);
        }
        {
            // The UI colours that the effects and highlights read
            gui.GreenColor = new Color32(0x3c, 0xd2, 0x78, 0xff);
            gui.GreenDisabledColor = new Color32(0x28, 0x5a, 0x3c, 0xff);
            gui.OrangeDarkColor = new Color32(0x96, 0x46, 0x0f, 0xff);
            gui.OrangeMediumColor = new Color32(0xd2, 0x6e, 0x1e, 0xff);
            gui.OrangeLightColor = new Color32(0xff, 0x9b, 0x3c, 0xff);
            gui.BackgroundVeryDarkColor = new Color32(0x0a, 0x0a, 0x10, 0xff);
            gui.BackgroundLightColor = new Color32(0x3c, 0x3c, 0x4b, 0xff);

            // The canvas keeps the screen scaler at its size
            Canvas.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
            gui.mainCanvas = Canvas;
            gui.ScreenScalerUI = Add(Canvas, "ScreenScalerUI");
            Canvas.AddComponent<MainCanvas>().AddGO(gui.ScreenScalerUI);

            // The tutorial highlighter, kept in its container while unused: a pulsing background and four bouncing arrows
            gui.UIHighlighterContainer = Add(Canvas, "UIHighlighterContainer");
            UIHighlighter highlighter = Add(gui.UIHighlighterContainer, "UIHighlighter", typeof(UIHighlighter)).GetComponent<UIHighlighter>();
            gui.TheUIHighlighter = highlighter;
            highlighter.gameObject.SetActive(false);
            Fill(highlighter);
            highlighter.BackgroundPanel.gameObject.AddComponent<Image>();
            highlighter.BackgroundPanel.StartColor = new Color(1f, 0.6f, 0.2f, 0f);
            highlighter.BackgroundPanel.EndColor = new Color(1f, 0.6f, 0.2f, 0.3921569f);
            GameObject[] arrows = { highlighter.ArrowTop, highlighter.ArrowBottom, highlighter.ArrowLeft, highlighter.ArrowRight };
            Vector2[] dirs = { Vector2.up, Vector2.down, Vector2.left, Vector2.right };
            for (int i = 0; i < arrows.Length; i++)
            {
                arrows[i].AddComponent<Image>();
                arrows[i].AddComponent<UIHighlighterBounce>().dir = dirs[i];
            }

            // A wheel label pulses from WheelButton.SetEffect until its segment is selected; the effects that start on a call start disabled
            foreach (WheelButton wheelButton in Canvas.GetComponentsInChildren<WheelButton>(true))
            {
                wheelButton.TheText.GetComponent<ImagePulse>().enabled = false;
            }

            // The HUD's teleport text (the map's boxes flash by their own), shown while a world loads
            GUI_Hud hud = Canvas.transform.Find("GUI_Hud").GetComponent<GUI_Hud>();
            hud.TeleportText.AddComponent<TextMeshProUGUI>();
            Fill(hud.TeleportText.AddComponent<TeleportTextAnimate>());
            hud.TeleportText.AddComponent<TextPulse>().enabled = false;
            hud.TeleportText.SetActive(false);
            // The escape menu's labels are looked up by their text ID (only ID 0 has a text)
            EscMenu escMenu = gui._EscMenu.GetComponent<EscMenu>();
            for (int i = 0; i < escMenu.EscMenuButtons.Length; i++)
            {
                escMenu.EscMenuButtons[i].Text.gameObject.AddComponent<Localization>().TextID = i + 1;
            }
        }

        // The info box of DisplayModalInfo, above every window
        gui._InfoBox = Add(Canvas, "InfoBox");
        gui.InfoBoxText = Add(gui._InfoBox, "Text", typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        gui.InfoBoxButtons = new InfoBoxButton[3];
        for (int i = 0; i < gui.InfoBoxButtons.Length; i++)
        {
            gui.InfoBoxButtons[i] = Add(gui._InfoBox, "Button" + i, typeof(InfoBoxButton)).GetComponent<InfoBoxButton>();
            Fill(gui.InfoBoxButtons[i]);
        }
        Fill(gui);
        // The pools of controller button pictures that windows borrow
        foreach (ControllerButtonSet set in gui.ControllerButtons)
        {
            foreach (GameObject picture in set.TheButton)
            {
                picture.AddComponent<Image>();
            }
        }
        gui.FocusRect.SetActive(false);
        gui._InfoBox.SetActive(false);

        EngineHost.EndScene();
        select.gameObject.SetActive(false);
    }

    /// <summary>
    /// The buttons of a window's button array: each gets its number, its label and the image and
    /// controller picture that button code asks its own object for.
    /// </summary>
    public static void Buttons(Component[] buttons, params string[] labels)
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            Component b = buttons[i];
            b.name = labels[i];
            b.GetType().GetField("ButtonType")?.SetValue(b, i);
            b.gameObject.AddComponent<Image>();
            Fill(b.gameObject.AddComponent<ControllerButtonController>());
            foreach (FieldInfo f in b.GetType().GetFields())
            {
                if (f.FieldType == typeof(TextMeshProUGUI) && (f.Name == "Text" || f.Name == "TheText"))
                {
                    ((TextMeshProUGUI)f.GetValue(b)).text = labels[i];
                }
            }
        }
    }

    static GameObject prefabs;

    /// <summary>
    /// A prefab: a template object with its components, kept under an inactive holder so that it
    /// does not run, while the copies made of it do.
    /// </summary>
    public static GameObject Prefab(Component owner, string field, params Type[] types)
    {
        if (prefabs == null)
        {
            prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);
        }
        GameObject go = Add(prefabs, field, types);
        foreach (Type t in types)
        {
            Fill(go.GetComponent(t));
        }
        owner.GetType().GetField(field).SetValue(owner, go);
        return go;
    }

    static TextMeshProUGUI Label(GameObject parent, string name, string text)
    {
        TextMeshProUGUI label = Add(parent, name, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    // Close (an X), OK and Cancel, in that ButtonType order
    static void DemoButtons(GameObject panel, Type buttonType)
    {
        string[] names = { "Close", "OK", "Cancel" };
        for (int i = 0; i < names.Length; i++)
        {
            GameObject b = Add(panel, names[i], typeof(Image), buttonType);
            Component c = b.GetComponent(buttonType);
            buttonType.GetField("ButtonType").SetValue(c, i);
            Fill(c);
            if (i > 0)
            {
                ((TextMeshProUGUI)buttonType.GetField("Text").GetValue(c)).text = names[i];
            }
        }
    }

    /// <summary>
    /// A window on the canvas: a GameObject named after its component, inactive until opened,
    /// with the window background that every window asks for.
    /// </summary>
    public static Component Panel(Type type)
    {
        GameObject go = new GameObject(type.Name, typeof(RectTransform));
        go.transform.SetParent(Canvas.transform, false);
        go.SetActive(false);
        Fill(go.AddComponent<PanelBackground>());
        Component c = AddComponent(go, type);
        // A window is one of a kind: every reference to its type finds it
        Singletons[type] = c;
        Fill(c);
        return c;
    }

    static GameObject Add(GameObject parent, string name, params Type[] types)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent.transform, false);
        foreach (Type t in types)
        {
            AddComponent(go, t);
        }
        return go;
    }

    // The components that Globals names, and the windows, are kept so that every reference to one finds it
    static readonly Dictionary<Type, Component> Singletons = new Dictionary<Type, Component>();

    static Component AddComponent(GameObject go, Type type)
    {
        Component c = go.AddComponent(type);
        if (typeof(Globals).GetField(type.Name) != null)
        {
            Singletons[type] = c;
        }
        return c;
    }

    /// <summary>
    /// Wires every empty reference field of a component as the scene would: a singleton or an
    /// ancestor's component where there is one, else a child named after the field.
    /// </summary>
    public static void Fill(Component c, int depth = 0)
    {
        Fill(c, c, depth);
    }

    // Fills the fields of a component, or of a plain serialized class that a component holds
    static void Fill(object c, Component owner, int depth)
    {
        for (Type t = c.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                {
                    continue;
                }
                object value = f.GetValue(c);
                Type ft = f.FieldType;
                if (ft.IsArray && IsReference(ft.GetElementType()) && (value == null || ((Array)value).Length == 0))
                {
                    ArrayLengths.TryGetValue(t.Name + "." + f.Name, out int n);
                    Array arr = Array.CreateInstance(ft.GetElementType(), n);
                    for (int i = 0; i < n; i++)
                    {
                        arr.SetValue(Reference(owner, ft.GetElementType(), f.Name + "_" + i, depth), i);
                    }
                    f.SetValue(c, arr);
                }
                else if (ft.IsArray && ft.GetElementType().Assembly == typeof(Globals).Assembly && ft.GetElementType().IsClass && value == null)
                {
                    ArrayLengths.TryGetValue(t.Name + "." + f.Name, out int n);
                    Array arr = Array.CreateInstance(ft.GetElementType(), n);
                    for (int i = 0; i < n; i++)
                    {
                        // Each element's parts go under a child of its own
                        arr.SetValue(Activator.CreateInstance(ft.GetElementType()), i);
                        Fill(arr.GetValue(i), Add(owner.gameObject, f.Name + "_" + i).transform, depth);
                    }
                    f.SetValue(c, arr);
                }
                else if (IsReference(ft) && (value == null || (value is UnityEngine.Object o && !o)))
                {
                    f.SetValue(c, Reference(owner, ft, f.Name, depth));
                }
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && value == null)
                {
                    f.SetValue(c, Activator.CreateInstance(ft));
                }
            }
        }
    }

    static bool IsReference(Type t)
    {
        return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || t == typeof(Material) || t == typeof(Sprite);
    }

    static object Reference(Component owner, Type type, string name, int depth)
    {
        if (type == typeof(Material))
        {
            return new Material((Shader)null) { name = name };
        }
        if (type == typeof(Sprite))
        {
            return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero, 100f);
        }
        if (type != typeof(GameObject))
        {
            // A singleton, or the window this part belongs to
            if (Singletons.TryGetValue(type, out Component single))
            {
                return single;
            }
            for (Transform p = owner.transform; p != null; p = p.parent)
            {
                if (p.GetComponent(type) != null)
                {
                    return p.GetComponent(type);
                }
            }
            if (type.IsAbstract)
            {
                return null;
            }
        }
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(owner.transform, false);
        if (type == typeof(GameObject))
        {
            return go;
        }
        if (typeof(Transform).IsAssignableFrom(type))
        {
            return go.transform;
        }
        Component c = AddComponent(go, type);
        if (depth < 4)
        {
            Fill(c, depth + 1);
        }
        return c;
    }
}
