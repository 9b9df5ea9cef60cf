using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine.EventSystems;
using System.Collections;

/// <summary>
/// Difficulty menu window. Button indexes 0-4 are difficulty choices, 5-7 are Save, Cancel and
/// Close; GameDifficultyButtons must be laid out in that order.
/// </summary>
public class GameEdit : MonoBehaviour
{
	/// <summary>
	/// Index of the button that currently has focus, or -1 when none has been focused yet.
	/// </summary>
	public int selectedButton = -1;
	/// <summary>
	/// Button index of the chosen difficulty (0-4), not the stored level; ConvertButtonToLevel maps
	/// between them.
	/// </summary>
	public int selectedDifficultLevel = BUTTONS.NORMAL;

	#region Tab System
	// Tabs
	private int TabOrderIdx = -1;
	// CUSTOM
	public GameEditButton[] GameDifficultyButtons;
	public GameObject PanelDisable;
	public TextMeshProUGUI DiffText;
	/// <summary>
	/// Tab order must line up with TAB_GROUPS, since ChangeTabGroup uses the group number directly
	/// as an index into it.
	/// </summary>
	public GameObject[] TabOrder;
	public int CurrTabGroup = TAB_GROUPS.NORMAL;
	// Tab Group Button ID's
	public static class BUTTONS
	{
		public const int ZEN_MODE = 0;
		public const int EASY = 1;
		public const int NORMAL = 2;
		public const int HARD = 3;
		public const int INSANE = 4;
		public const int SAVE = 5;
		public const int CANCEL = 6;
		public const int CLOSE = 7;
	}

	// Indexes for each tab group
	public static class TAB_GROUPS
	{
		public const int ZEN_MODE = 0;
		public const int EASY = 1;
		public const int NORMAL = 2;
		public const int HARD = 3;
		public const int INSANE = 4;
		public const int SAVE = 5;
		public const int CANCEL = 6;
	}
	#endregion

