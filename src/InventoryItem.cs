/// <summary>
/// One item slot of the loaded save's inventory (an item type and ID from the catalogue), as
/// DataStoreInventory.GetItem returns it.
/// </summary>
public class InventoryItem
{
	public string ItemName = "";
	public int ItemInvCount;			// held in the ship's hold
	public int ItemInvRansom;			// handed over to the pirates
	public bool PlayerSeen;
	public int FossilAnimal = -1;		// for a fossil part, the animal it belongs to
	public int ItemDistribution;		// bit per world (Consts.INVENT.ITEM_DIST) where the item can be found
	public float DroppedLifeTime;		// seconds a dropped pickup of this item stays in the world

	// How many the world holds (ItemWorldCountsData) and how many the player found there (GameItemStatsData), per world
	public int[] WorldCount = new int[Consts.NUM_OF_PLANETS];
	public int[] WorldFound = new int[Consts.NUM_OF_PLANETS];

	// The save's record of this item; columns that no caller here touches are written back as they were read
	public DataStoreDB.DataFields.GameInventoryData Record = new DataStoreDB.DataFields.GameInventoryData();

	public int GetWorldCount(int worldID)
	{
		return WorldCount[worldID];
	}

	public int GetWorldFound(int worldID)
	{
		return WorldFound[worldID];
	}
}
