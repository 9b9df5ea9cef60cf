using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A teleporter's hotspot on the planet map; a click selects that teleporter.
/// </summary>
public class WorldMapTeleporterHS : MonoBehaviour, IPointerClickHandler
{
	public int TeleporterID;

	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			Globals.GUIController._WorldMap.SelectTeleporter(TeleporterID);
		}
	}
}
