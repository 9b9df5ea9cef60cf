using UnityEngine;

/// <summary>
/// The HUD's backpack: a slot (BackPackItem) per item carried; slot 1 of the HUD's regions.
/// </summary>
public class GUI_Backpack : MonoBehaviour
{
	public BackpackItemInfo BackpackItemInfo;
	public GameObject ItemContainer;
	public GameObject BackPackItemPrefab;
	public int CurrItem = -1;

	private void Awake()
	{
		Globals.GUI_Backpack = this;
	}

	/// <summary>
	/// Adds qty of an item: to its slot if it has one, else to a new slot at the end.
	/// </summary>
	public void AddToBackpack(int itemType, int itemID, int qty, bool fromPacket, int packetID, bool fromPhysObject, int physObjectID)
	{
		foreach (Transform t in ItemContainer.transform)
		{
			BackPackItem slot = t.GetComponent<BackPackItem>();
			if (slot.ItemType == itemType && slot.ItemID == itemID)
			{
				slot.SetQty(slot.Qty + qty);
				return;
			}
		}
		BackPackItem item = Instantiate(BackPackItemPrefab, ItemContainer.transform).GetComponent<BackPackItem>();
		item.name = "Item_" + (ItemContainer.transform.childCount - 1);
		item.gameObject.SetActive(true);
		item.ItemType = itemType;
		item.ItemID = itemID;
		item.SetQty(qty);
	}

	/// <summary>
	/// Selects slot idx: its outline turns orange, the old one's green.
	/// </summary>
	public void SelectItem(int idx)
	{
		if (CurrItem != -1 && CurrItem < ItemContainer.transform.childCount)
		{
			ItemContainer.transform.GetChild(CurrItem).GetComponent<BackPackItem>().MainOutLine.color = Globals.GUIController.GreenColor;
		}
		CurrItem = idx;
		ItemContainer.transform.GetChild(idx).GetComponent<BackPackItem>().MainOutLine.color = Globals.GUIController.OrangeLightColor;
	}
}
