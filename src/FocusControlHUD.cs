/*
 * Lets a HUD element act as a tab target: a left click switches the HUD tab group to TabIdx, and
 * SetFocus draws the HUD's own focus rectangle around FocusObject. On pointer-down, the minimap
 * tab groups first trigger PauseForMiniMap. The component then raycasts under the pointer and
 * forwards the event to a BackPackItem or HUDMsgItem found on the parent of the first hit, so
 * those items still respond to the press.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class FocusControlHUD : MonoBehaviour, IPointerClickHandler, IPointerDownHandler
{

    public GameObject FocusObject;
    public GameObject FocusObjectParent;
    public Vector2 FocusRectBorder;
    public Vector2 FocusRectOffset;
    /// <summary>
    /// Tab group this element belongs to; compared against the Consts.HUD.TAB_GROUPS values in both
    /// handlers.
    /// </summary>
    public int TabIdx;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (TabIdx == Consts.HUD.TAB_GROUPS.MM_IS_ITEMS || TabIdx == Consts.HUD.TAB_GROUPS.MM_IS_ITEMS_LB || TabIdx == Consts.HUD.TAB_GROUPS.MM_IS_MISC || TabIdx == Consts.HUD.TAB_GROUPS.MM_IS_PORTALS || TabIdx == Consts.HUD.TAB_GROUPS.MM_IS_PUZZLES || TabIdx == Consts.HUD.TAB_GROUPS.MM_ITEM_SCANNER || TabIdx == Consts.HUD.TAB_GROUPS.MM_MAP || TabIdx == Consts.HUD.TAB_GROUPS.MM_ZOOM_IN || TabIdx == Consts.HUD.TAB_GROUPS.MM_ZOOM_OUT)
        {
            Globals.GUI_Hud.PauseForMiniMap();
        }
        // Every UI object under the pointer is collected, but only the first result, the closest
        // after the event system's sorting, is examined.
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);
        if (results.Count > 0)
        {
            GameObject go = results[0].gameObject;
            if (go.transform.parent != null)
            {
                // Check if this is a backpack item or a HUD message item
                if (go.transform.parent.GetComponent<BackPackItem>())
                {
                    go.transform.parent.GetComponent<BackPackItem>().OnPointerClick(eventData);
                }
                if (go.transform.parent.GetComponent<HUDMsgItem>())
                {
                    go.transform.parent.GetComponent<HUDMsgItem>().OnPointerClick(eventData);
                }
            }
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            // For the item-scanner list, the clicked row's sibling index becomes the selected
            // scanner item before the tab group changes.
            if (TabIdx == Consts.HUD.TAB_GROUPS.MM_IS_ITEMS_LB)
            {
                Globals.GUI_Hud.selectedItemScannerItem = FocusObjectParent.transform.GetSiblingIndex();
            }
            Globals.GUI_Hud.ChangeTabGroupHUD(TabIdx);
        }
    }

    public void SetFocus()
    {
        // Example: a 1920-pixel-wide screen gives 2, so the rectangle is scaled 2x and its size
        // halved, keeping the same on-screen extent. Widths above 3840 give 0, which is raised to
        // 1.
        float ratio = 3840 / Screen.width;
        if (ratio < 1)
        {
            ratio = 1;
        }
        Globals.GUI_Hud.FocusRectHUD.transform.SetParent(FocusObject.transform);
        Globals.GUI_Hud.FocusRectHUD.transform.localScale = new Vector3(ratio, ratio, ratio);
        // Measured in FocusObject's space, since the rectangle was just reparented there.
        Globals.GUI_Hud.FocusRectHUD.GetComponent<RectTransform>().anchoredPosition = FocusRectOffset;
        Globals.GUI_Hud.FocusRectHUD.GetComponent<RectTransform>().sizeDelta = new Vector2((FocusObject.GetComponent<RectTransform>().rect.width + FocusRectBorder.x) / ratio, (FocusObject.GetComponent<RectTransform>().rect.height + FocusRectBorder.y) / ratio);
        Globals.GUI_Hud.FocusRectHUD.SetActive(true);
    }
}
