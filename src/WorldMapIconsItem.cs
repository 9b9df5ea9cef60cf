using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A row of the planet map's item scanner list: its checkbox tracks the item on the map, and
/// TheIcon shows which of the three numbered markers it has.
/// </summary>
public class WorldMapIconsItem : MonoBehaviour
{
	public GameObject TheIcon;
	public int ItemID;
	public int ItemType;
	public Toggle TheChkBox;

	private void Awake()
	{
		TheChkBox.onValueChanged.AddListener(on => Globals.GUIController._WorldMap.SetIconsItem(ItemType, ItemID, on, gameObject));
	}
}
