// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class ShipTeleporter : MonoBehaviour
{
	public bool DEVCONSOLE_UnlockAllPlanets;
	public bool DEVCONSOLE_UnlockTeleporters;
	public GameObject PlanetContainer;
	public int SelectedPlanet;
	public int SelectedPlanetID;
	public int TeleportLockReason;
	public TeleportButton TeleportButton;
	public void ReCalcPanelBackgrounds() { throw new System.NotImplementedException(); }
	public void SetPlanetLocks() { throw new System.NotImplementedException(); }
}
