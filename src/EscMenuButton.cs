/*
 * Drives the look and click behaviour of one pause-menu button, working with the owning EscMenu
 * through its shared selectedButton index. Hovering swaps the outline sprite, gradient material
 * and text colour. Leaving restores them, except that the gradient stays while this button is the
 * menu's current selection. A left click first unselects the previously selected button through
 * EscMenu.EscMenuButtons, then marks this one as selected, then asks the menu to run ButtonAction.
 * Button type 3 is handled apart throughout: it only tints its own Image and never gets the
 * selected look.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class EscMenuButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public EscMenu EscMenu;
    public Image Background;
    public Image Outline;
    public TextMeshProUGUI Text;
    /// <summary>
    /// Serves both as this button's index into EscMenu.EscMenuButtons and as the value stored in
    /// EscMenu.selectedButton. Each button's value must therefore match its position in that array,
    /// or the wrong button gets unselected.
    /// </summary>
    public int ButtonType;
    public Image GradientImage;

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (ButtonType == 3)
        {
            GetComponent<Image>().color = Globals.GUIController.GreenColor;
            return;
        }
        Outline.sprite = Globals.GUIController.Outline5px;
        GradientImage.material = Globals.GUIController.MatGradientUILight;
        Text.color = Globals.GUIController.OrangeLightColor;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (ButtonType == 3)
        {
            GetComponent<Image>().color = Globals.GUIController.GreenDisabledColor;
            return;
        }
        Outline.sprite = Globals.GUIController.Outline2px;
        Text.color = Globals.GUIController.OrangeMediumColor;
        // Keeps the light gradient while this button is the selected one, so moving the pointer
        // off does not erase the selection highlight.
        if (EscMenu.selectedButton != ButtonType)
        {
            GradientImage.material = Globals.GUIController.MatGradientUI;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if(eventData.button == PointerEventData.InputButton.Left)
        {
            ClickButton();
        }
    }

    public void ClickButton()
    {
        // Selection is updated first, so selectedButton already holds this button's type when
        // ButtonAction runs.
        SelectButton();
        EscMenu.ButtonAction();
    }

    public void UnSelectButton()
    {
        Outline.color = Globals.GUIController.GreenColor;
        GradientImage.material = Globals.GUIController.MatGradientUI;
        GetComponent<ControllerButtonController>().SetSelected(false);
    }

    public void SelectButton()
    {
        // A value of -1 means nothing is selected. Otherwise the previous button is reset, which
        // also clears its ControllerButtonController selected state.
        if (EscMenu.selectedButton != -1)
        {
            EscMenu.EscMenuButtons[EscMenu.selectedButton].UnSelectButton();
        }
        EscMenu.selectedButton = ButtonType;
        // Type 3 still becomes selectedButton but gets no highlight; a later selection will still
        // call UnSelectButton on it.
        if (ButtonType != 3)
        {
            Outline.color = Globals.GUIController.OrangeLightColor;
            GradientImage.material = Globals.GUIController.MatGradientUILight;
            GetComponent<ControllerButtonController>().SetSelected(true);
        }
    }
}
