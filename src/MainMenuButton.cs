using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One main menu button: hover selects it, a click runs its action; a disabled button is grey
/// and does nothing.
/// </summary>
public class MainMenuButton : MonoBehaviour, IPointerEnterHandler, IPointerClickHandler
{
    public MainMenu TheMenu;
    public TextMeshProUGUI TheText;
    public bool Disabled;

    public void DisableButton()
    {
        Disabled = true;
        TheText.color = Globals.GUIController.GreenDisabledColor;
    }

    public void Highlight(bool on)
    {
        if (!Disabled)
        {
            TheText.color = on ? Globals.GUIController.OrangeLightColor : Globals.GUIController.OrangeMediumColor;
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (TheMenu.enabled && !Disabled)
        {
            TheMenu.SelectButton(System.Array.IndexOf(TheMenu.MainMenuButtons, this));
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left && TheMenu.enabled)
        {
            TheMenu.ButtonAction(System.Array.IndexOf(TheMenu.MainMenuButtons, this));
        }
    }
}
