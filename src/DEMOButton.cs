/*
 * Drives one button of the demo panel. Hover and exit restyle it. A left click either closes the
 * panel at once (CLOSE) or stores OK or CANCEL in the panel's CurrTabGroup and starts its
 * ButtonAction. The close button only recolours its own Image, while the others swap the outline
 * sprite, gradient material and text colour.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public class DEMOButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public DEMO ThePanel;
    public Image Background;
    public Image Outline;
    public TextMeshProUGUI Text;
    public int ButtonType;
    public Image GradientImage;
    /// <summary>
    /// Set only by Highlight. It keeps ResetButton from replacing a selected button's light
    /// gradient.
    /// </summary>
    private bool selected = false;

    /// <summary>
    /// Compared with ButtonType. ClickButton maps OK and CANCEL to the matching DEMO.TAB_GROUPS
    /// values.
    /// </summary>
    private static class BUTTONS
    {
        public const int CLOSE = 0;
        public const int OK = 1;
        public const int CANCEL = 2;
    }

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
            GetComponent<Image>().color = Globals.GUIController.GreenDisabledColor;
        }
        else
        {
            Outline.sprite = Globals.GUIController.Outline2px;
            Text.color = Globals.GUIController.OrangeMediumColor;
            if (!selected)
            {
                GradientImage.material = Globals.GUIController.MatGradientUI;
            }
        }
    }

    // on mouse up its a click
    public void OnPointerClick(PointerEventData eventData)
    {
        // ----------------------------------------------------
        // Make sure the right button was clicked
        
        if (eventData.button != PointerEventData.InputButton.Left)
        {
            return;
        }
        // ----------------------------------------------------

        if (ButtonType == BUTTONS.CLOSE)
        {
            // Closing plays the sound and closes at once, skipping ButtonAction's wait and its OK
            // and CANCEL handling.
            Globals.SoundController.PlaySound((int)SoundController.SOUNDS.PDA_OPEN_CLOSE);
            ThePanel.CloseWindow();
        }
        else
        {
            ClickButton();
        }
    }

    public void ClickButton()
    {
        switch (ButtonType)
        {
            case BUTTONS.OK:
                ThePanel.ChangeTabGroup((int)DEMO.TAB_GROUPS.OK);
                break;
            case BUTTONS.CANCEL:
                ThePanel.ChangeTabGroup((int)DEMO.TAB_GROUPS.CANCEL);
                break;
        }
        // This runs even when no case matched, so a button of another type triggers the action of
        // whichever group is already current.
        ThePanel.ButtonAction();
    }

	public void Highlight(bool highlight)
	{
		if (highlight)
		{
            // Highlight sets Outline.color while hover sets Outline.sprite, so the two combine.
            Outline.color = Globals.GUIController.OrangeLightColor;
			GradientImage.material = Globals.GUIController.MatGradientUILight;
			selected =  true;
		}
		else
		{
			Outline.color = Globals.GUIController.GreenColor;
			GradientImage.material = Globals.GUIController.MatGradientUI;
			selected =  false;
		}
	}
}
