/*
 * Drives one of the key-binding panel's action buttons: pointer enter and exit restyle it, and a
 * left click or a controller selection records its ButtonType as the panel's selectedButton.
 * ButtonType 5 is styled through its own Image color and skips tab-index and tab-group changes,
 * while the other types swap outline sprite, gradient material and text color from
 * Globals.GUIController. ClickButton sets the tab index before mapping the type to a tab group,
 * then calls the panel's ButtonAction. SelectButton finds the previous selection in
 * KeyBindingsButtons by indexing with selectedButton, so that list's order must match the button
 * types.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class KeyBindingsButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public KeyBindings KeyBindings;

    /// <summary>
    /// Serves as this button's identity: it is stored in KeyBindings.selectedButton, compared
    /// against the BUTTONS constants and used as an index into KeyBindingsButtons.
    /// </summary>
    public int ButtonType;

    public Image Background;

    public Image Outline;

    public TMPro.TextMeshProUGUI Text;

    public Image GradientImage;

    // Mouse Events
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (ButtonType == 5) // Auto Aim Button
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
        if (ButtonType == 5) // Auto Aim Button
        {
            GetComponent<Image>().color = Globals.GUIController.GreenDisabledColor;
        }
        else
        {
            Outline.sprite = Globals.GUIController.Outline2px;
            Text.color = Globals.GUIController.OrangeMediumColor;
            // The currently selected button keeps its light gradient on exit, so only the hover
            // outline and text color revert.
            if (KeyBindings.selectedButton != ButtonType)
            {
                GradientImage.material = Globals.GUIController.MatGradientUI;
            }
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
        // Stored before ButtonAction runs, so the panel can read which button was pressed.
        KeyBindings.selectedButton = ButtonType; 

        if(ButtonType != 5)
        {
            KeyBindings.SetTabIdx(this.gameObject); // this should be here first before the TabGroup  
            SetTabGRoup();
        }

        KeyBindings.ButtonAction();
    }

    private void SetTabGRoup()
    {
        // Maps button types to tab groups. Type 5 falls through with no tab change, and type 6
        // toggles twin-stick.
        switch (ButtonType)
        {
            case KeyBindings.BUTTONS.BIND: KeyBindings.ChangeTabGroup(KeyBindings.TAB_GROUPS.BIND); break;
            case KeyBindings.BUTTONS.UNBIND: KeyBindings.ChangeTabGroup(KeyBindings.TAB_GROUPS.UNBIND); break;
            case KeyBindings.BUTTONS.RESET: KeyBindings.ChangeTabGroup(KeyBindings.TAB_GROUPS.RESET); break;
            case KeyBindings.BUTTONS.OK: KeyBindings.ChangeTabGroup(KeyBindings.TAB_GROUPS.OK); break;
            case KeyBindings.BUTTONS.CANCEL: KeyBindings.ChangeTabGroup(KeyBindings.TAB_GROUPS.CANCEL); break;
            case KeyBindings.BUTTONS.TWIN_STICK: KeyBindings.SetTwinStick(); break;

        }
    }

    public void UnSelectButton() // used with the controller
    {       
        Outline.color = Globals.GUIController.GreenColor;
        GradientImage.material = Globals.GUIController.MatGradientUI;
    }

    public void SelectButton() // used with the controller
    {
        // -1 means nothing is selected; otherwise the old selection's index is its ButtonType, and
        // that button is restyled before being replaced.
        if(KeyBindings.selectedButton != -1)
            KeyBindings.KeyBindingsButtons[KeyBindings.selectedButton].UnSelectButton();

        KeyBindings.selectedButton = ButtonType;

        if (ButtonType != 5)
        {
            SetTabGRoup();
            Outline.color = Globals.GUIController.OrangeLightColor;
            GradientImage.material = Globals.GUIController.MatGradientUILight;
        }
    }
}
