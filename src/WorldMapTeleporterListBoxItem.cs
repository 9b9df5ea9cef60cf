using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

/// <summary>
/// A row of the planet map's teleporter list; a click selects that teleporter, a double click
/// teleports to it.
/// </summary>
public class WorldMapTeleporterListBoxItem : MonoBehaviour, IPointerClickHandler
{
	public int TeleporterID;
	public TextMeshProUGUI TheTeleporterListBoxItemText;

	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button != PointerEventData.InputButton.Left)
		{
			return;
		}
		Globals.GUIController._WorldMap.SelectTeleporter(TeleporterID);
		if (eventData.clickCount == 2)
		{
			Globals.GUIController._WorldMap.ChangeTabGroup(WorldMap.TAB_GROUPS.TELEPORT);
			Globals.GUIController._WorldMap.ButtonAction();
		}
	}
}
