/*
 * Runs the modal dialog where the player picks a difficulty, sets the skip-tutorial option, and
 * then starts a new game or goes back to the main menu. OpenWindow resets the choice to Normal and
 * registers ControllerPluginSetup, which arranges focus for either keyboard/mouse or controller
 * mode. Update then turns keys and pad buttons into focus moves and button clicks. Focus state is
 * shared with GameDifficultyButton and kept in step through SetTabIdx. START, CANCEL and CLOSE go
 * through ButtonAction, which blocks input, waits for the click sound, then starts the game, asks
 * for confirmation on Hard or Insane, or closes.
 */
using Cinemachine;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameDifficulty : MonoBehaviour
{

    /// <summary>
    /// Indexed by BUTTONS ids, so the five difficulty buttons sit at 0-4; End selects whichever
    /// entry is last.
    /// </summary>
    public GameDifficultyButton[] GameDifficultyButtons;
    public GameObject PanelDisable;
    public TextMeshProUGUI DiffText;
    public Toggle SkipTutorial;
    /// <summary>
    /// Indexes follow TAB_GROUPS, not BUTTONS: slot 5 holds the skip-tutorial toggle, so START and
    /// CANCEL sit one higher here than in GameDifficultyButtons.
    /// </summary>
    public GameObject[] TabOrder;            // Elements ID -> 0: ZEN mode, 1: EASY, 2: NORMAL, 3: HARD, 4: INSANE, 5: SKIP TUTORIAL, 6: START, 7: CANCEL
    /// <summary>
    /// -1 means nothing has focus yet, and SetTabIdx then skips unselecting; OpenWindow sets it to
    /// the chosen difficulty.
    /// </summary>
    private int TabOrderIdx = -1;

    public static class BUTTONS   // Buttons ID
    {
        public const int ZEN_MODE = 0;
        public const int EASY = 1;
        public const int NORMAL = 2;
        public const int HARD = 3;
        public const int INSANE = 4;
        public const int START = 5;
        public const int CANCEL = 6;
        public const int CLOSE = 7;
    }
    public static class TAB_GROUPS   // Elements ID
    {
        public const int ZEN_MODE = 0;
        public const int EASY = 1;
        public const int NORMAL = 2;
        public const int HARD = 3;
        public const int INSANE = 4;
        public const int SKIP_TUTORIAL = 5;
        public const int START = 6;
        public const int CANCEL = 7;
    }

    /// <summary>
    /// Button id that currently has focus, written by GameDifficultyButton.SelectButton; -1 until
    /// the first selection. ButtonActionInternal switches on it.
    /// </summary>
    public int selectedButton = -1;
    /// <summary>
    /// Button id (0-4) of the chosen difficulty, not a game level; ConvertButtonToLevel turns it
    /// into one.
    /// </summary>
    public int selectedDifficultLevel = BUTTONS.NORMAL;      // 2 = NORMAL
    public int CurrTabGroup = TAB_GROUPS.NORMAL;
    WaitForSecondsRealtime WFSR;

    private void Awake()
    {
        // Cached wait as long as the click sound, in unscaled time, so ButtonActionInternal acts
        // after the sound ends even when the time scale is zero.
        WFSR = new WaitForSecondsRealtime(Globals.SoundController.GetLength((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL));
    }

    private void OnEnable()
    {
        // Re-enables input and hides PanelDisable whenever the object is reactivated, undoing a
        // DisablePanel left from the last button action.
        EnablePanel();
    }

    private void Update()
    {
        Globals.GUIController.InputNavUI_CheckBoxToggleChk(TabOrder[TabOrderIdx]);     // for normal controller, ref https://forum.unity.com/threads/clear-selected-game-object-after-clicking-ui-button.484122/#post-4221566
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab) || Globals.GUIController.InputNavUI_GetControllerDown(ControllerKeyCodes.DPAD_UP) ||               // Tab or DPad-Up
            Globals.GUIController.InputNavUI_GetControllerDown(ControllerKeyCodes.DPAD_DOWN) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow, withStick: true) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, withStick: true))           // DPad-Down, Down Arrow, Up Arrow
        {
            // Shift+Tab, Up Arrow and DPad-Up step backwards; Tab, Down Arrow and DPad-Down step
            // forwards. In controller mode ChangeTabIndex checks again which key it was.
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, withStick: true) ||                                  // L Shift or R Shift or Up Arrow
                Globals.GUIController.InputNavUI_GetControllerDown(ControllerKeyCodes.DPAD_UP))                // DPad-Up
                 ChangeTabIndex(-1);
            else ChangeTabIndex(1);
        }

        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape) || Globals.GUIController.InputNavUI_GetControllerCancelUpDown())        // ESC or B Up
            CloseWindow(true);

        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Home))                     // Home
            GameDifficultyButtons[BUTTONS.ZEN_MODE].SelectButton();
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.End))                  // End
            GameDifficultyButtons[GameDifficultyButtons.Length - 1].SelectButton();

        // While the toggle has focus, a click belongs to the toggle itself and no button is
        // clicked.
        if (TabOrderIdx!= TAB_GROUPS.SKIP_TUTORIAL && Globals.GUIController.KeyBoardMouseClick())
        {
            // A first press on a difficulty chooses it; a press on the already chosen one clicks
            // START. Example: NORMAL is chosen and HARD focused, so the first press makes HARD
            // chosen and the second starts the game.
            if (selectedButton <= BUTTONS.INSANE && selectedDifficultLevel == selectedButton)
                GameDifficultyButtons[BUTTONS.START].ClickButton();
            else
                GameDifficultyButtons[selectedButton].ClickButton();
        }
        if (Globals.GUIController.InputNavUI_GetControllerDown(ControllerKeyCodes.ACTION_A))    // A
        {
            // A on the pad clicks START by a direct call, so it works while the START object is
            // hidden in controller mode.
            GameDifficultyButtons[BUTTONS.START].ClickButton();
        }
    }

    /// <summary>
    /// Moves focus one step in direction dir (-1 back, +1 forward). With keyboard/mouse it walks
    /// the whole TabOrder with wrap-around; with a controller it jumps between three groups
    /// (difficulty buttons, skip-tutorial toggle, CANCEL) and moves within the difficulty buttons
    /// on arrows or stick.
    /// </summary>
    private void ChangeTabIndex(int dir)
    {
        // Keyboard branch: first drop focus from the current element, a button through
        // UnSelectButton, the toggle by clearing the EventSystem selection and hiding FocusRect.
        if (Input.anyKeyDown && !Globals.DataStoreGeneral.IsControllerActive())
        {
            if (TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>())
                TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().UnSelectButton();
            else
            {
                EventSystem.current.SetSelectedGameObject(null);
                Globals.GUIController.FocusRect.SetActive(false);
            }

            if (dir == -1)
            {
                TabOrderIdx--;
                // Wrap: stepping back from ZEN_MODE (0) lands on the last element.
                if (TabOrderIdx < 0)
                    TabOrderIdx = TabOrder.Length - 1;

                // START is inactive in controller mode, so one more step skips it: back from
                // CANCEL (7) gives 6, skipped to SKIP_TUTORIAL (5).
                if (TabOrderIdx==TAB_GROUPS.START && !TabOrder[TabOrderIdx].activeInHierarchy)      // jump START tab, if this tab is inactive
                    TabOrderIdx--;
            }
            else
            {
                TabOrderIdx++;
                if (TabOrderIdx >= TabOrder.Length)
                    TabOrderIdx = 0;

                // Forward from SKIP_TUTORIAL (5) gives 6, skipped to CANCEL (7) when START is
                // inactive.
                if (TabOrderIdx == TAB_GROUPS.START && !TabOrder[TabOrderIdx].activeInHierarchy)     // jump START tab, if this tab is inactive
                    TabOrderIdx++;
            }

            // Elements without a GameDifficultyButton, such as the skip-tutorial toggle, get
            // EventSystem focus instead.
            if (TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>())
            {
                EventSystem.current.SetSelectedGameObject(null);
                TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SelectButton();
            }
            else
            {
                CurrTabGroup = TAB_GROUPS.SKIP_TUTORIAL;
                FocusItem(TabOrderIdx);
            }
        }
        // Controller branch: Tab cycles difficulty group, SKIP_TUTORIAL, CANCEL, then the chosen
        // difficulty again; backwards runs in reverse.
        if (Globals.DataStoreGeneral.IsControllerActive())
        {
            if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab, true))               // Tab
            {
                if (dir == 1)     // Forward
                {
                    if (TabOrderIdx <= TAB_GROUPS.INSANE)   // TabOrder[]: only top 5 game difficulty buttons
                    {
                        // switch focus to SKIP TUTORIAL
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().UnSelectButton();
                        TabOrderIdx = TAB_GROUPS.SKIP_TUTORIAL;
                        FocusItem(TabOrderIdx);
                    }
                    else if (TabOrderIdx == TAB_GROUPS.SKIP_TUTORIAL)
                    {
                        // switch focus to cancel
                        EventSystem.current.SetSelectedGameObject(null);
                        Globals.GUIController.FocusRect.SetActive(false);
                        TabOrderIdx = TAB_GROUPS.CANCEL;
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SelectButton();
                    }
                    else
                    {
                        // switch focus to current high-lighted button
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().UnSelectButton();
                        // Returning to the difficulty group lands on the chosen difficulty, not on
                        // the one focused last.
                        TabOrderIdx = selectedDifficultLevel;
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SelectButton();
                    }
                }
                else            // Backward
                {
                    if (TabOrderIdx <= TAB_GROUPS.INSANE)   // TabOrder[]: only top 5 game difficulty buttons
                    {
                        // switch focus to cancel
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().UnSelectButton();
                        TabOrderIdx = TAB_GROUPS.CANCEL;
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SelectButton();
                    }
                    else if (TabOrderIdx == TAB_GROUPS.SKIP_TUTORIAL)
                    {
                        // switch focus to current high-lighted button
                        EventSystem.current.SetSelectedGameObject(null);
                        Globals.GUIController.FocusRect.SetActive(false);
                        TabOrderIdx = selectedDifficultLevel;
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SelectButton();
                    }
                    else
                    {
                        // switch focus to SKIP TUTORIAL
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().UnSelectButton();
                        TabOrderIdx = TAB_GROUPS.SKIP_TUTORIAL;
                        FocusItem(TabOrderIdx);
                    }
                }
            }
            if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, withStick: true) ||                                // Up Arrow
                Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow, withStick: true))                                      // Down Arrow
            {
                // Arrows and stick move only inside the difficulty buttons; on the toggle or
                // CANCEL they do nothing here.
                if (TabOrderIdx <= TAB_GROUPS.INSANE)
                {
                    int oldFocusItem = TabOrderIdx;
                    // Clamped, not wrapped: Down on INSANE (4) gives 5, clamped back to 4, so the
                    // old and new items match and nothing changes.
                    TabOrderIdx += dir;
                    if (TabOrderIdx < TAB_GROUPS.ZEN_MODE)                               // TabOrder[] index range starts from ZEN
                        TabOrderIdx = TAB_GROUPS.ZEN_MODE;
                    else if (TabOrderIdx > TAB_GROUPS.INSANE)                            // TabOrder[] index range ends at INSANE
                        TabOrderIdx = TAB_GROUPS.INSANE;

                    if (TabOrderIdx!=oldFocusItem)
                    {
                        TabOrder[oldFocusItem].GetComponent<GameDifficultyButton>().UnSelectButton();
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SelectButton();
                        // SetButton makes the newly focused difficulty the chosen one at once, so
                        // moving with the stick also changes the choice.
                        TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SetButton();
                    }
                }
            }
            // DPad Up/Down toggles between the difficulty group and SKIP_TUTORIAL; from CANCEL it
            // returns to the chosen difficulty.
            if (Globals.GUIController.InputNavUI_GetControllerDown(ControllerKeyCodes.DPAD_UP) ||                // DPad Up
                Globals.GUIController.InputNavUI_GetControllerDown(ControllerKeyCodes.DPAD_DOWN))                    // DPad Down
            {
                if (TabOrderIdx <= TAB_GROUPS.INSANE)
                {
                    // switch focus to SKIP TUTORIAL
                    TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().UnSelectButton();
                    TabOrderIdx = TAB_GROUPS.SKIP_TUTORIAL;
                    FocusItem(TabOrderIdx);
                }
                else
                {
                    // switch focus to current high-lighted button
                    EventSystem.current.SetSelectedGameObject(null);
                    Globals.GUIController.FocusRect.SetActive(false);
                    TabOrderIdx = selectedDifficultLevel;
                    TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SelectButton();
                }
            }
        }
    }

    /// <summary>
    /// Lays out focus for the active input mode. A controller hides START (A starts instead, see
    /// Update) and highlights the chosen difficulty; keyboard/mouse shows START and focuses it, so
    /// a confirm press starts the game.
    /// </summary>
    public void ControllerPluginSetup()
    {
        EventSystem.current.SetSelectedGameObject(null);
        Globals.GUIController.FocusRect.SetActive(false);

        if (Globals.DataStoreGeneral.IsControllerActive())
        {
            GameDifficultyButtons[selectedDifficultLevel].SelectButton();
            GameDifficultyButtons[BUTTONS.START].gameObject.SetActive(false);
            TabOrderIdx = TAB_GROUPS.NORMAL;
        }
        else
        {
            GameDifficultyButtons[BUTTONS.START].gameObject.SetActive(true);
            GameDifficultyButtons[BUTTONS.START].SelectButton();
            TabOrderIdx = TAB_GROUPS.START;
        }
        // Applies the chosen-difficulty look and DiffText in both modes.
        GameDifficultyButtons[selectedDifficultLevel].SetButton();
    }

    /// <summary>
    /// Gives EventSystem focus to a TabOrder element; used for the toggle, which has no
    /// GameDifficultyButton.
    /// </summary>
    private void FocusItem(int item)
    {
        EventSystem.current.SetSelectedGameObject(TabOrder[item]);
        TabOrderIdx = item;
    }

    /// <summary>
    /// Points CurrTabGroup and TabOrderIdx at a TAB_GROUPS id. SelectButton reaches here with
    /// selectButton false, so the button is not selected a second time; the Cancel handlers in
    /// ButtonActionInternal pass true to select it from here.
    /// </summary>
    public void ChangeTabGroup(int newGroup, bool selectButton)
    {
        CurrTabGroup = newGroup;
        TabOrderIdx = newGroup;
        // TabOrderIdx is already newGroup, so SetTabIdx treats it as the old focus too: it
        // unselects that element and reselects it only when selectButton is true.
        SetTabIdx(TabOrder[TabOrderIdx], selectButton);
    }

    /// <summary>
    /// openMenu is false when a game is starting, so the main menu is not re-enabled. The delegate
    /// call with false pairs with the true passed in OpenWindow.
    /// </summary>
    private void CloseWindow(bool openMenu)
    {
        gameObject.SetActive(false);
        Globals.GUIController.ModalHide();
        Globals.GUIController.PanelClosed();
        if (openMenu)
            Globals.GUIController._MainMenu.GetComponent<MainMenu>().enabled = true;
        Globals.GUIController.ControllerPluginDelegate(ControllerPluginSetup, false);
    }

    public void OpenWindow()
    {
        // Clears the chosen look from all five difficulty buttons before defaulting to NORMAL.
        for (int i = 0; i <= BUTTONS.INSANE; i++)
            GameDifficultyButtons[i].UnSetButton();
        EventSystem.current.SetSelectedGameObject(null);
        Globals.GUIController.FocusRect.SetActive(false);

        selectedDifficultLevel = BUTTONS.NORMAL;
        // Starting focus; ControllerPluginSetup then sets it per input mode.
        TabOrderIdx = selectedDifficultLevel;

        SkipTutorial.isOn = Globals.DataStoreGeneral.Settings.SkipTutorial;
        EnablePanel();
        gameObject.SetActive(true);
        Globals.GUIController.ModalShow(gameObject);
        GetComponent<PanelBackground>().CalcBackground();
        Globals.GUIController.ControllerPluginDelegate(ControllerPluginSetup, true);
    }

    private void DisablePanel()
    {
        // Turning the component off stops Update, so no keys or pad buttons are handled while a
        // button action is pending; PanelDisable is shown meanwhile.
        enabled = false;
        PanelDisable.SetActive(true);
    }
    private void EnablePanel()
    {
        enabled = true;
        PanelDisable.SetActive(false);
    }

    /// <summary>
    /// Entry point for START, CANCEL and CLOSE; difficulty buttons never call it. Input stays off
    /// until the window closes or a Cancel on a warning calls EnablePanel.
    /// </summary>
    public void ButtonAction()
    {
        DisablePanel();
        Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
        StartCoroutine(ButtonActionInternal());
    }

    public IEnumerator ButtonActionInternal()
    {
        yield return WFSR;
        switch (selectedButton)
        {
            case BUTTONS.START:
                // Hard and Insane need confirmation: OK starts the game; Cancel re-enables input
                // and, in controller mode where START is hidden, puts focus back on that
                // difficulty button.
                if (ConvertButtonToLevel(selectedDifficultLevel) == Consts.GAME_DIFFICULTY.VALUES.HARD)
                {
                    Globals.GUIController.DisplayModalInfo("You have selected 'Hard' difficulty.<br><br>" +
                        "Please be aware, if you haven't played on 'Normal' difficulty, this level makes the enemies and bosses harder to kill. It is not a chill and relaxing experience on this level, you have to fight for your existence!<br><br>" +
                        "We would recommend a first play through on 'Normal'.", new string[] { "OK", "Cancel" }, new System.Action[]
                        { () =>
                        {
                            StartTheGame();
                        },
                        () =>
                        {
                            if (selectedButton == BUTTONS.START && !GameDifficultyButtons[selectedButton].gameObject.activeSelf)
                                ChangeTabGroup(TAB_GROUPS.HARD, true);
                            EnablePanel();
                        }},
                        0, 1, 0);
                }
                else if (ConvertButtonToLevel(selectedDifficultLevel) == Consts.GAME_DIFFICULTY.VALUES.INSANE)
                {
                    Globals.GUIController.DisplayModalInfo("You have selected 'Insane' difficulty.<br><br>" +
                        "Please be aware, this level is 'Insane'!<br><br>" +
                        "Enemies and bosses have very large amounts of HP and require constant attention or you will die.<br><br>" +
                        "We would recommend a first play through on 'Normal'.", new string[] { "OK", "Cancel" }, new System.Action[]
                        { () =>
                        {
                            StartTheGame();
                        },
                        () =>
                        {
                            if (selectedButton == BUTTONS.START && !GameDifficultyButtons[selectedButton].gameObject.activeSelf)
                                ChangeTabGroup(TAB_GROUPS.INSANE, true);
                            EnablePanel();
                        }},
                        0, 1, 0);
                }
                else
                    StartTheGame();
                break;
            // CANCEL and CLOSE both return to the main menu.
            case BUTTONS.CANCEL:
                CloseWindow(true);
                break;
            case BUTTONS.CLOSE:
                CloseWindow(true);
                break;
        }
    }

    /// <summary>
    /// Maps a button id to a game level by subtracting one, with Zen swapped for its own constant.
    /// Example: HARD (3) gives 2, NORMAL (2) gives 1, ZEN_MODE (0) gives -1, replaced by
    /// Consts.GAME_DIFFICULTY.VALUES.ZEN_MODE. The result also indexes GAME_DIFFICULTY_TEXT in
    /// GameDifficultyButton.SetButton.
    /// </summary>
    public int ConvertButtonToLevel(int but)
    {
        int level = but - 1;       // Zen-Mode is not a game level, it's -1
        if (level == -1)
            level = Consts.GAME_DIFFICULTY.VALUES.ZEN_MODE;
        return level;
    }

    /// <summary>
    /// Saves the toggle state to settings first, then starts the new game at the chosen level and
    /// closes without reopening the main menu.
    /// </summary>
    private void StartTheGame()
    {
        Globals.DataStoreGeneral.Settings.SkipTutorial = SkipTutorial.isOn;
        Globals.DataStoreGeneral.SaveSettings();

        Globals.GUIController._MainMenu.GetComponent<MainMenu>().NewGameReally(ConvertButtonToLevel(selectedDifficultLevel));
        CloseWindow(false);
    }

    /// <summary>
    /// Syncs TabOrderIdx to go and moves the highlight: the previous element is unselected and
    /// FocusRect hidden, then a button is selected if asked, or for the toggle FocusRect is shown.
    /// If go is not in TabOrder the index stays where it was.
    /// </summary>
    public void SetTabIdx(GameObject go, bool selectButton)
    {
        int oldFocusItem = TabOrderIdx;
        for (int i = 0; i < TabOrder.Length; i++)
        {
            if (TabOrder[i]==go)
            {
                TabOrderIdx = i;
                break;
            }
        }

        // -1 means nothing had focus, so there is nothing to unselect.
        if (oldFocusItem != -1)
        {
            if (TabOrder[oldFocusItem].GetComponent<GameDifficultyButton>())
                TabOrder[oldFocusItem].GetComponent<GameDifficultyButton>().UnSelectButton();
            Globals.GUIController.FocusRect.SetActive(false);
        }

        if (TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>())
        {
            EventSystem.current.SetSelectedGameObject(null);
            if (selectButton )
                TabOrder[TabOrderIdx].GetComponent<GameDifficultyButton>().SelectButton();
        }
        else
        {
            CurrTabGroup = TAB_GROUPS.SKIP_TUTORIAL;
            Globals.GUIController.FocusRect.SetActive(true);
        }
    }

}
