// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class GUI_Backpack : MonoBehaviour
{
	public BackpackItemInfo BackpackItemInfo;
	public void AddToBackpack(int itemType, int itemID, int qty, bool a, int b, bool c, int d) { throw new System.NotImplementedException(); }
}
