// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class ShipInventory : MonoBehaviour
{
	public void ReCalcPanelBackgrounds() { throw new System.NotImplementedException(); }
	public void SelectItemFromType(int itemType, int itemID) { throw new System.NotImplementedException(); }
	public void StopRelicSound() { throw new System.NotImplementedException(); }
}
