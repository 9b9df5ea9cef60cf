/*
 * Handles pointer events on one material entry shown by ShipCustomize. Hovering moves the single
 * shared MaterialsMouseOver object under this entry and darkens the owned quantity; leaving hides
 * it again. A left click opens the inventory on this item unless the inventory wheel button is
 * locked. All three handlers do nothing when MouseOver returns false.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class UpgradeMaterialItem : MonoBehaviour , IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler {
	
	public GameObject GotAllCircle;
	public GameObject GottAllTick;
	public RawImage ItemIcon;
	public TextMeshProUGUI ItemQtyGot;
	public TextMeshProUGUI ItemQtySpacer;
	public TextMeshProUGUI ItemQtyTotalNeeded;
	public TextMeshProUGUI ItemName;

    public int ItemType, ItemID;

	/// <summary>
	/// Returns false for physical object 5, and whenever the item currently chosen in ShipCustomize
	/// already has a positive inventory count.
	/// </summary>
	private bool MouseOver() {
        bool retVal = true;

        if (ItemType == Consts.INVENT.ITEM_TYPES.PHYS_OBJECT && ItemID == 5)
        {
            retVal = false;
        }

        ShipCustomize.ItemData currentItem = Globals.ShipCustomize.GetCurrentItem();
        if (Globals.DataStoreInventory.GetItem(currentItem.ItemType, currentItem.ItemID).ItemInvCount > 0) {
            retVal = false;
        }

        return retVal;
    }

    public void OnPointerEnter(PointerEventData eventData) {
		if (!MouseOver())
			return;

		Globals.ShipCustomize.MaterialsMouseOver.transform.SetParent(transform, false);
		Globals.ShipCustomize.MaterialsMouseOver.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
		
		// The overlay is placed right after the total-needed text so it draws above it, because
		// later siblings render on top.
		Globals.ShipCustomize.MaterialsMouseOver.transform.SetSiblingIndex(ItemQtyTotalNeeded.transform.GetSiblingIndex() + 1);

		ItemQtyGot.color = Globals.GUIController.OrangeDarkColor;

		Globals.ShipCustomize.MaterialsMouseOver.SetActive(true);
	}

	public void OnPointerExit (PointerEventData eventData) {
		if (!MouseOver())
			return;
		
		ItemQtyGot.color = Globals.GUIController.OrangeLightColor;

		Globals.ShipCustomize.MaterialsMouseOver.SetActive(false);
	}

	public void OnPointerClick (PointerEventData eventData) {
        if (eventData.button == PointerEventData.InputButton.Left) {

            if (!MouseOver())
                return;

            ItemQtyGot.color = Globals.GUIController.OrangeLightColor;

            Globals.ShipCustomize.MaterialsMouseOver.SetActive(false);

            // While the inventory button is locked, the build hint is shown instead of navigating.
            if (Globals.ShipComputer.TheWheelController.transform.GetChild((int)Framework.SHIP_PANELS.INVENTORY).GetComponent<WheelButton>().IsLocked()) {
                Globals.GUIController.DisplayModalInfo("Press the <b>'Build'</b> button on the right to build the Mining Upgrade.", new string[] { "OK" }, new System.Action[] { () => { return; } });
                return; 
            }

            Globals.ShipInventory.SelectItemFromType(ItemType, ItemID);
        }
    }
}
