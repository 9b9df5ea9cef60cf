/*
 * Button inside the GDPR_DEMO panel, using the same hover and highlight looks as the other menu
 * buttons. The close button only swaps its Image colour. On a left click it plays sound 9 and
 * closes the panel directly. OK and Cancel set the panel's tab group and then run its
 * ButtonAction, which carries out the choice after a delay. A private selected flag, set by
 * Highlight, keeps the light gradient after hover ends, and OnEnable resets the hover look each
 * time the button is enabled.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GDPRButton_DEMO : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public GDPR_DEMO ThePanel;
    public Image Background;
    public Image Outline;
    public TextMeshProUGUI Text;
    public int ButtonType;
    public Image GradientImage;
    /// <summary>
    /// True while Highlight(true) is in effect; ResetButton leaves the light gradient in place
    /// while it is set.
    /// </summary>
    bool selected;

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (ButtonType == (int)BUTTONS.CLOSE)
        {
            GetComponent<Image>().color = Globals.GUIController.GreenColor;
            return;
        }
        Outline.sprite = Globals.GUIController.Outline5px;
        GradientImage.material = Globals.GUIController.MatGradientUILight;
        Text.color = Globals.GUIController.OrangeLightColor;
    }

    /// <summary>
    /// Starts each activation with the idle look, whatever state the button was in before.
    /// </summary>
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
        if (ButtonType == (int)BUTTONS.CLOSE)
        {
            GetComponent<Image>().color = Globals.GUIController.GreenDisabledColor;
            return;
        }
        Outline.sprite = Globals.GUIController.Outline2px;
        Text.color = Globals.GUIController.OrangeMediumColor;
        if (!selected)
        {
            GradientImage.material = Globals.GUIController.MatGradientUI;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            if (ButtonType == (int)BUTTONS.CLOSE)
            {
                Globals.SoundController.PlaySound(9);
                // Close bypasses ButtonAction and its wait; the panel's CloseWindow still goes on
                // to start a new game or load one.
                ThePanel.CloseWindow();
                return;
            }
            ClickButton();
        }
    }

    public void ClickButton()
    {
        // Other types, including CLOSE when called directly, leave the tab group unchanged.
        // ButtonAction then acts on whatever group is current.
        switch (ButtonType)
        {
            case (int)BUTTONS.OK:
                ThePanel.ChangeTabGroup((int)GDPR_DEMO.TAB_GROUPS.OK);
                break;
            case (int)BUTTONS.CANCEL:
                ThePanel.ChangeTabGroup((int)GDPR_DEMO.TAB_GROUPS.CANCEL);
                break;
        }
        ThePanel.ButtonAction();
    }

    /// <summary>
    /// Used for keyboard or controller selection as well as pointer clicks. It sets the outline
    /// colour and gradient and records the state in selected.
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
    /// <summary>
    /// Values expected in ButtonType.
    /// </summary>
    private static class BUTTONS
    {
        public const int CLOSE = 0;
        public const int OK = 1;
        public const int CANCEL = 2;
    }
}
