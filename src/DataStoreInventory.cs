using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using static Consts.INVENT;

/// <summary>
/// The loaded save's inventory: one InventoryItem per item type and ID. The catalogue (names, IDs)
/// comes from Consts.INVENT.ITEM_NAMES, extended by the shared ItemData tables; the shared
/// ItemWorldCountsData tables say how many of each item every world holds. Load reads the save's
/// GameInventoryData and GameItemStatsData_w; Save writes them back.
/// </summary>
public class DataStoreInventory : MonoBehaviour
{
	// Seconds a dropped pickup (phys object) stays in the world before it vanishes
	private const float DROPPED_LIFE_TIME = 30f;
	// Achievement thresholds, as ACHIEVE_DESC words them
	private const int ROBINIUM_FEW = 10;
	private const int ROBINIUM_MANY = 30;

	private List<InventoryItem>[] items = new List<InventoryItem>[ITEM_TYPES.TOTAL_TYPES];

	private void Awake()
	{
		Globals.DataStoreInventory = this;

		for (int t = 0; t < items.Length; t++)
		{
			items[t] = new List<InventoryItem>();
		}
		AddNames(ITEM_TYPES.MINERAL, typeof(ITEM_NAMES.MINERALS));
		AddNames(ITEM_TYPES.FOSSIL, typeof(ITEM_NAMES.FOSSILS));
		AddNames(ITEM_TYPES.ARTEFACT, typeof(ITEM_NAMES.ARTEFACTS));
		AddNames(ITEM_TYPES.GEM, typeof(ITEM_NAMES.GEMS));
		AddNames(ITEM_TYPES.GAS, typeof(ITEM_NAMES.GASES));
		AddNames(ITEM_TYPES.CONSUMABLE, typeof(ITEM_NAMES.CONSUMABLES));
		AddNames(ITEM_TYPES.PHYS_OBJECT, typeof(ITEM_NAMES.PHYS_OBJECTS));
		AddNames(ITEM_TYPES.FOSSIL_ANIMALS, typeof(ITEM_NAMES.FOSSIL_ANIMALS));
		AddNames(ITEM_TYPES.CUSTOMIZE_GUN, typeof(ITEM_NAMES.CUSTOMIZE_ITEMS.WEAPONS));
		AddNames(ITEM_TYPES.CUSTOMIZE_MINING, typeof(ITEM_NAMES.CUSTOMIZE_ITEMS.MINING_LASER));
		AddNames(ITEM_TYPES.CUSTOMIZE_EQUIPMENT, typeof(ITEM_NAMES.CUSTOMIZE_ITEMS.EQUIPMENT));
		AddNames(ITEM_TYPES.CUSTOMIZE_BIOMETRICS, typeof(ITEM_NAMES.CUSTOMIZE_ITEMS.BIOMETRICS));
		AddNames(ITEM_TYPES.CUSTOMIZE_SUIT, typeof(ITEM_NAMES.CUSTOMIZE_ITEMS.SUIT));
		AddNames(ITEM_TYPES.TELEPORTER_TOKEN, typeof(ITEM_NAMES.TELEPORTER_TOKENS));
		AddNames(ITEM_TYPES.RELICS, typeof(ITEM_NAMES.RELICS));
		for (int i = 0; i < Consts.RELICS.RELIC_NAME.Length; i++)
		{
			GetItem(ITEM_TYPES.RELICS, i).ItemName = Consts.RELICS.RELIC_NAME[i];
		}
	}

	/// <summary>
	/// Names every int constant of a Consts.INVENT.ITEM_NAMES class as an item of itemType; a class
	/// with nested classes (fossils per animal, artefacts and tokens per planet) is named from them.
	/// </summary>
	private void AddNames(int itemType, Type names)
	{
		Type[] groups = names.GetNestedTypes();
		if (groups.Length == 0)
		{
			groups = new Type[] { names };
		}
		foreach (Type group in groups)
		{
			foreach (FieldInfo f in group.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (f.IsLiteral && f.FieldType == typeof(int))
				{
					InventoryItem item = GetItem(itemType, (int)f.GetValue(null));
					item.ItemName = (group == names ? "" : Title(group.Name) + " ") + Title(f.Name);
					if (itemType == ITEM_TYPES.FOSSIL)
					{
						item.FossilAnimal = (int)typeof(ITEM_NAMES.FOSSIL_ANIMALS).GetField(group.Name).GetValue(null);
					}
				}
			}
		}
	}

	// "WITHERING_RAT" -> "Withering Rat"
	private static string Title(string constName)
	{
		string[] words = constName.ToLower().Split('_');
		for (int i = 0; i < words.Length; i++)
		{
			if (words[i].Length > 0)
			{
				words[i] = char.ToUpper(words[i][0]) + words[i].Substring(1);
			}
		}
		return string.Join(" ", words);
	}

