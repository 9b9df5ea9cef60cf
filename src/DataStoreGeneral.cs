using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's live state between the data files and the screens: the current game and world, the
/// save's flags, the settings and the key-name table.
/// </summary>
public class DataStoreGeneral : MonoBehaviour
{
    // Current save and world; -1 = none (world -1 is the ship / main menu)
    public int CurrGameID = -1;
    public int CurrWorldID = -1;
    public bool IsTerratorLevel;
    public bool NewGame;
    public bool LoadingWorld;
    public Vector3 SpawnInPos;

    // Loaded from the save's GameData
    public int DifficultyLevel;
    public bool ModifiedDifficulty;
    public int CurrEnergy;
    public int TutorialStage;
    public bool PanelInventoryLocked;
    public bool PanelCustomizationLocked;
    public bool TutorialWasShown;
    public bool TutorialFirstMessageScreen;
    public bool TutorialWorldMapMessage;
    public bool GameCompleteTeleportMsg;
    public bool MsgFirstTerratorWarningMetis;
    public bool MsgFirstTerratorWarningTartarus;
    public bool MsgFirstTerratorWarningLelantos;
    public bool WorldMapPuzzleIcons;
    public bool WorldMapPortalIcons;
    public bool WorldMapItemIcons;
    public bool WorldMapMiscIcons;
    public int TerratorsKilled;
    private float shipTime;

    // Controller (kept up to date by GUIController)
    public bool ControllerPluggedIn;
    public int ControllerType = -1;

    public GameSettings Settings;
    /// <summary>
    /// KeyCode names that read badly on screen, and what is shown instead.
    /// </summary>
    public Dictionary<string, string> KeyCodeTranslate;
    public string DEV_CONSOLE_LOG = "";

    private void Awake()
    {
        Globals.DataStoreGeneral = this;
        Settings = new GameSettings();
        KeyCodeTranslate = new Dictionary<string, string>
        {
            { "Return", "Enter" }, { "Escape", "Esc" }, { "Backspace", "Back Space" }, { "Space", "Space Bar" },
            { "LeftShift", "Left Shift" }, { "RightShift", "Right Shift" }, { "LeftControl", "Left Ctrl" }, { "RightControl", "Right Ctrl" },
            { "LeftAlt", "Left Alt" }, { "RightAlt", "Right Alt" }, { "AltGr", "Alt Gr" }, { "CapsLock", "Caps Lock" },
            { "UpArrow", "Up" }, { "DownArrow", "Down" }, { "LeftArrow", "Left" }, { "RightArrow", "Right" },
            { "PageUp", "Page Up" }, { "PageDown", "Page Down" }, { "Numlock", "Num Lock" }, { "ScrollLock", "Scroll Lock" },
            { "BackQuote", "`" }, { "Minus", "-" }, { "Equals", "=" }, { "LeftBracket", "[" }, { "RightBracket", "]" },
            { "Semicolon", ";" }, { "Quote", "'" }, { "Backslash", "\\" }, { "Comma", "," }, { "Period", "." }, { "Slash", "/" },
            { "KeypadPeriod", "Num ." }, { "KeypadDivide", "Num /" }, { "KeypadMultiply", "Num *" }, { "KeypadMinus", "Num -" },
            { "KeypadPlus", "Num +" }, { "KeypadEnter", "Num Enter" }, { "KeypadEquals", "Num =" }
        };
        for (int i = 0; i <= 9; i++)
        {
            KeyCodeTranslate.Add("Alpha" + i, i.ToString());
            KeyCodeTranslate.Add("Keypad" + i, "Num " + i);
        }
    }

    // Ship time runs while the player is on the ship; a paused game (timeScale 0) adds nothing
    private void Update()
    {
        if (Globals.ShipComputer.gameObject.activeInHierarchy)
        {
            shipTime += Time.deltaTime;
        }
    }

