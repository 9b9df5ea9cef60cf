/*
 * Shows one labelled choice of the info box, lights its text when the pointer enters, and on a
 * left click reports its index to GUIController.InfoBoxButtonPressed.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One button of the info box that GUIController.DisplayModalInfo shows.
/// </summary>
public class InfoBoxButton : MonoBehaviour, IPointerEnterHandler, IPointerClickHandler
{
    public TextMeshProUGUI TheText;
    private int buttonIdx;

    public void SetButton(int idx, string text)
    {
        // Reported on a click; it stays 0 until SetButton runs.
        buttonIdx = idx;
        TheText.text = text;
    }

    public void Highlight(bool on)
    {
        TheText.color = on ? Globals.GUIController.OrangeLightColor : Globals.GUIController.OrangeMediumColor;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Highlight(true);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            Globals.GUIController.InfoBoxButtonPressed(buttonIdx);
        }
    }
}
