/*
 * Close button for the statistics panel: pointer hover and keyboard highlight change its look, and
 * a left click or ClickButton plays a click sound and calls Statistics.CloseWindow. ButtonType
 * CLOSE only tints its own Image, while other types swap the outline sprite, the gradient material
 * and the text colour.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class StatisticsButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    private static class BUTTONS
    {
        public const int CLOSE = 0;
        public const int CLOSE2 = 1;
    }

    	public Statistics ThePanel;
	public Image Background, Outline;
	public TextMeshProUGUI Text;
	public int ButtonType;

	public Image GradientImage;
	/// <summary>
	/// Set by Highlight; while true, ResetButton keeps the light gradient after the pointer leaves.
	/// </summary>
	bool selected;

	public void OnPointerEnter(PointerEventData eventData)
	{
        if (ButtonType == BUTTONS.CLOSE)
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

    /// <summary>
    /// Restores the idle look each time the object is activated, so a hover state from a previous
    /// opening does not persist.
    /// </summary>
    private void OnEnable()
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
            GetComponent<Image>().color = Globals.GUIController.GreenDisabledColor;
        }
        else
        {
            Outline.sprite = Globals.GUIController.Outline2px;
            Text.color = Globals.GUIController.OrangeMediumColor;
            if (!selected) GradientImage.material = Globals.GUIController.MatGradientUI;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
	{
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            ClickButton();
        }
	}

    public void ClickButton()
    {
        Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTONCLICK_0);
        ThePanel.CloseWindow();
    }

    /// <summary>
    /// Changes Outline and GradientImage for every ButtonType, so both must be assigned even for a
    /// CLOSE button.
    /// </summary>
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
