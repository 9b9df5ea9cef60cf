/*
 * One selectable entry in the statistics panel; its index is its sibling index minus 1, matching
 * the child p+1 layout in Statistics. Hover restyles it unless it is the selected entry, and a
 * left click clears close-button focus and selects it. SelectItem restores the previously selected
 * entry, has the panel recompute its labels, and moves one shared overlay under this entry.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class StatisticsPlanet : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public Statistics ThePanel;

    public GameObject SelectedSelectedPlanetOverlay;
    public Image Outline;
    public Image Background;
    public Image GradientImage;

    /// <summary>
    /// World read by Statistics.StatsSelectPlanet; -1 makes the panel sum all worlds.
    /// </summary>
    public int PlanetID;


    public void OnPointerEnter(PointerEventData eventData)
    {
        if (transform.GetSiblingIndex() - 1 != ThePanel.SelectedPlanet) MouseOverItem(transform.GetSiblingIndex() - 1);
        ThePanel.MouseOverPlanet = transform.GetSiblingIndex() - 1;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (transform.GetSiblingIndex() - 1 != ThePanel.SelectedPlanet) NormalItem(transform.GetSiblingIndex() - 1);
        ThePanel.MouseOverPlanet = -1;
    }

    /// <summary>
    /// Styles the sibling at item + 1, which need not be this object; NormalItem works the same
    /// way.
    /// </summary>
    void MouseOverItem(int item)
    {
        transform.parent.GetChild(item + 1).GetComponent<StatisticsPlanet>().Outline.color = Globals.GUIController.GreenColor;
        transform.parent.GetChild(item + 1).GetComponent<StatisticsPlanet>().Outline.sprite = Globals.GUIController.Outline5px;
        transform.parent.GetChild(item + 1).GetComponent<StatisticsPlanet>().GradientImage.material = Globals.GUIController.MatGradientUILight;
    }

    void NormalItem(int item)
    {
        transform.parent.GetChild(item+1).GetComponent<StatisticsPlanet>().Outline.color = Globals.GUIController.GreenColor;
        transform.parent.GetChild(item+1).GetComponent<StatisticsPlanet>().Outline.sprite = Globals.GUIController.Outline2px;
        transform.parent.GetChild(item+1).GetComponent<StatisticsPlanet>().GradientImage.material = Globals.GUIController.MatGradientUI;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            ThePanel.UnSelectClose();
            SelectItem();
        }
    }

    /// <summary>
    /// Resets the panel's currently selected entry, whichever entry this is called on.
    /// </summary>
    public void UnSelectItem()
    {
        NormalItem(ThePanel.SelectedPlanet);
    }

    public void SelectItem()
    {
        // Restores only the previous entry; SelectedPlanet is updated by StatsSelectPlanet in the
        // next call.
        if (ThePanel.SelectedPlanet != -1) NormalItem(ThePanel.SelectedPlanet);

        ThePanel.StatsSelectPlanet(transform.GetSiblingIndex() - 1);

        SelectedSelectedPlanetOverlay.SetActive(true);
        // The single overlay is re-parented to this entry, and making it the first sibling draws
        // it beneath this entry's other children.
        SelectedSelectedPlanetOverlay.transform.SetParent(transform, false);
        SelectedSelectedPlanetOverlay.transform.SetAsFirstSibling();
        SelectedSelectedPlanetOverlay.GetComponent<Image>().color = Globals.GUIController.OrangeLightColor;

        Outline.sprite = Globals.GUIController.Outline5px;
        Outline.color = Globals.GUIController.OrangeLightColor;
        GradientImage.material = Globals.GUIController.MatGradientUILight;
    }
}
