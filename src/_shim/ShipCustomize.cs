// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class ShipCustomize : MonoBehaviour
{
	public GameObject MaterialsMouseOver;
	public ItemData GetCurrentItem() { throw new System.NotImplementedException(); }
	public void AchievementsChkBuiltItems() { throw new System.NotImplementedException(); }
	public void DEVCONSOLE_BuildAll() { throw new System.NotImplementedException(); }
	public void DEVCONSOLE_BuildItem(int a, int b) { throw new System.NotImplementedException(); }
	public void SelectUpgradeFromType(int itemType, int itemID) { throw new System.NotImplementedException(); }
	public void UpdatePanelAlphas() { throw new System.NotImplementedException(); }
	public partial class ItemData
	{
		public int ItemID;
		public int ItemType;
	}
}