	/// <summary>
	/// Cached so the delay after the click sound does not allocate a new wait object on every
	/// press.
	/// </summary>
	WaitForSecondsRealtime WFSR;
	private void Awake()
	{
		// Waits for the length of sound 9, the same sound ButtonAction plays, so the action runs
		// after it finishes.
		WFSR = new WaitForSecondsRealtime(Globals.SoundController.GetLength((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL));
	}

	// Apply defaults including which buttons should be selected when opening the window
	void OnEnable()
	{
		EnablePanel();
	}

	/// <summary>
	/// Reads TabOrder[TabOrderIdx] every frame, so TabOrderIdx must already be valid before the
	/// component is enabled; OpenWindow sets it before calling EnablePanel.
	/// </summary>
	private void Update()
	{
		// Update the tab so the checkbox's check mark renders correctly
		Globals.GUIController.InputNavUI_CheckBoxToggleChk(TabOrder[TabOrderIdx]);

		// Up Down Tab Group Arrows
		if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.LT) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.RT) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow, withStick: true) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, withStick: true))
		{
			// Shift+Tab, Up arrow and controller button 8 move backwards; everything else moves
			// forwards.
			if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, withStick: true) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.LT))
			{
				ChangeTabIndex(-1);
			}
			else
			{
				ChangeTabIndex(1);
			}
		}

		// Escape Key as a Quick Way to Close The Window
		if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape) || Globals.GUIController.InputNavUI_GetControllerCancelUpDown())
		{
			CloseWindow();
		}
        // Select First / Last Buttons using Home / End Keys
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Home))
        {
			GameDifficultyButtons[0].SelectButton();
        }
		if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.End))
		{
			GameDifficultyButtons[GameDifficultyButtons.Length - 1].SelectButton();
		}
		// Button Action
		if (Globals.GUIController.KeyBoardMouseClick())
        {
			// Confirming on the difficulty that is already chosen acts as Save. Otherwise the
			// focused button is clicked, which means selectedButton must not be -1 at this point.
			if (selectedButton <= BUTTONS.INSANE && selectedDifficultLevel == selectedButton)
			{
                GameDifficultyButtons[BUTTONS.SAVE].ClickButton();
            }
            else
            {
				GameDifficultyButtons[selectedButton].ClickButton();
			}
        }
		// Controller button 0 always acts as Save, whatever has focus.
		if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A))
		{
			GameDifficultyButtons[BUTTONS.SAVE].ClickButton();
		}
	}

	/// <summary>
	/// Moves focus through TabOrder by dir (-1 or +1), wrapping at both ends, and skips the Save
	/// tab while it is hidden.
	/// </summary>
	void ChangeTabIndex(int dir)
	{
		// If mouse / arrows / other input for "Deselect" and "Select" - Only do if a key is going down so this doesn't infinite loop
		if (Input.anyKeyDown && !Globals.DataStoreGeneral.IsControllerActive())
		{
			// Handle De-Selecting But Keep "Selected State" if not using the mouse
			if (TabOrder[TabOrderIdx].GetComponent<GameEditButton>())
				TabOrder[TabOrderIdx].GetComponent<GameEditButton>().UnSelectButton();
			else
			{
				EventSystem.current.SetSelectedGameObject(null);
				Globals.GUIController.FocusRect.SetActive(false);
			}

			// When not in mouse mode using arrow keys to navigate
			if (dir == -1)
			{
				TabOrderIdx--;
				// Wraps around, e.g. 0 - 1 becomes the last index.
				if (TabOrderIdx < 0)
				{
					TabOrderIdx = TabOrder.Length - 1;
				}

				// If this stops on the "save" but the object isnt active, skip the save tab
				if (TabOrderIdx == TAB_GROUPS.SAVE && !TabOrder[TabOrderIdx].activeInHierarchy)
				{
					// Only one extra step is taken; if Save is index 0 or last, this can leave the
					// range, so the layout must keep Save in the middle.
					TabOrderIdx--;
				}
			}
			else
			{
				TabOrderIdx++;
				if (TabOrderIdx >= TabOrder.Length)
				{
					TabOrderIdx = 0;
				}

				// If this stops on the "save" but the object isnt active, skip the save tab
				if (TabOrderIdx == TAB_GROUPS.SAVE && !TabOrder[TabOrderIdx].activeInHierarchy)
				{
					TabOrderIdx++;
				}
			}

			// Handle Selecting
			if (TabOrder[TabOrderIdx].GetComponent<GameEditButton>())
			{
				EventSystem.current.SetSelectedGameObject(null);
				TabOrder[TabOrderIdx].GetComponent<GameEditButton>().SelectButton();
			}
		}

		// IF we are in controller mode, and there is something new to scroll to, scroll using the like - how the mouse scroll feels
		if (Globals.DataStoreGeneral.IsControllerActive())
		{
            // In controller mode only the difficulty tabs 0-4 are walked, and movement stops at
            // the ends instead of wrapping.
            if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, withStick: true) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow, withStick: true))
            {
				if (TabOrderIdx <= TAB_GROUPS.INSANE)
				{
					// Store Previous Tab Order ID
					int oldTabOrderIdx = TabOrderIdx;

					// Increment
					TabOrderIdx += dir;

					// Clamp to Hard Limit of Tabs Upper
					if(TabOrderIdx < TAB_GROUPS.ZEN_MODE)
                    {
						TabOrderIdx = TAB_GROUPS.ZEN_MODE;
                    }
					// Clamp to Hard Limit of Tabs Lower
					else if(TabOrderIdx > TAB_GROUPS.INSANE)
                    {
						TabOrderIdx = TAB_GROUPS.INSANE;
                    }

					// On Dif tabs only
					if (TabOrderIdx != oldTabOrderIdx)
					{
						// The selection only changes when the clamp actually moved the index, so
						// holding a direction at either end does nothing.
						TabOrder[oldTabOrderIdx].GetComponent<GameEditButton>().UnSelectButton();
						TabOrder[TabOrderIdx].GetComponent<GameEditButton>().SelectButton();
						// In controller mode, moving onto a difficulty also makes it the chosen
						// one.
						TabOrder[TabOrderIdx].GetComponent<GameEditButton>().SetButton();
					}
				}
			}
		}
	}

	/// <summary>
	/// Registered with the GUI controller on open. Controllers get focus on the chosen difficulty
	/// and have no Save tab; other input focuses Save.
	/// </summary>
	public void ControllerPluginSetup()
    {
		EventSystem.current.SetSelectedGameObject(null);
		Globals.GUIController.FocusRect.SetActive(false);

		if (Globals.DataStoreGeneral.IsControllerActive())
        {
			GameDifficultyButtons[selectedDifficultLevel].SelectButton();
			// Hidden because controller button 0 saves directly. ChangeTabIndex skips Save while
			// it is inactive.
			GameDifficultyButtons[BUTTONS.SAVE].gameObject.SetActive(false);
			TabOrderIdx = selectedDifficultLevel;
		}
        else
        {
			GameDifficultyButtons[BUTTONS.SAVE].gameObject.SetActive(true);
			GameDifficultyButtons[BUTTONS.SAVE].SelectButton();
			TabOrderIdx = BUTTONS.SAVE;
		}

		// Re-applies the chosen difficulty so its highlight and description text show up.
		GameDifficultyButtons[selectedDifficultLevel].SetButton();
	}

	private void FocusItem(int item)
	{
		EventSystem.current.SetSelectedGameObject(TabOrder[item]);
		TabOrderIdx = item;
	}

	/// <summary>
	/// The group number doubles as the TabOrder index, so the two must match.
	/// </summary>
	public void ChangeTabGroup(int newGroup, bool selectButton)
	{
		// Set New Tab Group
		CurrTabGroup = newGroup;

		// Clamp Window Tab Order ID
		TabOrderIdx = newGroup;

		// Select Tab From Index
		SetTabIdx(TabOrder[TabOrderIdx], selectButton);
	}

	// Close Window
	private void CloseWindow()
	{
		// Deactivated before the game select panel is re-enabled, so this window's Update stops
		// reading input first.
		gameObject.SetActive(false);
		
		Globals.GUIController.ModalHide();
		Globals.GUIController.PanelClosed();

		Globals.MainMenuGameSelect.EnablePanel();
		Globals.MainMenuGameSelect.ChangeTabGroup(MainMenuGameSelect.TAB_GROUPS.GAMES, false);

		// Passing false undoes the registration made in OpenWindow.
		Globals.GUIController.ControllerPluginDelegate(ControllerPluginSetup, false);
	}

	// Opens the Window
	public void OpenWindow()
	{
		// De-Select All
		for (int i = 0; i <= BUTTONS.INSANE; i++)
		{
			// Clears the highlight on every difficulty button before the stored level is marked
			// again.
			GameDifficultyButtons[i].UnSetButton();
        }

		EventSystem.current.SetSelectedGameObject(null);
		Globals.GUIController.FocusRect.SetActive(false);

		// set selected diff
		foreach (DataStoreDB.DataFields.GameData data in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameData, null, Globals.MainMenuGameSelect.GetSelectedGameID(), -1))
		{
			// Stored level to button index: level n maps to button n+1, and level 4 maps to button
			// 0 (Zen). E.g. stored 1 gives button 2 (Normal). If no rows come back, the previous
			// value stays.
			selectedDifficultLevel = data.DifficultyLevel.Value + 1;
			if (data.DifficultyLevel.Value == Consts.GAME_DIFFICULTY.VALUES.ZEN_MODE)
			{
				selectedDifficultLevel = BUTTONS.ZEN_MODE;
			}
		}
		// Default to the selected difficulty
		TabOrderIdx = selectedDifficultLevel;

		// Undoes the DisablePanel left over from a previous ButtonAction.
		EnablePanel();

		// Enable the object now
		gameObject.SetActive(true);

		// Display Modal Outline
		Globals.GUIController.ModalShow(gameObject);

		// Calculate Background
		GetComponent<PanelBackground>().CalcBackground();

		// Passing true registers the setup callback; CloseWindow removes it with false.
		Globals.GUIController.ControllerPluginDelegate(ControllerPluginSetup, true);
	}

	/// <summary>
	/// Stops Update and shows the blocking overlay so no input is taken while the delayed action is
	/// pending.
	/// </summary>
	private void DisablePanel()
	{
		enabled = false;
		PanelDisable.SetActive(true);
	}

	private void EnablePanel()
	{
		enabled = true;
		PanelDisable.SetActive(false);
	}

	/// <summary>
	/// Plays the click sound and then runs the Save, Cancel or Close action once the sound has
	/// finished.
	/// </summary>
	public void ButtonAction()
	{
		DisablePanel();
		Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
		StartCoroutine(ButtonActionInternal());
	}

	/// <summary>
	/// selectedButton is read only after the wait, so a change during the delay affects which
	/// action runs.
	/// </summary>
	public IEnumerator ButtonActionInternal()
	{
		yield return WFSR;

		switch (selectedButton)
		{
			// Level 2 is Hard and level 3 is Insane; both need confirmation. Any other level saves
			// straight away.
			case BUTTONS.SAVE:
				// Ask for confirmation for the Hard and Insane difficulties
				if (ConvertButtonToLevel(selectedDifficultLevel) == Consts.GAME_DIFFICULTY.VALUES.HARD)
				{
					// On Cancel, if Save is hidden (controller mode), focus goes back to Hard. In
					// both cases the panel is enabled again.
					Globals.GUIController.DisplayModalInfo(
						"You have selected 'Hard' difficulty.<br><br>Please be aware, if you haven't played on 'Normal' difficulty, this level makes the enemies and bosses harder to kill. It is not a chill and relaxing experience on this level, you have to fight for your existence!<br><br>We would recommend a first play through on 'Normal'.",
						new string[] { "OK", "Cancel" },
						new System.Action[] { () => { SaveDiff(); }, () => { if(selectedButton == BUTTONS.SAVE && !GameDifficultyButtons[selectedButton].gameObject.activeSelf) { ChangeTabGroup(TAB_GROUPS.HARD, true); } EnablePanel(); } }, 0, 1, 0
					);
				}
				else if (ConvertButtonToLevel(selectedDifficultLevel) == Consts.GAME_DIFFICULTY.VALUES.INSANE)
				{
					Globals.GUIController.DisplayModalInfo(
						"You have selected 'Insane' difficulty.<br><br>Please be aware, this level is 'Insane'!<br><br>Enemies and bosses have very large amounts of HP and require constant attention or you will die.<br><br>We would recommend a first play through on 'Normal'.",
					new string[] { "OK", "Cancel" },
						new System.Action[] { () => { SaveDiff(); }, () => { if (selectedButton == BUTTONS.SAVE && !GameDifficultyButtons[selectedButton].gameObject.activeSelf) { ChangeTabGroup(TAB_GROUPS.INSANE, true); } EnablePanel(); } }, 0, 1, 0
					);
				}
				else // In all other cases the difficulty is saved straight away
				{
					SaveDiff();
				}
				break;
			case BUTTONS.CANCEL:
			case BUTTONS.CLOSE:
				CloseWindow();
				break;
		}
	}

	/// <summary>
	/// Button index to stored level: buttons 1-4 map to levels 0-3, and button 0 (Zen) maps to 4.
	/// This is the inverse of the mapping in OpenWindow.
	/// </summary>
	public int ConvertButtonToLevel(int but)
	{
		// -1 == Easy, done to stop errors by capping at no lveoer than 0
		int lvl = but - 1;
		// Easy is -1, so because 0 is a valid game difficulty, put it here instead
		if (lvl == -1)
		{
			lvl = Consts.GAME_DIFFICULTY.VALUES.ZEN_MODE;
		}
		// ELSE return normal difficulties - validated above with code
		return lvl;
	}

	private void SaveDiff()
	{
		Globals.MainMenuGameSelect.UpdateSelectedGameDiff(ConvertButtonToLevel(selectedDifficultLevel));
		CloseWindow();
	}

	/// <summary>
	/// Looks up go in TabOrder; if it is not found, TabOrderIdx stays as it was.
	/// </summary>
	public void SetTabIdx(GameObject go, bool selectButton)
	{
		// Find What This New Tab Object Is
		int lastIdx = TabOrderIdx;

		for (int i = 0; i < TabOrder.Length; i++)
		{
			if (TabOrder[i] == go)
			{
				TabOrderIdx = i;
				break;
			}
		}

		// Only do this once at tab idx startup, at that point the lastIdx is -1, it's invalid
		if (lastIdx != -1)
		{
			// The old tab may not be a GameEditButton; in that case only the focus rectangle is
			// hidden.
			if (TabOrder[lastIdx].GetComponent<GameEditButton>())
			{
				TabOrder[lastIdx].GetComponent<GameEditButton>().UnSelectButton();
			}
			Globals.GUIController.FocusRect.SetActive(false);
		}

		// Select New
		if (TabOrder[TabOrderIdx].GetComponent<GameEditButton>())
		{
			EventSystem.current.SetSelectedGameObject(null);
			if (selectButton)
				TabOrder[TabOrderIdx].GetComponent<GameEditButton>().SelectButton();
		}
	}
}
