/*
 * Each button of the difficulty-edit window styles itself on hover, exit and click, and hands
 * actions to its GameEdit. Difficulty buttons (ButtonType 0 to 4) become the chosen difficulty
 * through SetButton. Save, cancel and close go through GameEdit.ButtonAction instead. SelectButton
 * tracks keyboard and mouse focus in GameEdit.selectedButton and keeps GameEdit's tab index in
 * step. The chosen difficulty keeps its own gradient, so the hover and unselect paths leave its
 * material alone.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class GameEditButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
	public GameEdit GameEdit;
	public Image Background;
	public Image Outline;
	public TextMeshProUGUI Text;
	public Image GradientImage;
	public int ButtonType; // 0 = Zen, 1 = Easy, 2 = Normal, 3 = Hard, 4 = Insane, 5 = Save, 6 = Cancel, 7 = Close


	// Mouse Cursor Handling
	public void OnPointerEnter(PointerEventData eventData)
	{
		// Handle Selected Button As If It Had No Mouse Over State
		if (ButtonType == GameEdit.selectedDifficultLevel)
		{
			// The chosen difficulty gets no hover effect, so its look does not change under the
			// pointer.
			return;
		}
		else if (ButtonType == GameEdit.BUTTONS.CLOSE)
		{
			// The Close button has no outline handling here, so it tints its own Image instead.
			GetComponent<Image>().color = Globals.GUIController.GreenColor;
		}
		else
		{
			Outline.sprite = Globals.GUIController.Outline5px;
			// Gradient
			GradientImage.material = Globals.GUIController.MatGradientUILight;
			Text.color = Globals.GUIController.OrangeLightColor;
		}
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		// Handle Selected Button As If It Had No Mouse Over State
		if (ButtonType == GameEdit.selectedDifficultLevel)
		{
			// A button can become the chosen difficulty while hovered, with the thick hover
			// outline still set, so exit still restores the thin outline.
			Outline.sprite = Globals.GUIController.Outline2px;
			return;
		}
		// Handle Close Button
		else if (ButtonType == GameEdit.BUTTONS.CLOSE)
		{
			GetComponent<Image>().color = Globals.GUIController.GreenDisabledColor;
		}
		else
		{
			// Outline
			Outline.sprite = Globals.GUIController.Outline2px;

			// Normal Text
			Text.color = Globals.GUIController.OrangeMediumColor;

			// Gradient
			if (ButtonType != GameEdit.selectedButton)
			{
                // The focused button keeps its light gradient after the pointer leaves, so
                // keyboard focus stays visible.
                GradientImage.material = Globals.GUIController.MatGradientUI;
			}
		}
	}

	/// <summary>
	/// Time of this button's previous left click, or -1 before any click. For example, clicks at
	/// 10.0 and 10.3 are 0.3 apart and count as a double click if that is within
	/// Consts.DOUBLE_CLICK_TIME.
	/// </summary>
	float timeLastClicked = -1;
	/// <summary>
	/// A second left click on a difficulty button within 0.5 seconds of the previous one also
	/// clicks Save.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			// This runs first, so the double-clicked difficulty is already stored in
			// selectedDifficultLevel when Save later reads it.
			ClickButton();
			// https://answers.unity.com/questions/1041894/ui-button-double-click.html
			if (ButtonType <= GameEdit.BUTTONS.INSANE && Time.time - timeLastClicked <= Consts.DOUBLE_CLICK_TIME)
			{
				// Clicking Save also makes SAVE the selectedButton through SelectButton, so
				// ButtonActionInternal's switch takes the save branch.
				GameEdit.GameDifficultyButtons[GameEdit.BUTTONS.SAVE].ClickButton();

			}
			timeLastClicked = Time.time;
		}
	}

	public void ClickButton()
    {
		// Focus is set first because ButtonAction's coroutine switches on GameEdit.selectedButton
		// after its delay.
		SelectButton();

		// Base Button - Gameplay Mode
		if(ButtonType <= GameEdit.BUTTONS.INSANE)
        {
			// Difficulty buttons play the click sound here, while the other buttons get theirs
			// from ButtonAction.
			Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
			SetButton();

		}
		else
        {
			GameEdit.ButtonAction();
        }

		if (ButtonType != GameEdit.BUTTONS.CLOSE)
		{
			Outline.color = Globals.GUIController.OrangeLightColor;
		}

	}

	// DeSelect Button
	public void UnSelectButton()
	{
		// Outline
		Outline.color = Globals.GUIController.GreenColor;

		// Gradient
		if (ButtonType != GameEdit.selectedDifficultLevel)
		{
			GradientImage.material = Globals.GUIController.MatGradientUI;
		}
	}

	public void SelectButton()
	{
		// Deselect Old Tab Group
		if (GameEdit.selectedButton != -1 && GameEdit.selectedButton != GameEdit.BUTTONS.CLOSE)
		{
			// -1 means nothing has focus yet, so there is no earlier button to unselect.
			GameEdit.GameDifficultyButtons[GameEdit.selectedButton].UnSelectButton();
		}
		// Select Item
		GameEdit.selectedButton = ButtonType;

		// Close button doesnt have anything infinrit to do
		if (ButtonType != GameEdit.BUTTONS.CLOSE)
		{
            #region Tab Group Selection
            // Passing false to ChangeTabGroup keeps SetTabIdx from calling SelectButton again,
            // which would loop back here.
            SetTabGRoup();
            #endregion

            // Outline Color is w/e
            Outline.color = Globals.GUIController.OrangeLightColor;

			// Gradient
			if (ButtonType != GameEdit.selectedDifficultLevel)
			{
				GradientImage.material = Globals.GUIController.MatGradientUILight;
			}
		}
	}

	/// <summary>
	/// Clears the chosen-difficulty look and the controller selection flag.
	/// </summary>
	public void UnSetButton()
	{
		GradientImage.material = Globals.GUIController.MatGradientUI;
		GetComponent<ControllerButtonController>().SetSelected(false);
    }

	private void SetTabGRoup()
    {
        // Each button type maps to the tab group with the same number. Close has no tab group and
        // leaves the tab index unchanged.
        switch (ButtonType)
        {
			case GameEdit.BUTTONS.ZEN_MODE:
				GameEdit.ChangeTabGroup(GameEdit.TAB_GROUPS.ZEN_MODE, false);
				break;
			case GameEdit.BUTTONS.EASY:
				GameEdit.ChangeTabGroup(GameEdit.TAB_GROUPS.EASY, false);
				break;
			case GameEdit.BUTTONS.NORMAL:
				GameEdit.ChangeTabGroup(GameEdit.TAB_GROUPS.NORMAL, false);
				break;
			case GameEdit.BUTTONS.HARD:
				GameEdit.ChangeTabGroup(GameEdit.TAB_GROUPS.HARD, false);
				break;
			case GameEdit.BUTTONS.INSANE:
				GameEdit.ChangeTabGroup(GameEdit.TAB_GROUPS.INSANE, false);
				break;
			case GameEdit.BUTTONS.SAVE:
				GameEdit.ChangeTabGroup(GameEdit.TAB_GROUPS.SAVE, false);
				break;
			case GameEdit.BUTTONS.CANCEL:
				GameEdit.ChangeTabGroup(GameEdit.TAB_GROUPS.CANCEL, false);
				break;
		}
	}

    public void SetButton()
	{
		// Update Selected Game Button
		GameEdit.GameDifficultyButtons[GameEdit.selectedDifficultLevel].UnSetButton();
		// The old difficulty button must be unset before this line overwrites its index, or it
		// keeps the chosen look.
		GameEdit.selectedDifficultLevel = ButtonType;

		if(!Globals.DataStoreGeneral.IsControllerActive())
			GradientImage.material = Globals.GUIController.MatGradientUIGameDiff;

		// The button type becomes a game level through ConvertButtonToLevel. For example, Hard (3)
		// gives 2, Easy (1) gives 0, and Zen (0) gives -1, which is replaced by
		// Consts.GAME_DIFFICULTY.VALUES.ZEN_MODE.
		GameEdit.DiffText.text = Consts.UI_INFO.GAME_DIFFICULTY_TEXT_MOD[GameEdit.ConvertButtonToLevel(ButtonType)];

		GetComponent<ControllerButtonController>().SetSelected(true);

	}

}