	/// <summary>
	/// Reads the current save's inventory and per-world found counts, and the shared item tables.
	/// A save without these tables starts with nothing held, seen or found.
	/// </summary>
	public void Load()
	{
		int gameID = Globals.DataStoreGeneral.CurrGameID;

		foreach (List<InventoryItem> list in items)
		{
			foreach (InventoryItem item in list)
			{
				item.ItemInvCount = 0;
				item.ItemInvRansom = 0;
				item.PlayerSeen = false;
				item.ItemDistribution = 0;
				item.WorldCount = new int[Consts.NUM_OF_PLANETS];
				item.WorldFound = new int[Consts.NUM_OF_PLANETS];
				item.Record = new DataStoreDB.DataFields.GameInventoryData();
			}
		}

		for (int w = 0; w < Consts.NUM_OF_PLANETS; w++)
		{
			foreach (DataStoreDB.DataFields.ItemData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.ItemData, null, -1, w))
			{
				GetItem(rec.ItemType, rec.ItemID);
			}
			foreach (DataStoreDB.DataFields.ItemWorldCountsData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.ItemWorldCounts, null, -1, w))
			{
				InventoryItem item = GetItem(rec.ItemType, rec.ItemID);
				item.WorldCount[w] = rec.Total;
				if (rec.Total > 0)
				{
					item.ItemDistribution |= ITEM_DIST_BITS.BIT[w];
				}
			}
			foreach (DataStoreDB.DataFields.GameItemStatsData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameItemStatsData, null, gameID, w))
			{
				GetItem(rec.ItemType, rec.ItemID).WorldFound[w] = rec.Found;
			}
		}

		foreach (DataStoreDB.DataFields.GameInventoryData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameInventoryData, null, gameID))
		{
			InventoryItem item = GetItem(rec.ItemType, rec.ItemID);
			item.Record = rec;
			item.ItemInvCount = rec.ItemInvCount;
			item.ItemInvRansom = rec.ItemRansomCount;
			item.PlayerSeen = rec.PlayerSeen;
		}
	}

	/// <summary>
	/// Writes every item to the save's GameInventoryData and the found counts to GameItemStatsData_w.
	/// </summary>
	public void Save()
	{
		int gameID = Globals.DataStoreGeneral.CurrGameID;

		Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.GameInventoryData, gameID, -1);
		for (int t = 0; t < items.Length; t++)
		{
			for (int id = 0; id < items[t].Count; id++)
			{
				InventoryItem item = items[t][id];
				item.Record.ItemType = t;
				item.Record.ItemID = id;
				item.Record.ItemInvCount = item.ItemInvCount;
				item.Record.ItemRansomCount = item.ItemInvRansom;
				item.Record.PlayerSeen = item.PlayerSeen;
				Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.GameInventoryData, item.Record);
			}
		}
		Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.GameInventoryData);

		for (int w = 0; w < Consts.NUM_OF_PLANETS; w++)
		{
			Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.GameItemStatsData, gameID, w);
			for (int t = 0; t < items.Length; t++)
			{
				for (int id = 0; id < items[t].Count; id++)
				{
					if (items[t][id].WorldFound[w] > 0)
					{
						Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.GameItemStatsData, new DataStoreDB.DataFields.GameItemStatsData { ItemType = t, ItemID = id, Found = items[t][id].WorldFound[w] });
					}
				}
			}
			Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.GameItemStatsData);
		}
	}

	/// <summary>
	/// The slot for this item; an ID past the catalogue's end extends the type with empty slots.
	/// </summary>
	public InventoryItem GetItem(int itemType, int itemID)
	{
		List<InventoryItem> list = items[itemType];
		while (list.Count <= itemID)
		{
			list.Add(new InventoryItem { DroppedLifeTime = itemType == ITEM_TYPES.PHYS_OBJECT ? DROPPED_LIFE_TIME : 0f });
		}
		return list[itemID];
	}

	// Number of item IDs of this type (IDs run 0 .. count-1)
	public int GetItemsCount(int itemType)
	{
		return items[itemType].Count;
	}

	public bool IsUnknown(int itemType, int itemID)
	{
		return !GetItem(itemType, itemID).PlayerSeen;
	}

	/// <summary>
	/// Health or oxygen that one pickup of Consts.PICKUPS.TYPES gives on this world; health
	/// pickups are scaled by the difficulty's HEALTH_PICKUPS_MOD.
	/// </summary>
	public int PickupValue(int pickupType, int worldID)
	{
		int[][] baseVal = { Consts.PICKUPS.BASE_VAL.HEALTH_10, Consts.PICKUPS.BASE_VAL.HEALTH_20, Consts.PICKUPS.BASE_VAL.HEALTH_30, Consts.PICKUPS.BASE_VAL.MINI_OXYGEN, Consts.PICKUPS.BASE_VAL.MINI_HEALTH };
		int value = baseVal[pickupType][worldID];
		if (pickupType != Consts.PICKUPS.TYPES.MINI_OXYGEN)
		{
			value = (int)(value * Consts.GAME_DIFFICULTY.HEALTH_PICKUPS_MOD[Globals.DataStoreGeneral.DifficultyLevel]);
		}
		return value;
	}

	/// <summary>
	/// Teleporter tokens of this world in the ship's hold; the world's last token (the one the
	/// Something carries) counts only with includeTerratorToken.
	/// </summary>
	public int NumberOfTokensGot(int worldID, bool includeTerratorToken)
	{
		int last = ITEM_NAMES.TELEPORTER_TOKENS.LAST_TOKEN[worldID] - (includeTerratorToken ? 0 : 1);
		int got = 0;
		for (int id = ITEM_NAMES.TELEPORTER_TOKENS.FIRST_TOKEN[worldID]; id <= last; id++)
		{
			if (GetItem(ITEM_TYPES.TELEPORTER_TOKEN, id).ItemInvCount > 0)
			{
				got++;
			}
		}
		return got;
	}

	// "Mineral" -> "Minerals", "Gas" -> "Gases"
	public string PluralizeItemType(int itemType)
	{
		string desc = ITEM_TYPE_TEXT.DESC[itemType];
		return desc + (desc.EndsWith("s") ? "es" : ITEM_TYPE_TEXT.PLURAL);
	}

	// The game is complete once the Wowium from the final chest has reached the ship
	public bool IsGameComplete()
	{
		return ToShip(GetItem(ITEM_TYPES.PHYS_OBJECT, ITEM_NAMES.PHYS_OBJECTS.WOWIUM)) > 0;
	}

	/// <summary>
	/// "Collect all Mining Madness" (CONSUMABLES.MINING_MADNESS) or "Collect all Hearts"
	/// (CONSUMABLES.HEALTH_10, standing for the three heart sizes): unlocked once the player has
	/// found every one that the worlds hold.
	/// </summary>
	public void AchievementInvTotalsConsume(int consumableID)
	{
		bool madness = consumableID == ITEM_NAMES.CONSUMABLES.MINING_MADNESS;
		int[] ids = madness ? new int[] { consumableID } : new int[] { ITEM_NAMES.CONSUMABLES.HEALTH_10, ITEM_NAMES.CONSUMABLES.HEALTH_20, ITEM_NAMES.CONSUMABLES.HEALTH_30 };
		int found = 0;
		int total = 0;
		foreach (int id in ids)
		{
			for (int w = 0; w < Consts.NUM_OF_PLANETS; w++)
			{
				found += GetItem(ITEM_TYPES.CONSUMABLE, id).WorldFound[w];
				total += GetItem(ITEM_TYPES.CONSUMABLE, id).WorldCount[w];
			}
		}
		if (total > 0 && found >= total)
		{
			Globals.Achievements.AchievementUnlock(madness ? Consts.ACHIEVEMENTS.TYPE.COLLECT_ALL_MINING_MADNESS : Consts.ACHIEVEMENTS.TYPE.COLLECT_ALL_HEARTS);
		}
	}

	/// <summary>
	/// The "get all ... to the ship" achievements: every kind of mineral, gem, gas, artefact,
	/// fossil and relic that the worlds hold, all the Rokabium, and 10 / 30 Robinium.
	/// </summary>
	public void AchievementInvTotalsToShip()
	{
		int[] types = { ITEM_TYPES.MINERAL, ITEM_TYPES.GEM, ITEM_TYPES.GAS, ITEM_TYPES.ARTEFACT, ITEM_TYPES.FOSSIL, ITEM_TYPES.RELICS };
		int[] achievements = { Consts.ACHIEVEMENTS.TYPE.COLLECT_ALL_MINERALS, Consts.ACHIEVEMENTS.TYPE.COLLECT_ALL_GEMS, Consts.ACHIEVEMENTS.TYPE.COLLECT_ALL_GASES, Consts.ACHIEVEMENTS.TYPE.COLLECT_ALL_ARTEFACTS, Consts.ACHIEVEMENTS.TYPE.COLLECT_ALL_FOSSILS, Consts.ACHIEVEMENTS.TYPE.COLLECT_ALL_RELICS };
		for (int i = 0; i < types.Length; i++)
		{
			bool any = false;
			bool all = true;
			foreach (InventoryItem item in items[types[i]])
			{
				if (WorldTotal(item) > 0)
				{
					any = true;
					all &= ToShip(item) > 0;
				}
			}
			if (any && all)
			{
				Globals.Achievements.AchievementUnlock(achievements[i]);
			}
		}

		InventoryItem rokabium = GetItem(ITEM_TYPES.MINERAL, ITEM_NAMES.MINERALS.ROKABIUM);
		if (WorldTotal(rokabium) > 0 && ToShip(rokabium) >= WorldTotal(rokabium))
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.ALL_ROKABIUM);
		}

		int robinium = ToShip(GetItem(ITEM_TYPES.PHYS_OBJECT, ITEM_NAMES.PHYS_OBJECTS.ROBINIUM));
		if (robinium >= ROBINIUM_FEW)
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.ROBINIUM_10);
		}
		if (robinium >= ROBINIUM_MANY)
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.ROBINIUM_100);
		}
	}

	// Brought to the ship: held in the hold plus handed to the pirates
	private static int ToShip(InventoryItem item)
	{
		return item.ItemInvCount + item.ItemInvRansom;
	}

	public static int WorldTotal(InventoryItem item)
	{
		return item.WorldCount[0] + item.WorldCount[1] + item.WorldCount[2] + item.WorldCount[3];
	}
}
