using UnityEngine;
using TMPro;

/// <summary>
/// The ship's teleporter panel: the planets (children of PlanetContainer), the selected one, and
/// whether the teleport button may be used (TeleportLockReason, Consts.TELEPORTER.LOCK_REASONS).
/// </summary>
public class ShipTeleporter : MonoBehaviour
{
	public bool DEVCONSOLE_UnlockAllPlanets;
	public bool DEVCONSOLE_UnlockTeleporters;
	public GameObject PlanetContainer;
	public int SelectedPlanet;
	public int SelectedPlanetID;
	public int TeleportLockReason = Consts.TELEPORTER.LOCK_REASONS.UNLOCKED;
	public TeleportButton TeleportButton;
	public TextMeshProUGUI ThePlanetName;
	public PanelBackground TheBackground;

	private void Awake()
	{
		Globals.ShipTeleporter = this;
	}

	/// <summary>
	/// Each game starts on the planet its save last had selected.
	/// </summary>
	private void OnEnable()
	{
		if (Globals.DataStoreGeneral.CurrGameID == -1)
		{
			return;
		}
		int planetID = Consts.TELEPORTER.DEFAULT_PLANET;
		foreach (DataStoreDB.DataFields.GameData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameData, null, Globals.DataStoreGeneral.CurrGameID, -1))
		{
			planetID = row.ShipSelectedPlanet ?? planetID;
		}
		for (int i = 0; i < PlanetContainer.transform.childCount; i++)
		{
			if (PlanetContainer.transform.GetChild(i).GetComponent<ShipPlanet>().PlanetID == planetID)
			{
				SelectPlanet(i);
			}
		}
	}

	public void SelectPlanet(int idx)
	{
		SelectedPlanet = idx;
		SelectedPlanetID = PlanetContainer.transform.GetChild(idx).GetComponent<ShipPlanet>().PlanetID;
		ThePlanetName.text = Consts.INVENT.ITEM_PLANET_TEXT.DESC[SelectedPlanetID];
		Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, new DataStoreDB.DataFields.GameData { ShipSelectedPlanet = SelectedPlanetID }, Globals.DataStoreGeneral.CurrGameID);
		SetPlanetLocks();
	}

	/// <summary>
	/// A planet is open once its world is in the save (or the dev console unlocked them all); the
	/// teleport is locked while the selected planet is (unless the dev console unlocked it).
	/// </summary>
	public void SetPlanetLocks()
	{
		for (int i = 0; i < PlanetContainer.transform.childCount; i++)
		{
			ShipPlanet planet = PlanetContainer.transform.GetChild(i).GetComponent<ShipPlanet>();
			planet.TheLock.SetActive(!PlanetUnlocked(planet.PlanetID));
		}
		TeleportLockReason = DEVCONSOLE_UnlockTeleporters || PlanetUnlocked(SelectedPlanetID) ? Consts.TELEPORTER.LOCK_REASONS.UNLOCKED : Consts.TELEPORTER.LOCK_REASONS.PLANET_LOCKED;
		TeleportButton.gameObject.SetActive(TeleportLockReason == Consts.TELEPORTER.LOCK_REASONS.UNLOCKED);
	}

	private bool PlanetUnlocked(int planetID)
	{
		return DEVCONSOLE_UnlockAllPlanets || Globals.DataStoreDB.GameGridDataExists(Globals.DataStoreGeneral.CurrGameID, planetID);
	}

	public void ReCalcPanelBackgrounds()
	{
		TheBackground.CalcShipBackground();
	}
}
