/*
 * One row of the HUD message list. Its sibling index is also its index into
 * DataStorePirateMessages.Messages and the value compared with GUI_Messages.CurrItem. Hover
 * restyles only rows that are not current. A left click switches the HUD to tab 2, then selects
 * the row and marks it read. Selecting restyles the previously current row, moves the shared
 * SelectedItemOverlay under this row and records this row as current.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;
using UnityEngine.EventSystems;
using static UnityEngine.UI.ContentSizeFitter;

public class HUDMsgItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
	public TextMeshProUGUI Text;
	public Image MainOutLine;
	public Image MainAreaBackground;

	/// <summary>
	/// GetMsgTextColor uses this to pick the text colour.
	/// </summary>
	public int ItemID; // 0 = Tutorials, 1 = Guides, 2 = System Log, 3 = Pirate Comms

	public void OnPointerEnter(PointerEventData eventData)
	{
		// The current row keeps its selected styling under the pointer.
		if (transform.GetSiblingIndex() != Globals.GUI_Messages.CurrItem)
		{
			MouseOverItem();
		}
	}

	// Mouse Cursor Handling
	public void OnPointerExit(PointerEventData eventData)
	{
		if (transform.GetSiblingIndex() != Globals.GUI_Messages.CurrItem)
		{
			NormalItem();
		}
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			Globals.GUI_Hud.ChangeTabGroupHUD(2);
			SelectItem(true, false);
		}
	}

	private void MouseOverItem()
	{
		MainOutLine.color = Globals.GUIController.GreenColor;
		MainOutLine.sprite = Globals.GUIController.Outline5px;
		Text.color = Globals.DataStorePirateMessages.GetMsgTextColor(true, ItemID, true);
	}
	private void NormalItem()
	{
		MainOutLine.color = Globals.GUIController.GreenColor;
		MainOutLine.sprite = Globals.GUIController.Outline2px;
		// The read flag of the message at this row's index picks the unread or read text colour.
		Text.color = Globals.DataStorePirateMessages.GetMsgTextColor(Globals.DataStorePirateMessages.Messages[transform.GetSiblingIndex()].Read == 1, ItemID, false);
	}
	public void SelectItem(bool setRead, bool scrollTo)
	{

		// Set Old Tab to Un-Selected Mode
		if (Globals.GUI_Messages.CurrItem != -1)
		{
			// If this isn't the already selected item so that it doesn't keep flashing as you switch back and forward between the item
			if(setRead && Globals.GUI_Messages.CurrItem != transform.GetSiblingIndex())
            {
				transform.parent.GetChild(Globals.GUI_Messages.CurrItem).GetComponent<HUDMsgFlash>().FlashInstaStop();
			}
			// The old row is found by index among the same parent's children, so the child order
			// must match the message list.
			transform.parent.GetChild(Globals.GUI_Messages.CurrItem).GetComponent<HUDMsgItem>().UnSelectItem();
		}
		// Marks the item's message (same index in the log) read
		if (setRead)
		{
			Globals.DataStorePirateMessages.Messages[transform.GetSiblingIndex()].Read = 1;
		}

		Globals.GUI_Messages.SelectedItemOverlay.SetActive(true);
		// worldPositionStays false makes the overlay take its layout relative to this row. Being
		// first sibling draws it behind the row's own graphics.
		Globals.GUI_Messages.SelectedItemOverlay.transform.SetParent(transform, false);
		Globals.GUI_Messages.SelectedItemOverlay.transform.SetAsFirstSibling();
		// The overlay is 35 larger in each axis. For example, a 300 by 80 row gets a 335 by 115
		// overlay.
		Globals.GUI_Messages.SelectedItemOverlay.GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().sizeDelta.x + 35, GetComponent<RectTransform>().sizeDelta.y + 35);
		MainOutLine.color = Globals.GUIController.OrangeLightColor;
		MainOutLine.sprite = Globals.GUIController.Outline5px;
		Text.color = Globals.DataStorePirateMessages.GetMsgTextColor(true, ItemID, true);

		// Assign Our Selected Tab To Selected Tab
		Globals.GUI_Messages.CurrItem = transform.GetSiblingIndex();

		if (scrollTo)
		{
			// Scroll Grid
			Globals.GUIController.GridScrollIntoView2(1, GetComponent<RectTransform>(), Globals.GUI_Messages.MessageContainer.GetComponent<RectTransform>(), true, false);
		}

		// When the HUD's focus is not on tab 2, the selected row shows green instead of orange.
		if(Globals.GUI_Hud.TabOrderIdx != 2)
        {
			HighLight(false);
        }
	}

	public void UnSelectItem()
	{
		NormalItem();
	}

    /// <summary>
    /// Recolours both the shared overlay and this row's outline, so it should only be called on the
    /// current row.
    /// </summary>
    public void HighLight(bool highlight)
    {
        if (highlight)
        {
			Globals.GUI_Messages.SelectedItemOverlay.GetComponent<Image>().color = Globals.GUIController.OrangeLightColor;
			MainOutLine.color = Globals.GUIController.OrangeLightColor;

		}
		else
        {
			Globals.GUI_Messages.SelectedItemOverlay.GetComponent<Image>().color = Globals.GUIController.GreenColor;
			MainOutLine.color = Globals.GUIController.GreenColor;
		}
	}
}
