using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One planet on the teleporter panel; a left click selects it as the teleport destination.
/// </summary>
public class ShipPlanet : MonoBehaviour, IPointerClickHandler
{
	public int PlanetID;
	public GameObject TheLock;

	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			Globals.ShipTeleporter.SelectPlanet(transform.GetSiblingIndex());
		}
	}
}
