/*
 * Handles one world-map control. On selection it parents the shared focus rectangle to
 * FocusObject, offsets and sizes it, and tells the WorldMap that FocusObjectGroup is now the
 * active tab group. WorldMapCheckBoxStatus turns the control's Toggle on or off, and shows or
 * hides DisablePanel over it, depending on whether matching content exists. For the items group
 * that content is the minimap-items scanner in inventory. For the portal, puzzle and misc groups
 * it is at least one active child under the minimap's matching group. Controls without a
 * DisablePanel are left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class FocusControlWorldMap : MonoBehaviour, ISelectHandler
{

    public WorldMap TheMain;
    public GameObject FocusObject;
    public GameObject FocusObjectGroup;
    public Vector2 FocusRectBorder;
    public Vector2 FocusRectOffset;
    public GameObject DisablePanel;

    public void WorldMapCheckBoxStatus()
    {
        if (DisablePanel)
        {
            // Each group test is a separate if, so all are checked. A control whose group matches
            // none of them keeps its current Toggle state.
            if (TheMain.IsTabObject(FocusObjectGroup, WorldMap.TAB_GROUPS.ICONS_ITEMS))
            {
                // An inventory count of zero for the scanner item disables the items toggle; any
                // positive count enables it.
                if (Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CUSTOMIZE_EQUIPMENT, Consts.INVENT.ITEM_NAMES.CUSTOMIZE_ITEMS.EQUIPMENT.SCANNER_MINIMAP_ITEMS).ItemInvCount == 0)
                {
                    DisablePanel.SetActive(true);
                    GetComponent<Toggle>().interactable = false;
                }
                else
                {
                    DisablePanel.SetActive(false);
                    GetComponent<Toggle>().interactable = true;
                }
            }
            if (TheMain.IsTabObject(FocusObjectGroup, WorldMap.TAB_GROUPS.ICONS_PORTALS))
            {
                bool PortalNumberFound = false;
                // Stops at the first active portal number, since one is enough to enable the
                // toggle.
                foreach (Transform portalNumber in Globals.GUI_Hud.MiniMap.PortalNumbersGroup.transform)
                {
                    if (portalNumber.gameObject.activeSelf)
                    {
                        PortalNumberFound = true;
                        break;
                    }
                }

                if (PortalNumberFound)
                {
                    DisablePanel.SetActive(false);
                    GetComponent<Toggle>().interactable = true;
                }
                else
                {
                    DisablePanel.SetActive(true);
                    GetComponent<Toggle>().interactable = false;
                }
            }
            if (TheMain.IsTabObject(FocusObjectGroup, WorldMap.TAB_GROUPS.ICONS_PUZZLES))
            {
                bool PUZZLENumberFound = false;
                // Same scan as for portals: one active puzzle number enables the toggle, and none
                // disables it.
                foreach (Transform puzzleNumber in Globals.GUI_Hud.MiniMap.PuzzleNumbersGroup.transform)
                {
                    if (puzzleNumber.gameObject.activeSelf)
                    {
                        PUZZLENumberFound = true;
                        break;
                    }
                }

                if (PUZZLENumberFound)
                {
                    DisablePanel.SetActive(false);
                    GetComponent<Toggle>().interactable = true;
                }
                else
                {
                    DisablePanel.SetActive(true);
                    GetComponent<Toggle>().interactable = false;
                }
            }
            if (TheMain.IsTabObject(FocusObjectGroup, WorldMap.TAB_GROUPS.ICONS_MISC))
            {
                bool MiscIconsNumberFound = false;
                // One active misc icon enables the toggle; if every icon is inactive or there are
                // none, the toggle is disabled.
                foreach (Transform miscIcon in Globals.GUI_Hud.MiniMap.MiscIconsGroup.transform)
                {
                    if (miscIcon.gameObject.activeSelf)
                    {
                        MiscIconsNumberFound = true;
                        break;
                    }
                }

                if (MiscIconsNumberFound)
                {
                    DisablePanel.SetActive(false);
                    GetComponent<Toggle>().interactable = true;
                }
                else
                {
                    DisablePanel.SetActive(true);
                    GetComponent<Toggle>().interactable = false;
                }
            }

        }
    }

    public void OnSelect(BaseEventData bed)
    {
        SetFocus(true);
    }

    /// <summary>
    /// With set false, only the rectangle moves and WorldMap is not told of a tab group change.
    /// </summary>
    public void SetFocus(bool set)
    {
        Globals.GUIController.FocusRect.transform.SetParent(FocusObject.transform);
        // A local position after reparenting, so FocusRectOffset is relative to FocusObject rather
        // than a world position.
        Globals.GUIController.FocusRect.transform.localPosition = FocusRectOffset;
        Globals.GUIController.FocusRect.GetComponent<RectTransform>().sizeDelta = new Vector2(FocusObject.GetComponent<RectTransform>().rect.width + FocusRectBorder.x, FocusObject.GetComponent<RectTransform>().rect.height + FocusRectBorder.y);
        Globals.GUIController.FocusRect.SetActive(true);
        if (set)
        {
            TheMain.SetTabIdx(FocusObjectGroup);
        }
    }
}
