/*
 * Runs the load-game window of the main menu. It lists the saved games found on disk and lets the
 * player move a selection through them and through the action buttons with keyboard, mouse or
 * controller. The chosen action is load, remove, rename, edit difficulty or close. LoadGamesIn
 * rebuilds the item buttons from the save directories and the game-data table, then puts
 * SelectedButton back into the new range. Update reads input each frame and clicks the button that
 * matches CurrTabGroup, while ChangeTabGroup moves that focus and its highlight. ButtonAction
 * disables the panel, plays a click and then runs ButtonActionInternal, which acts on
 * CurrTabGroup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using UnityEngine.EventSystems;
using TMPro;

public class MainMenuGameSelect : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Focus groups, in the order that Tab cycling in ChangeTabGroup steps through. The cycle wraps
    /// between GAMES and LOAD, so CANCEL is only reached by passing it explicitly.
    /// </summary>
    public static class TAB_GROUPS
    {
        public const int GAMES = 0;
        public const int REMOVE = 1;
        public const int RENAME = 2;
        public const int EDIT_DIFF = 3;
        public const int LOAD = 4;
        public const int CANCEL = 5;
    }

    public MainMenu MainMenu;

    public GameObject RemoveButton;
    public GameObject RenameButton;
    public GameObject EditButton;
    public GameObject LoadButton;
    public GameObject CancelButton;

    public GameObject GameSelectList;

    public TextMeshProUGUI GameCreated;
    public TextMeshProUGUI GameLastPlayed;
    public TextMeshProUGUI GamePlayTime;
    public TextMeshProUGUI GameDifficulty;

    public GameObject PanelDisable;
    public Scrollbar TheScrollbar;
    public GameObject SelectedItemOverlay;
    public GameObject GameButtonPrefab;
    public GameObject GameButtonFillerPrefab;

    /// <summary>
    /// Index into gameButtons of the chosen game, or -1 when there is none. LoadGamesIn clamps it
    /// after a reload, and most methods index gameButtons with it without checking.
    /// </summary>
    public int SelectedButton = -1;
    public List<MainMenuGSItemButton> gameButtons = new List<MainMenuGSItemButton>();

    /// <summary>
    /// Group whose button a keyboard or mouse click triggers in Update, and which ChangeTabGroup
    /// highlights.
    /// </summary>
    public int CurrTabGroup = TAB_GROUPS.GAMES;

    /// <summary>
    /// Used as the PageUp/PageDown step and as the minimum row count that LoadGamesIn pads the list
    /// up to.
    /// </summary>
    private const int NUM_ROWS_VISIBLE = 3;

    /// <summary>
    /// Auto-repeat state for held navigation keys. Update resets all three on every new key press,
    /// and AutoRepeatDelay reads and updates them.
    /// </summary>
    float keyDownStartTime = -1;
    float autoRepeatLastTime = -1;
    bool autoRepeatDoneOne;

    /// <summary>
    /// When true, the next Update does nothing except clear it, so exactly one frame of input is
    /// skipped.
    /// </summary>
    public bool interceptKeypress;

    void Awake()
    {
        // Registers this instance in Globals so other code can reach the panel.
        Globals.MainMenuGameSelect = this;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // A left click anywhere on the panel returns focus to the game list.
        if (eventData.button == PointerEventData.InputButton.Left)
            ChangeTabGroup(TAB_GROUPS.GAMES, false);
    }

    void Update()
    {
        if (interceptKeypress)
        {
            interceptKeypress = false;
            return;
        }

        // While the rename field has focus, A confirms and B cancels. The early return stops the
        // same A press from also reaching the Load shortcut at the end of Update.
        if (SelectedButton != -1 && gameButtons[SelectedButton].TheGameName.isFocused)
        {
            if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A))
            {
                gameButtons[SelectedButton].TheGameName.DeactivateInputField();
                return;
            }
            else if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.B))
            {
                gameButtons[SelectedButton].CancelInput();
                return;
            }
        }

        // All other input is ignored while editing, so typing letters such as W or S does not move
        // the selection.
        if (SelectedButton != -1 && gameButtons[SelectedButton].TheGameName.isFocused)
            return;

        // A fresh press restarts the repeat timer, so the first AutoRepeatDelay call afterwards
        // fires at once.
        if (Globals.GUIController.InputNavUI_AnyKeyDown())
        {
            keyDownStartTime = Time.time;
            autoRepeatLastTime = Time.time;
            autoRepeatDoneOne = false;
        }

        /* Check for if more than one input pressed - should really make sure we don't have multiple directions pressed at
        the same time, but this will do for now */

        int numKeysDown = 0;

        // Counts held navigation keys, plus GUIController's Up/Down navigation inputs below. List
        // movement runs only when exactly one is counted, so holding Up and Down together moves
        // nothing.
        if (Input.anyKey)
        {
            numKeysDown += Input.GetKey(KeyCode.UpArrow) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.W) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.DownArrow) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.S) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.Home) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.End) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.PageDown) ? 1 : 0;
            numKeysDown += Input.GetKey(KeyCode.PageUp) ? 1 : 0;
        }

        numKeysDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.DownArrow, true) ? 1 : 0;
        numKeysDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.UpArrow, true) ? 1 : 0;

        // Escape or the controller's cancel closes the window and re-enables the main menu. The
        // rest of this frame still runs.
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape)
            || Globals.GUIController.InputNavUI_GetControllerCancelUpDown())
            CloseWindow(true);

        // Passing -1 makes ChangeTabGroup step forward, or backward while Shift is held.
        if (Input.GetKeyDown(KeyCode.Tab))
            ChangeTabGroup(-1, false);

        switch (CurrTabGroup)
        {
            case TAB_GROUPS.GAMES:
            {
                // With focus on the list, a click or confirm loads the selected game.
                if (Globals.GUIController.KeyBoardMouseClick())
                    LoadButton.GetComponent<MainMenuGSButton>().ClickButton();

                if (numKeysDown == 1)
                {
                    // AutoRepeatDelay is only evaluated while the key is held, because of
                    // short-circuiting. The bound check stops at the last game.
                    if (Globals.GUIController.InputNavUI_GetKey(KeyCode.DownArrow) && AutoRepeatDelay() && SelectedButton < gameButtons.Count - 1)
                    {
                        gameButtons[SelectedButton + 1].ClickButton();
                        ScrollItemIntoView(1);
                    }
                    
                    // Stops at the first game. ScrollItemIntoView gets 0 for upward moves and 1
                    // for downward moves.
                    if (Globals.GUIController.InputNavUI_GetKey(KeyCode.UpArrow) && AutoRepeatDelay() && SelectedButton != 0)
                    {
                        gameButtons[SelectedButton - 1].ClickButton();
                        ScrollItemIntoView(0);
                    }
                    
                    // Home and End have no repeat delay. Holding them re-clicks the same end item
                    // every frame.
                    if (Globals.GUIController.InputNavUI_GetKey(KeyCode.Home))
                    {
                        gameButtons[0].ClickButton();
                        ScrollItemIntoView(0);
                    }

                    if (Globals.GUIController.InputNavUI_GetKey(KeyCode.End))
                    {
                        gameButtons[gameButtons.Count - 1].ClickButton();
                        ScrollItemIntoView(1);
                    }

                    // Jumps NUM_ROWS_VISIBLE rows and clamps to the list. With 10 games, selection
                    // 5 goes to 8, and selection 8 gives 11, which clamps to 9.
                    if (Input.GetKey(KeyCode.PageDown) && AutoRepeatDelay())
                    {
                        int idx = Mathf.Clamp(SelectedButton + NUM_ROWS_VISIBLE, 0, gameButtons.Count - 1);
                        gameButtons[idx].ClickButton();
                        ScrollItemIntoView(1);
                    }

                    // With selection 1, 1 - 3 = -2 clamps to 0, the first game.
                    if (Input.GetKey(KeyCode.PageUp) && AutoRepeatDelay())
                    {
                        int idx = Mathf.Clamp(SelectedButton - NUM_ROWS_VISIBLE, 0, gameButtons.Count - 1);
                        gameButtons[idx].ClickButton();
                        ScrollItemIntoView(0);
                    }
                }
                break;
            }
            case TAB_GROUPS.REMOVE:
            {
                if (Globals.GUIController.KeyBoardMouseClick())
                    RemoveButton.GetComponent<MainMenuGSButton>().ClickButton();
                break;
            }
            case TAB_GROUPS.RENAME:
            {
                if (Globals.GUIController.KeyBoardMouseClick())
                    RenameButton.GetComponent<MainMenuGSButton>().ClickButton();
                break;
            }
            case TAB_GROUPS.EDIT_DIFF:
            {
                if (Globals.GUIController.KeyBoardMouseClick())
                    EditButton.GetComponent<MainMenuGSButton>().ClickButton();
                break;
            }
            case TAB_GROUPS.LOAD:
            {
                if (Globals.GUIController.KeyBoardMouseClick())
                    LoadButton.GetComponent<MainMenuGSButton>().ClickButton();
                break;
            }
            case TAB_GROUPS.CANCEL:
            {
                if (Globals.GUIController.KeyBoardMouseClick())
                    CancelButton.GetComponent<MainMenuGSButton>().ClickButton();
                break;
            }
        }

        // Controller shortcuts work whatever the focused group. Y works only while the rename
        // button is shown.
        if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.X))
            RemoveButton.GetComponent<MainMenuGSButton>().ClickButton();
        if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.Y) && RenameButton.activeSelf)
            RenameButton.GetComponent<MainMenuGSButton>().ClickButton();
        if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.RB))
            EditButton.GetComponent<MainMenuGSButton>().ClickButton();
        if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A))
            LoadButton.GetComponent<MainMenuGSButton>().ClickButton();
    }

    /// <summary>
    /// Returns true on the first call after a press. After that it returns true only once
    /// KEYBOARD_AUTO_REPEAT_DELAY has passed since the press and KEYBOARD_AUTO_REPEAT_SPEED since
    /// the last true. For example, with 0.5 and 0.1 it fires at once, then after about 0.5 s, then
    /// every 0.1 s.
    /// </summary>
    bool AutoRepeatDelay()
    {
        bool doAction = !autoRepeatDoneOne || (autoRepeatDoneOne && (Time.time - keyDownStartTime > Consts.UI.KEYBOARD_AUTO_REPEAT_DELAY && Time.time - autoRepeatLastTime > Consts.UI.KEYBOARD_AUTO_REPEAT_SPEED));

        if (doAction)
        {
            autoRepeatDoneOne = true;
            autoRepeatLastTime = Time.time;
        }

        return doAction;
    }

    /// <summary>
    /// Scrolls using SelectedButton as it is at the time of the call, which is why callers call it
    /// after clicking the new item. dir is passed straight through to GridScrollIntoView2.
    /// </summary>
    void ScrollItemIntoView(int dir)
    {
        Globals.GUIController.GridScrollIntoView2(dir, gameButtons[SelectedButton].GetComponent<RectTransform>(), GameSelectList.GetComponent<RectTransform>(), false, false);
    }

    /// <summary>
    /// Removes the old group's highlight, picks the new group, then highlights it unless
    /// dontSetVisual is set. Passing -1 cycles, and passing the current group does nothing. The
    /// GAMES cases index gameButtons with SelectedButton, so a selection must exist.
    /// </summary>
    public void ChangeTabGroup(int newGroup, bool dontSetVisual)
    {
        if (newGroup != -1 && newGroup == CurrTabGroup)
            return;

        switch (CurrTabGroup)
        {
            case TAB_GROUPS.GAMES:
            {
                gameButtons[SelectedButton].Highlight(false);
                break;
            }
            case TAB_GROUPS.LOAD:
            {
                LoadButton.GetComponent<MainMenuGSButton>().Highlight(false);
                break;
            }
            case TAB_GROUPS.REMOVE:
            {
                RemoveButton.GetComponent<MainMenuGSButton>().Highlight(false);
                break;
            }
            case TAB_GROUPS.RENAME:
            {
                RenameButton.GetComponent<MainMenuGSButton>().Highlight(false);
                break;
            }
            case TAB_GROUPS.EDIT_DIFF:
            {
                EditButton.GetComponent<MainMenuGSButton>().Highlight(false);
                break;
            }
            case TAB_GROUPS.CANCEL:
            {
                CancelButton.GetComponent<MainMenuGSButton>().Highlight(false);
                break;
            }
        }

        if (newGroup == -1)
        {
            // Cycling only happens while the Load button's background is a raycast target.
            // Otherwise CurrTabGroup stays the same and the old group is simply highlighted again
            // below.
            if (LoadButton.GetComponent<MainMenuGSButton>().Background.raycastTarget == true)
            {
                if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
                {
                    // Shift+Tab steps back. From GAMES (0) it goes to -1, which wraps to LOAD (4).
                    // With rename hidden, EDIT_DIFF (3) goes to 2 and then skips on to REMOVE (1).
                    CurrTabGroup--;

                    if (CurrTabGroup < TAB_GROUPS.GAMES)
                        CurrTabGroup = TAB_GROUPS.LOAD;

                    if (CurrTabGroup == TAB_GROUPS.RENAME && RenameButton.activeSelf == false)
                        CurrTabGroup--;
                }
                else
                {
                    // Tab steps forward. From LOAD (4) it goes to 5, which wraps to GAMES. With
                    // rename hidden, REMOVE (1) goes to 2 and then skips on to EDIT_DIFF (3).
                    CurrTabGroup++;
                    
                    if (CurrTabGroup > TAB_GROUPS.LOAD)
                        CurrTabGroup = TAB_GROUPS.GAMES;

                    if (CurrTabGroup == TAB_GROUPS.RENAME && RenameButton.activeSelf == false)
                        CurrTabGroup++;
                }
            }
        }
        else
            CurrTabGroup = newGroup;

        // With dontSetVisual, both the old and the new group are left unhighlighted.
        if (dontSetVisual)
            return;

        switch (CurrTabGroup)
        {
            case TAB_GROUPS.GAMES:
            {
                gameButtons[SelectedButton].Highlight(true);
                break;
            }
            case TAB_GROUPS.LOAD:
            {
                LoadButton.GetComponent<MainMenuGSButton>().Highlight(true);
                break;
            }
            case TAB_GROUPS.REMOVE:
            {
                RemoveButton.GetComponent<MainMenuGSButton>().Highlight(true);
                break;
            }
            case TAB_GROUPS.RENAME:
            {
                RenameButton.GetComponent<MainMenuGSButton>().Highlight(true);
                break;
            }
            case TAB_GROUPS.EDIT_DIFF:
            {
                EditButton.GetComponent<MainMenuGSButton>().Highlight(true);
                break;
            }
            case TAB_GROUPS.CANCEL:
            {
                CancelButton.GetComponent<MainMenuGSButton>().Highlight(true);
                break;
            }
        }
    }

    /// <summary>
    /// Hides the panel and releases the modal state that ModalShow set in OpenWindow. openMenu
    /// hands control back to MainMenu.
    /// </summary>
    public void CloseWindow(bool openMenu)
    {
        gameObject.SetActive(false);

        Globals.GUIController.ModalHide();

        if (openMenu)
            MainMenu.enabled = true;
    }

    /// <summary>
    /// Deletes the selected game's data, then rebuilds the list. It returns true only when at least
    /// one game row loaded back in. When none did and the window is active, LoadGamesIn has already
    /// closed it through NoGames.
    /// </summary>
    bool RemoveGame()
    {
        bool loadedInGames = false;

        Globals.DataStoreDB.DeleteGame(gameButtons[SelectedButton].GetGameID());
        
        int numLoadedIn = LoadGamesIn();

        if (numLoadedIn != 0)
        {
            ScrollItemIntoView(0);
            loadedInGames = true;
        }

        return loadedInGames;
    }

    public int LoadGamesIn()
    {
        int loadedIn = 0;

        /* Fix the weird highlighting glitch when deleting a game with the mouse */
        SelectedItemOverlay.transform.SetParent(GameSelectList.transform.parent, false);
        SelectedItemOverlay.transform.SetAsFirstSibling();
        SelectedItemOverlay.SetActive(false);

        /* Clear the list of games */
        List<GameObject> listToDelete = new List<GameObject>();

        foreach (Transform item in GameSelectList.transform)
            listToDelete.Add(item.gameObject);

        foreach (GameObject item in listToDelete)
            DestroyImmediate(item);
        
        gameButtons.Clear();

        float buttonHeight = 0;

        // Matches names of "GameSave_" followed by exactly five characters. The last five
        // characters are parsed as the ID, so "GameSave_00042" gives 42, and a non-numeric suffix
        // makes int.Parse throw.
        string[] gameSaveDirNames = Directory.GetDirectories(Globals.DataStoreDB.GameFullPath + Globals.DataStoreDB.GameSaveRelPath, "GameSave_?????");

        // Make sure the list is sorted
        System.Array.Sort(gameSaveDirNames);

        foreach (string saveDir in gameSaveDirNames)
        {
            int gameID = int.Parse(saveDir.Substring(saveDir.Length - 5));

            // Every row returned becomes a button. loadedIn counts rows, not directories.
            IEnumerable gameDBData = Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameData, null, gameID);

            foreach (DataStoreDB.DataFields.GameData gameData in gameDBData)
            {
                loadedIn++;

                // For example, 3 of 8 ransom items gives 37.5, which is shown as "Ransom: 37.5%".
                float ransomPercentage = gameData.NumRansomItemsGot.Value / (float)gameData.NumRansomItemsToGet.Value * 100;

                GameObject newBut = Instantiate(GameButtonPrefab, GameSelectList.transform);

                // A game with an empty name is shown as "Game 42" for ID 42.
                if (gameData.GameName == "")
                    newBut.GetComponent<MainMenuGSItemButton>().TheGameName.text = $"Game {gameID.ToString()}";
                else
                    newBut.GetComponent<MainMenuGSItemButton>().TheGameName.text = gameData.GameName;

                string shipComplete = "";

                if (gameData.Finished != 0)
                    shipComplete = ", Game Completed";

                newBut.GetComponent<MainMenuGSItemButton>().TheGameDesc.text = $"(Ransom: {ransomPercentage.ToString("F1")}%{shipComplete})";

                newBut.GetComponent<MainMenuGSItemButton>().TheGameName.onEndEdit.AddListener((string text) => newBut.GetComponent<MainMenuGSItemButton>().endEditDelegate());

                // Keeps the height of the last created button for sizing the list below. It stays
                // 0 when no game loads.
                buttonHeight = newBut.GetComponent<RectTransform>().sizeDelta.y;

                newBut.GetComponent<MainMenuGSItemButton>().ThePanel = this;

                // GameTime is the sum of the truncated PlayTime and StatsShipTime. OrigGameName
                // stores the name as displayed, including the generated default.
                newBut.GetComponent<MainMenuGSItemButton>().SetInfo(
                    new MainMenuGSItemButton.GameInfo
                    {
                        GameID = gameID,
                        Created = gameData.Created.Value,
                        LastPlayed = gameData.LastPlayed.Value,
                        GameTime = (int)gameData.PlayTime.Value + (int)gameData.StatsShipTime.Value,
                        GameDifficulty = gameData.DifficultyLevel.Value,
                        OrigGameName = newBut.GetComponent<MainMenuGSItemButton>().TheGameName.text,   // Hax
                        DifficultyModified = gameData.ModifiedDifficulty.Value,
                    });

                gameButtons.Add(newBut.GetComponent<MainMenuGSItemButton>());
            }
        }

        // Filler rows pad the list to NUM_ROWS_VISIBLE. They are not added to gameButtons, so the
        // height below ignores them.
        if (loadedIn < NUM_ROWS_VISIBLE)
        {
            for (int i = 0; i < NUM_ROWS_VISIBLE - loadedIn; i++)
                Instantiate(GameButtonFillerPrefab, GameSelectList.transform);
        }

        // Height is n*(h+s) - s + top + bottom, with no spacing after the last item. For 4 buttons
        // of 100 with spacing 10 and padding 5/5, that is 440 - 10 + 10 = 440.
        GameSelectList.GetComponent<RectTransform>().sizeDelta = new Vector2(0, gameButtons.Count * (buttonHeight + GameSelectList.GetComponent<VerticalLayoutGroup>().spacing)
            - GameSelectList.GetComponent<VerticalLayoutGroup>().spacing
            + GameSelectList.GetComponent<VerticalLayoutGroup>().padding.top + GameSelectList.GetComponent<VerticalLayoutGroup>().padding.bottom);

        // On the first load the first game is selected. After a reload the old index is kept, or
        // clamped: deleting the last of 5 leaves index 4, which becomes 3.
        if (SelectedButton == -1)
        {
            if (gameButtons.Count > 0)
                gameButtons[0].ClickButton();
        }
        else
        {
            if (gameButtons.Count == 0)
                SelectedButton = -1;
            else
            {
                if (SelectedButton >= gameButtons.Count)
                    SelectedButton = gameButtons.Count - 1;

                gameButtons[SelectedButton].ClickButton();
            }
        }

        // An empty list while the window is showing disables Load Game in the main menu and closes
        // the window.
        if (SelectedButton == -1 && gameObject.activeInHierarchy)
            NoGames();

        return loadedIn;
    }

    /// <summary>
    /// Delays the action by the click sound's length so the sound plays first. The disabled panel
    /// stops Update from taking input meanwhile. Invoke finds the method by its name string, so
    /// renaming ButtonActionInternal breaks this call silently.
    /// </summary>
    public void ButtonAction()
    {
        DisablePanel();
        Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
        Invoke("ButtonActionInternal", Globals.SoundController.GetLength((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL));
    }

    public void ButtonActionInternal()
    {
        switch (CurrTabGroup)
        {
            case TAB_GROUPS.LOAD: // Load

                // Created is read as seconds since the Unix epoch in UTC. Saves created before the
                // fixed cutoff below get a confirmation dialog before loading, and its Cancel
                // re-enables the panel.
                DateTime gameCreated = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
                gameCreated = gameCreated.AddSeconds(gameButtons[SelectedButton].GetGameCreated());
                DateTime alphaLastVersion = new DateTime(2019, 6, 18, 0, 0, 0, System.DateTimeKind.Utc);

                if (gameCreated < alphaLastVersion)
                {
                    Globals.GUIController.DisplayModalInfo("This game save was created from an old Alpha test version and may have problems in this version. You should create a new game.<br>Are you sure you want to play with this save?", new string[] { "OK", "Cancel" }, new System.Action[] { () => Globals.GUIController.LoadGameFromID(gameButtons[SelectedButton].GetGameID()), () => EnablePanel() }, 0, 1);
                    return;
                }

                Globals.GUIController.LoadGameFromID(gameButtons[SelectedButton].GetGameID());
                break;
            case TAB_GROUPS.REMOVE: // Remove
                // On Remove, the panel is re-enabled and focus returns to the list only when games
                // remain. Cancel does the same without deleting.
                Globals.GUIController.DisplayModalInfo("Are you sure?", new string[] { "Remove", "Cancel" }, new System.Action[] {
                    () => {
                        if (RemoveGame())    
                        {
                            EnablePanel();
                            ChangeTabGroup(TAB_GROUPS.GAMES, false);
                        }
                    },
                    () => {
                        ChangeTabGroup(TAB_GROUPS.GAMES, false);
                        EnablePanel();
                    }
                }, 0, 1);
                break;
            // Rename puts focus on the list and turns on the caret for the selected name field.
            // From then on, Update sends A/B to that field while it has focus.
            case TAB_GROUPS.RENAME: // Rename
                EnablePanel();

                ChangeTabGroup(TAB_GROUPS.GAMES, false);

                ScrollItemIntoView(0);
                gameButtons[SelectedButton].SelectButton();
                gameButtons[SelectedButton].SetCaretRaycast(true);
                gameButtons[SelectedButton].TheGameName.ActivateInputField();
                break;
            // The difficulty editor opens as another panel. This panel is left disabled.
            case TAB_GROUPS.EDIT_DIFF: // Edit Diff
                Globals.GUIController.DisplayPanel("GAME_EDIT");
                break;
            case TAB_GROUPS.CANCEL:
                CloseWindow(true);
                break;
        }
    }

    /// <summary>
    /// Needs a valid SelectedButton, since -1 would throw.
    /// </summary>
    public int GetSelectedGameID()
    {
        return gameButtons[SelectedButton].GetGameID();
    }

    /// <summary>
    /// Writes a GameData that sets only the new difficulty and the modified flag to the selected
    /// game's row, then updates its button to match.
    /// </summary>
    public void UpdateSelectedGameDiff(int newDiff)
    {
        DataStoreDB.DataFields.GameData gameData = new DataStoreDB.DataFields.GameData();

        gameData.DifficultyLevel = newDiff;
        gameData.ModifiedDifficulty = true;

        Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, gameData, GetSelectedGameID());

        gameButtons[SelectedButton].UpdateGameDiff(newDiff);
    }

    /// <summary>
    /// Setting enabled to false stops Update, and PanelDisable is shown over the panel.
    /// </summary>
    public void DisablePanel()
    {
        enabled = false;
        PanelDisable.SetActive(true);
    }

    public void EnablePanel()
    {
        enabled = true;
        PanelDisable.SetActive(false);
    }

    /// <summary>
    /// Disables the main menu's Load Game button so this window is not opened again with nothing to
    /// list.
    /// </summary>
    void NoGames()
    {
        MainMenu.MainMenuButtons[MainMenu.BUTTONS.LOAD_GAME].DisableButton(); // Disable load game menu
        CloseWindow(true);
    }

    /// <summary>
    /// Expects LoadGamesIn to have produced at least one game, since gameButtons[0] is used
    /// directly. The explicit Highlight covers the case where ChangeTabGroup returns early because
    /// focus is already on GAMES.
    /// </summary>
    public void OpenWindow()
    {
        gameObject.SetActive(true);

        Globals.GUIController.ModalShow(gameObject);

        EnablePanel();

        ChangeTabGroup(TAB_GROUPS.GAMES, false);

        gameButtons[0].SelectButton();
        gameButtons[0].Highlight(true);

        TheScrollbar.value = 1;

        GetComponent<PanelBackground>().CalcBackground();

        // With this Consts flag set, rename is hidden. Tab cycling skips it, and the Y shortcut
        // checks activeSelf before using it.
        if (Consts.ATARI_VCS)
            RenameButton.SetActive(false);
    }
}
