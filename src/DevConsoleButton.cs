/*
 * Reacts to the mouse on one developer console button: entering lightens its outline, gradient and
 * text, leaving restores them, and a left click hands its ButtonType to the console to act on,
 * while other mouse buttons are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

/// <summary>
/// One button of the developer console (Cancel or Close). ButtonType is both its index in
/// DevConsoleButtons and a DevConsole.BUTTONS value; Close only tints its image.
/// </summary>
public class DevConsoleButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
	public DevConsole DevConsole;
	public Image Outline;
	public TextMeshProUGUI Text;
	public Image GradientImage;
	public int ButtonType;

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (ButtonType == DevConsole.BUTTONS.CLOSE)
		{
			GetComponent<Image>().color = Globals.GUIController.GreenColor;
		}
		else
		{
			Outline.sprite = Globals.GUIController.Outline5px;
			GradientImage.material = Globals.GUIController.MatGradientUILight;
			Text.color = Globals.GUIController.OrangeLightColor;
		}
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		if (ButtonType == DevConsole.BUTTONS.CLOSE)
		{
			GetComponent<Image>().color = Globals.GUIController.GreenDisabledColor;
		}
		else
		{
			Outline.sprite = Globals.GUIController.Outline2px;
			Text.color = Globals.GUIController.OrangeMediumColor;
			// The selected button keeps its light gradient after the pointer leaves; only an
			// unselected one goes back to the plain material.
			if (ButtonType != DevConsole.selectedButton)
			{
				GradientImage.material = Globals.GUIController.MatGradientUI;
			}
		}
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			// selectedButton must be set before ButtonAction, which acts on whichever button is
			// selected.
			DevConsole.selectedButton = ButtonType;
			DevConsole.ButtonAction();
		}
	}

	public void UnSelectButton()
	{
		// Resets the gradient that OnPointerExit leaves light on the selected button.
		Outline.color = Globals.GUIController.GreenColor;
		GradientImage.material = Globals.GUIController.MatGradientUI;
	}
}
