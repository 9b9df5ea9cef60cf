// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class GUI_Hud : MonoBehaviour
{
	public GameObject FocusRectHUD;
	public GameObject[] HelperIcons;
	public int selectedItemScannerItem;
	public int TabOrderIdx;
	public MiniMap MiniMap;
	public Slider TheZoomLevel;
	public void ChangeTabGroupHUD(int group) { throw new System.NotImplementedException(); }
	public void PauseForMiniMap() { throw new System.NotImplementedException(); }
}
