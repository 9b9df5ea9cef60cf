using UnityEngine;
using TMPro;

/// <summary>
/// The ship's inventory panel: the item selected in the hold, by type and ID. A relic hums while
/// it is selected (RelicSound is active).
/// </summary>
public class ShipInventory : MonoBehaviour
{
	public TextMeshProUGUI TheItemName;
	public GameObject RelicSound;
	public PanelBackground TheBackground;
	public int SelectedItemType = -1;
	public int SelectedItemID = -1;

	private void Awake()
	{
		Globals.ShipInventory = this;
		RelicSound.SetActive(false);
	}

	/// <summary>
	/// Turns the wheel to the inventory and selects the item there.
	/// </summary>
	public void SelectItemFromType(int itemType, int itemID)
	{
		Globals.ShipComputer.TheWheelController.GetComponent<WheelController>().SelectPanel((int)Framework.SHIP_PANELS.INVENTORY, true, null);
		SelectedItemType = itemType;
		SelectedItemID = itemID;
		TheItemName.text = Globals.DataStoreInventory.GetItem(itemType, itemID).ItemName;
		RelicSound.SetActive(itemType == Consts.INVENT.ITEM_TYPES.RELICS);
	}

	public void ReCalcPanelBackgrounds()
	{
		TheBackground.CalcShipBackground();
	}

	public void StopRelicSound()
	{
		RelicSound.SetActive(false);
	}
}