    /// <summary>
    /// Reads SettingsData into Settings, then the key bindings.
    /// </summary>
    public void LoadSettings()
    {
        foreach (DataStoreDB.DataFields.SettingsData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.SettingsData))
        {
            Settings.SerialKey = rec.SerialKey;
            Settings.SkipTutorial = rec.SkipTutorial == 1;
            Settings.DontSendTestInfo = rec.DontSendTestInfo == 1;
            Settings.ControllerEnabled = rec.ControllerEnabled == 1;
            Settings.ControllerHideCursor = rec.ControllerHideCursor == 1;
            Settings.ControllerAutoAimEnemies = rec.ControllerAutoAimEnemies == 1;
            Settings.ControllerAutoAimSomethings = rec.ControllerAutoAimSomethings == 1;
            Settings.ControllerDeadZoneLSH = rec.ControllerDeadZoneLSH ?? 0;
            Settings.ControllerDeadZoneLSV = rec.ControllerDeadZoneLSV ?? 0;
            Settings.ControllerDeadZoneRSH = rec.ControllerDeadZoneRSH ?? 0;
            Settings.ControllerDeadZoneRSV = rec.ControllerDeadZoneRSV ?? 0;
            Settings.ControllerDeadZoneLT = rec.ControllerDeadZoneLT ?? 0;
            Settings.ControllerDeadZoneRT = rec.ControllerDeadZoneRT ?? 0;
        }
        LoadSettingsJustKeyBind();
    }

    /// <summary>
    /// Reads SettingsKeyBindData into GUIController.SettingsKeyBindings (one row per KEY_BINDINGS
    /// index; a row missing from the file is unbound).
    /// </summary>
    public void LoadSettingsJustKeyBind()
    {
        KeyBinding[] keys = new KeyBinding[Consts.KEY_BINDINGS.MAX_KEYS];
        for (int i = 0; i < keys.Length; i++)
        {
            keys[i] = new KeyBinding();
        }
        foreach (DataStoreDB.DataFields.SettingsKeyBindData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.SettingsKeyBindData))
        {
            keys[rec.KeyID].KeyCode = (KeyCode)rec.KeyCode;
            keys[rec.KeyID].MouseButton = rec.MouseButton;
            keys[rec.KeyID].ControllerButton = rec.ControllerButton;
            keys[rec.KeyID].ControllerButtonMod = rec.ControllerButtonMod;
        }
        Globals.GUIController.SettingsKeyBindings = keys;
        Globals.GUIController.SetStandardKeyFlags();
        Globals.GUIController.FindAllControllerModButtons();
    }

    /// <summary>
    /// Writes Settings into SettingsData, keeping the file's other settings as they are. The whole
    /// record is rewritten: TableUpdateData would merge only its nullable properties, and the
    /// serial key and the skip-tutorial flag are plain fields.
    /// </summary>
    public void SaveSettings()
    {
        DataStoreDB.DataFields.SettingsData rec = new DataStoreDB.DataFields.SettingsData
        {
            VersionNum = Consts.VERSION_NUM, ShownControllerWarning = false
        };
        foreach (DataStoreDB.DataFields.SettingsData fileRec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.SettingsData))
        {
            rec = fileRec;
        }
        rec.SerialKey = Settings.SerialKey;
        rec.SkipTutorial = Settings.SkipTutorial ? 1 : 0;
        rec.DontSendTestInfo = Settings.DontSendTestInfo ? 1 : 0;
        rec.ControllerEnabled = Settings.ControllerEnabled ? 1 : 0;
        rec.ControllerHideCursor = Settings.ControllerHideCursor ? 1 : 0;
        rec.ControllerAutoAimEnemies = Settings.ControllerAutoAimEnemies ? 1 : 0;
        rec.ControllerAutoAimSomethings = Settings.ControllerAutoAimSomethings ? 1 : 0;
        rec.ControllerDeadZoneLSH = Settings.ControllerDeadZoneLSH;
        rec.ControllerDeadZoneLSV = Settings.ControllerDeadZoneLSV;
        rec.ControllerDeadZoneRSH = Settings.ControllerDeadZoneRSH;
        rec.ControllerDeadZoneRSV = Settings.ControllerDeadZoneRSV;
        rec.ControllerDeadZoneLT = Settings.ControllerDeadZoneLT;
        rec.ControllerDeadZoneRT = Settings.ControllerDeadZoneRT;
        Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.SettingsData);
        Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.SettingsData, rec);
        Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.SettingsData);
    }

    /// <summary>
    /// Reads the current save's GameData into the flags above.
    /// </summary>
    public void LoadGameData()
    {
        foreach (DataStoreDB.DataFields.GameData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameData, null, CurrGameID))
        {
            DifficultyLevel = rec.DifficultyLevel ?? 0;
            ModifiedDifficulty = rec.ModifiedDifficulty ?? false;
            CurrEnergy = rec.CurrEnergy ?? 0;
            TutorialStage = rec.TutorialStage ?? 0;
            PanelInventoryLocked = rec.PanelInventoryLocked ?? false;
            PanelCustomizationLocked = rec.PanelCustomizationLocked ?? false;
            TutorialWasShown = rec.TutorialWasShown ?? false;
            TutorialFirstMessageScreen = rec.TutorialFirstMessageScreen ?? false;
            TutorialWorldMapMessage = rec.TutorialWorldMapMessage ?? false;
            GameCompleteTeleportMsg = rec.GameCompleteTeleportMsg ?? false;
            MsgFirstTerratorWarningMetis = rec.MsgFirstTerratorWarningMetis ?? false;
            MsgFirstTerratorWarningTartarus = rec.MsgFirstTerratorWarningTartarus ?? false;
            MsgFirstTerratorWarningLelantos = rec.MsgFirstTerratorWarningLelantos ?? false;
            WorldMapPuzzleIcons = rec.WorldMapPuzzleIcons ?? false;
            WorldMapPortalIcons = rec.WorldMapPortalIcons ?? false;
            WorldMapItemIcons = rec.WorldMapItemIcons ?? false;
            WorldMapMiscIcons = rec.WorldMapMiscIcons ?? false;
            shipTime = rec.StatsShipTime ?? 0;
        }
    }

    /// <summary>
    /// Writes back into the save's GameData what LoadGameData read, the worlds' play time and the time on the ship (StatsShipTime).
    /// </summary>
    public void SaveGameData()
    {
        Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, new DataStoreDB.DataFields.GameData
        {
            DifficultyLevel = DifficultyLevel,
            ModifiedDifficulty = ModifiedDifficulty,
            CurrEnergy = CurrEnergy,
            TutorialStage = TutorialStage,
            PanelInventoryLocked = PanelInventoryLocked,
            PanelCustomizationLocked = PanelCustomizationLocked,
            TutorialWasShown = TutorialWasShown,
            TutorialFirstMessageScreen = TutorialFirstMessageScreen,
            TutorialWorldMapMessage = TutorialWorldMapMessage,
            GameCompleteTeleportMsg = GameCompleteTeleportMsg,
            MsgFirstTerratorWarningMetis = MsgFirstTerratorWarningMetis,
            MsgFirstTerratorWarningTartarus = MsgFirstTerratorWarningTartarus,
            MsgFirstTerratorWarningLelantos = MsgFirstTerratorWarningLelantos,
            WorldMapPuzzleIcons = WorldMapPuzzleIcons,
            WorldMapPortalIcons = WorldMapPortalIcons,
            WorldMapItemIcons = WorldMapItemIcons,
            WorldMapMiscIcons = WorldMapMiscIcons,
            PlayTime = Globals.DataStoreStats.GetPlayTime(0) + Globals.DataStoreStats.GetPlayTime(1) + Globals.DataStoreStats.GetPlayTime(2) + Globals.DataStoreStats.GetPlayTime(3),
            StatsShipTime = shipTime
        }, CurrGameID);
    }

    /// <summary>
    /// A controller is plugged in and the settings let it be used.
    /// </summary>
    public bool IsControllerActive()
    {
        return ControllerPluggedIn && Settings.ControllerEnabled;
    }

    /// <summary>
    /// Seconds spent on the ship in the current save (GameData.StatsShipTime).
    /// </summary>
    public float GetShipTime()
    {
        return shipTime;
    }

    /// <summary>
    /// The file-name suffix of the current level: "t" on the terrator level, else "".
    /// </summary>
    public string TerratorLevelIdentifier()
    {
        return IsTerratorLevel ? "t" : "";
    }
}
