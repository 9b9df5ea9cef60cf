using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The main menu: New Game, Load Game, Settings, Achievements and Quit. Up/Down and Enter or the
/// mouse pick a button; the menu is disabled while a window it opened is up.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public MainMenuButton[] MainMenuButtons;
    public int selectedButton = 0;

    public static class BUTTONS
    {
        public const int NEW_GAME = 0;
        public const int LOAD_GAME = 1;
        public const int SETTINGS = 2;
        public const int ACHIEVEMENTS = 3;
        public const int QUIT = 4;
    }

    private void OnEnable()
    {
        // Load Game is only there when a save is
        MainMenuButtons[BUTTONS.LOAD_GAME].Disabled = false;
        if (Directory.GetDirectories(Globals.DataStoreDB.GameFullPath + Globals.DataStoreDB.GameSaveRelPath, "GameSave_?????").Length == 0)
        {
            MainMenuButtons[BUTTONS.LOAD_GAME].DisableButton();
        }
        SelectButton(selectedButton);
    }

    private void Update()
    {
        if (Globals.GUIController.IsModalOpen())
        {
            return;
        }
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow, true))
        {
            MoveSelection(1);
        }
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, true))
        {
            MoveSelection(-1);
        }
        if (Globals.GUIController.KeyBoardMouseClick() || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A))
        {
            ButtonAction(selectedButton);
        }
    }

    private void MoveSelection(int dir)
    {
        int idx = selectedButton;
        do
        {
            idx = (idx + dir + MainMenuButtons.Length) % MainMenuButtons.Length;
        } while (MainMenuButtons[idx].Disabled);
        SelectButton(idx);
    }

    public void SelectButton(int idx)
    {
        selectedButton = idx;
        for (int i = 0; i < MainMenuButtons.Length; i++)
        {
            MainMenuButtons[i].Highlight(i == idx);
        }
    }

    public void ButtonAction(int button)
    {
        if (MainMenuButtons[button].Disabled)
        {
            return;
        }
        Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
        switch (button)
        {
            case BUTTONS.NEW_GAME:
            case BUTTONS.LOAD_GAME:
                // The demo and testing builds ask for consent before a game starts
                string ng = button == BUTTONS.NEW_GAME ? "NG" : "LG";
                if (Consts.ENV_DEMO)
                {
                    Globals.GUIController._GDPRDemo.GetComponent<GDPR_DEMO>().OpenWindow(ng);
                }
                else if (Consts.ENV_ALPHA)
                {
                    Globals.GUIController._GDPRTesting.GetComponent<GDPR_Testing>().OpenWindow(ng);
                }
                else if (button == BUTTONS.NEW_GAME)
                {
                    NewGame();
                }
                else
                {
                    LoadGame();
                }
                break;
            case BUTTONS.SETTINGS:
                DisableMenu();
                Globals.GUIController._Settings.OpenWindow();
                break;
            case BUTTONS.ACHIEVEMENTS:
                DisableMenu();
                Globals.GUIController.DisplayPanel(Consts.GUI_PANELS.ACHIEVEMENTS);
                break;
            case BUTTONS.QUIT:
                Globals.Startup.ApplicationQuitStatus = 0;
                Application.Quit();
                break;
        }
    }

    public void DisableMenu()
    {
        enabled = false;
    }

    public void ReEnableMenu()
    {
        enabled = true;
    }

    public void NewGame()
    {
        DisableMenu();
        Globals.GUIController.DisplayPanel(Consts.GUI_PANELS.GAME_DIFFICULTY);
        // The key that opened the window must not act on it this frame
        Input.ResetInputAxes();
    }

    public void LoadGame()
    {
        DisableMenu();
        Globals.MainMenuGameSelect.LoadGamesIn();
        Globals.MainMenuGameSelect.OpenWindow();
        // The key that opened the window must not act on it this frame
        Input.ResetInputAxes();
    }

    /// <summary>
    /// Makes the next save, GameSave_NNNNN, with its game data and its first world (Metis), and
    /// starts it.
    /// </summary>
    public void NewGameReally(int difficulty)
    {
        int gameID = 1;
        foreach (string dir in Directory.GetDirectories(Globals.DataStoreDB.GameFullPath + Globals.DataStoreDB.GameSaveRelPath, "GameSave_?????"))
        {
            gameID = Math.Max(gameID, int.Parse(dir.Substring(dir.Length - 5)) + 1);
        }

        int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Globals.DataStoreGeneral.IsTerratorLevel = false;
        Globals.DataStoreDB.CreateNewWorld(gameID, Consts.TELEPORTER.PLANETS.METIS);
        // A new game's record starts with every column at its zero value
        DataStoreDB.DataFields.GameData gameData = new DataStoreDB.DataFields.GameData();
        foreach (PropertyInfo p in typeof(DataStoreDB.DataFields.GameData).GetProperties())
        {
            p.SetValue(gameData, p.PropertyType == typeof(string) ? "" : Activator.CreateInstance(Nullable.GetUnderlyingType(p.PropertyType)));
        }
        gameData.Created = now;
        gameData.LastPlayed = now;
        gameData.DifficultyLevel = difficulty;
        gameData.ShipSelectedPlanet = Consts.TELEPORTER.PLANETS.METIS;
        gameData.CreatedInVersion = Consts.VERSION_NUM;
        // The tutorial keeps the ship's other segments locked until it opens them
        gameData.PanelInventoryLocked = !Globals.DataStoreGeneral.Settings.SkipTutorial;
        gameData.PanelCustomizationLocked = !Globals.DataStoreGeneral.Settings.SkipTutorial;
        Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, gameData, gameID);
        Globals.GUIController.LoadGameFromID(gameID);
        // The new game's ransom list is written with it
        Globals.DataStorePirateList.Save();
    }
}
