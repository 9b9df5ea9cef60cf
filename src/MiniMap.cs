using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map of the current world: the map image (spr) with its icon layers as children, so that
/// the HUD and the planet map can each show it. Positions come from WorldMap.CalcMapPos.
/// </summary>
public class MiniMap : MonoBehaviour
{
	public GameObject spr;
	public GameObject playerIcon;
	public GameObject PuzzleNumbersGroup;
	public GameObject PortalNumbersGroup;
	public GameObject ItemsNumbersGroup;
	public GameObject MiscIconsGroup;
	/// <summary>
	/// The children of ItemsNumbersGroup, in order.
	/// </summary>
	public GameObject[] ItemIcons;
	/// <summary>
	/// Flashing boxes in MiscIconsGroup for closed chests and for graves.
	/// </summary>
	public GameObject[] FlashingChests;
	public GameObject[] FlashingGraves;
	/// <summary>
	/// The portal icon of each world.
	/// </summary>
	public Sprite[] PortalSprites;

	public void FlashChest(int idx, int x, int y, bool on)
	{
		Flash(FlashingChests, idx, x, y, on);
	}

	public void FlashGrave(int idx, int x, int y, bool on)
	{
		Flash(FlashingGraves, idx, x, y, on);
	}

	// Only as many as there are boxes can flash at once
	private void Flash(GameObject[] boxes, int idx, int x, int y, bool on)
	{
		if (idx >= boxes.Length)
		{
			return;
		}
		boxes[idx].GetComponent<RectTransform>().anchoredPosition = Globals.GUIController._WorldMap.CalcMapPos(x, y);
		boxes[idx].SetActive(on);
	}

	public void RemoveAllFlashingChests()
	{
		foreach (GameObject box in FlashingChests)
		{
			box.SetActive(false);
		}
	}

	public void RemoveAllFlashingGraves()
	{
		foreach (GameObject box in FlashingGraves)
		{
			box.SetActive(false);
		}
	}

	/// <summary>
	/// Gives the portal icons the look of world worldID, shown or hidden.
	/// </summary>
	public void SetPortalIcons(int worldID, bool show)
	{
		foreach (Transform portal in PortalNumbersGroup.transform)
		{
			portal.GetComponent<Image>().sprite = PortalSprites[worldID];
			portal.gameObject.SetActive(show);
		}
	}
}
