/*
 * Drives one button of the game-select panel. Pointer enter and exit swap the outline sprite,
 * gradient material and text colour. A left click either plays a sound and closes the panel, or
 * maps the button's type to a tab group on ThePanel and then calls ThePanel.ButtonAction. The
 * close button only switches its own Image between two greens. Highlight sets a selected flag, so
 * ResetButton (run on enable and on pointer exit) keeps the light gradient on a selected button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using UnityEngine.EventSystems;

public class MainMenuGSButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler 
{
	public MainMenuGameSelect ThePanel;

	public Image Background;
	public Image Outline;
	public TextMeshProUGUI Text;
	public Image GradientImage;
	
	/// <summary>
	/// Compared against the BUTTONS constants; because 0 is CLOSE, a button left at the default
	/// acts as the close button.
	/// </summary>
	public int ButtonType = 0;

	static class BUTTONS
	{
		public const int CLOSE = 0;
		public const int LOAD_GAME = 1;
		public const int REMOVE_GAME = 2;
		public const int RENAME_GAME = 3;
		public const int EDIT_GAME = 4;
		public const int CANCEL = 5;
	}

	/// <summary>
	/// Set only by Highlight and read only by ResetButton.
	/// </summary>
	bool selected = false;

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (ButtonType == BUTTONS.CLOSE)
		{
			GetComponent<Image>().color =  Globals.GUIController.GreenColor;
		}
		else
		{
			Outline.sprite = Globals.GUIController.Outline5px;
			GradientImage.material = Globals.GUIController.MatGradientUILight;
			Text.color = Globals.GUIController.OrangeLightColor;
		}
	}

	void OnEnable()
	{
		ResetButton();
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		ResetButton();
	}

	void ResetButton()
	{
		if (ButtonType == BUTTONS.CLOSE)
		{
			GetComponent<Image>().color =  Globals.GUIController.GreenDisabledColor;
		}
		else
		{
			Outline.sprite = Globals.GUIController.Outline2px;
			Text.color = Globals.GUIController.OrangeMediumColor;

			// Without this check, moving the pointer off a highlighted button would drop the light
			// gradient that Highlight(true) applied.
			if (!selected)
				GradientImage.material = Globals.GUIController.MatGradientUI;
		}
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
            if (ButtonType == BUTTONS.CLOSE)
			{
				Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_OTHER_2);
				ThePanel.CloseWindow(true);
			}
            else 
			{
				ClickButton();
			}
		}
	}


	/// <summary>
	/// A type with no case here, including CLOSE when this is called directly, changes no tab group
	/// but still runs ButtonAction.
	/// </summary>
	public void ClickButton()
	{
		switch (ButtonType)
		{
			case BUTTONS.LOAD_GAME:
                ThePanel.ChangeTabGroup(MainMenuGameSelect.TAB_GROUPS.LOAD, false);
                break;
            case BUTTONS.REMOVE_GAME:
                ThePanel.ChangeTabGroup(MainMenuGameSelect.TAB_GROUPS.REMOVE, false);
                break;
            case BUTTONS.RENAME_GAME:
                // The second argument is true only for the rename and edit-difficulty groups.
                ThePanel.ChangeTabGroup(MainMenuGameSelect.TAB_GROUPS.RENAME, true);
                break;
            case BUTTONS.EDIT_GAME:
                ThePanel.ChangeTabGroup(MainMenuGameSelect.TAB_GROUPS.EDIT_DIFF, true);
                break;
            case BUTTONS.CANCEL:
                ThePanel.ChangeTabGroup(MainMenuGameSelect.TAB_GROUPS.CANCEL, false);
                break;
		}
        
        ThePanel.ButtonAction();
	}

	public void Highlight(bool highlight)
	{
		if (highlight)
		{
			Outline.color = Globals.GUIController.OrangeLightColor;
			GradientImage.material = Globals.GUIController.MatGradientUILight;
			selected = true;
		}
		else
		{
			Outline.color = Globals.GUIController.GreenColor;
			GradientImage.material = Globals.GUIController.MatGradientUI;
			selected = false;
		}
	}
}
