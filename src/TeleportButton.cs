using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The teleporter panel's Teleport button. A planet with active teleporters opens its planet map
/// to pick one; a planet without goes straight down to its spawn point.
/// </summary>
public class TeleportButton : MonoBehaviour, IPointerClickHandler
{
	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			TeleportButtonPress(false);
		}
	}

	/// <summary>
	/// fromWheel: pressed by a double click on the wheel's teleporter segment.
	/// </summary>
	public void TeleportButtonPress(bool fromWheel)
	{
		if (Globals.ShipTeleporter.TeleportLockReason != Consts.TELEPORTER.LOCK_REASONS.UNLOCKED || Globals.GUIController.IsModalOpen())
		{
			return;
		}

		Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
		bool anyActive = false;
		if (Globals.DataStoreDB.GameGridDataExists(Globals.DataStoreGeneral.CurrGameID, Globals.ShipTeleporter.SelectedPlanetID))
		{
			foreach (DataStoreDB.DataFields.GameTeleporterData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameTeleporterData, null, Globals.DataStoreGeneral.CurrGameID, Globals.ShipTeleporter.SelectedPlanetID))
			{
				anyActive |= row.TeleporterStatus == (int)TeleporterStatus.Active;
			}
		}

		if (anyActive)
		{
			Globals.GUIController.DisplayPanel(Consts.GUI_PANELS.WORLD_MAP);
		}
		else
		{
			TeleportToWorld();
		}
	}

	/// <summary>
	/// Teleports to the selected planet: a world not yet in the save is created from its template,
	/// the spawn point is read from the world's data, and LevelController loads it; the ship's
	/// screen closes.
	/// </summary>
	public void TeleportToWorld()
	{
		int gameID = Globals.DataStoreGeneral.CurrGameID;
		int worldID = Globals.ShipTeleporter.SelectedPlanetID;
		if (!Globals.DataStoreDB.GameGridDataExists(gameID, worldID))
		{
			Globals.DataStoreDB.CreateNewWorld(gameID, worldID);
		}

		foreach (DataStoreDB.DataFields.GameWorldData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameWorldData, null, gameID, worldID))
		{
			Globals.DataStoreGeneral.SpawnInPos = new Vector3(row.SpawnPosX ?? 0, row.SpawnPosY ?? 0, 0);
		}
		Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameWorldData, new DataStoreDB.DataFields.GameWorldData { Visited = true }, gameID, worldID);

		// The tutorial's first two trips down move it on (stage 0 to 1, 1 to 2); at stage 2 the build
		// segment opens. Its pointer at this button goes.
		if (Globals.DataStoreGeneral.PanelInventoryLocked && Globals.DataStoreGeneral.TutorialStage < 2)
		{
			Globals.DataStoreGeneral.TutorialStage++;
			Globals.DataStoreGeneral.PanelCustomizationLocked = Globals.DataStoreGeneral.TutorialStage < 2;
		}
		Globals.GUIController.TheUIHighlighter.StopHighlight();
		Globals.ShipComputer.gameObject.SetActive(false);
		Globals.LevelController.LoadWorld(worldID);
	}
}
