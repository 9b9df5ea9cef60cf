using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pirates' ransom list of the loaded save (GamePirateListData). A save without the table
/// gets the default list: one group per mineral, gem, gas, artefact and fossil that the worlds
/// hold (DataStoreInventory's world counts), asking for half of each (at least one).
/// </summary>
public class DataStorePirateList : MonoBehaviour
{
	private static readonly int[] RANSOM_TYPES = { Consts.INVENT.ITEM_TYPES.MINERAL, Consts.INVENT.ITEM_TYPES.GEM, Consts.INVENT.ITEM_TYPES.GAS, Consts.INVENT.ITEM_TYPES.ARTEFACT, Consts.INVENT.ITEM_TYPES.FOSSIL };
	private const float RANSOM_SHARE = 0.5f;

	private List<PirateListGroup> groups = new List<PirateListGroup>();
	// The stored record of each group (same index), for the columns the groups don't carry
	private List<DataStoreDB.DataFields.GamePirateListData> records = new List<DataStoreDB.DataFields.GamePirateListData>();

	private void Awake()
	{
		Globals.DataStorePirateList = this;
	}

	/// <summary>
	/// Reads the current save's ransom list; call after DataStoreInventory.Load, whose world
	/// counts make the default list.
	/// </summary>
	public void Load()
	{
		groups.Clear();
		records.Clear();
		foreach (DataStoreDB.DataFields.GamePirateListData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GamePirateListData, null, Globals.DataStoreGeneral.CurrGameID))
		{
			PirateListGroup group = new PirateListGroup { ItemType = rec.ItemType, NeededQty = rec.NeededQty, GivenQty = rec.GivenQty };
			foreach (string id in rec.ItemIDs.Split(','))
			{
				group.ItemIDs.Add(int.Parse(id));
			}
			groups.Add(group);
			records.Add(rec);
		}

		if (groups.Count == 0)
		{
			foreach (int itemType in RANSOM_TYPES)
			{
				for (int id = 0; id < Globals.DataStoreInventory.GetItemsCount(itemType); id++)
				{
					InventoryItem item = Globals.DataStoreInventory.GetItem(itemType, id);
					int total = DataStoreInventory.WorldTotal(item);
					if (total > 0)
					{
						PirateListGroup group = new PirateListGroup { ItemType = itemType, NeededQty = Mathf.Max(1, (int)(total * RANSOM_SHARE)) };
						group.ItemIDs.Add(id);
						groups.Add(group);
						records.Add(new DataStoreDB.DataFields.GamePirateListData { GroupID = records.Count });
					}
				}
			}
		}
	}

	// Writes the ransom list to the current save's GamePirateListData (item IDs comma-separated)
	public void Save()
	{
		Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.GamePirateListData, Globals.DataStoreGeneral.CurrGameID, -1);
		for (int i = 0; i < groups.Count; i++)
		{
			records[i].ItemType = groups[i].ItemType;
			records[i].ItemIDs = string.Join(",", groups[i].ItemIDs);
			records[i].NeededQty = groups[i].NeededQty;
			records[i].GivenQty = groups[i].GivenQty;
			Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.GamePirateListData, records[i]);
		}
		Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.GamePirateListData);
		// The game list shows the ransom got from these two columns
		Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, new DataStoreDB.DataFields.GameData { NumRansomItemsToGet = GetRansomTotalItems(), NumRansomItemsGot = GetRansomTotalItemsGot() }, Globals.DataStoreGeneral.CurrGameID);
	}

	public int GetGroupsCount()
	{
		return groups.Count;
	}

	public PirateListGroup GetGroup(int idx)
	{
		return groups[idx];
	}

	// Items the whole list asks for
	public int GetRansomTotalItems()
	{
		int total = 0;
		foreach (PirateListGroup group in groups)
		{
			total += group.NeededQty;
		}
		return total;
	}

	// Items handed over so far
	public int GetRansomTotalItemsGot()
	{
		int got = 0;
		foreach (PirateListGroup group in groups)
		{
			got += group.GivenQty;
		}
		return got;
	}
}
