// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class MiniMap
{
	public GameObject ItemsNumbersGroup;
	public GameObject MiscIconsGroup;
	public GameObject playerIcon;
	public GameObject PortalNumbersGroup;
	public GameObject PuzzleNumbersGroup;
	public GameObject spr;
	public GameObject[] ItemIcons;
	public void FlashChest(int a, int b, int c, bool d) { throw new System.NotImplementedException(); }
	public void FlashGrave(int a, int b, int c, bool d) { throw new System.NotImplementedException(); }
	public void RemoveAllFlashingChests() { throw new System.NotImplementedException(); }
	public void RemoveAllFlashingGraves() { throw new System.NotImplementedException(); }
	public void SetPortalIcons(int a, bool b) { throw new System.NotImplementedException(); }
}
