using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A backpack slot: one item type and ID, and how many of it are carried.
/// </summary>
public class BackPackItem : MonoBehaviour, IPointerClickHandler
{
	public TextMeshProUGUI Text;
	public Image MainOutLine;
	public int ItemType;
	public int ItemID;
	public int Qty;

	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			Globals.GUI_Hud.ChangeTabGroupHUD(1);
			Globals.GUI_Backpack.SelectItem(transform.GetSiblingIndex());
		}
	}

	public void SetQty(int qty)
	{
		Qty = qty;
		Text.text = Globals.DataStoreInventory.GetItem(ItemType, ItemID).ItemName + " x" + Qty;
	}
}
