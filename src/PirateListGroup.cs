using System.Collections.Generic;

/// <summary>
/// One group of the pirates' ransom list: NeededQty items of ItemType, any of ItemIDs, of which
/// GivenQty have been handed over.
/// </summary>
public class PirateListGroup
{
	public int ItemType;
	public List<int> ItemIDs = new List<int>();
	public int NeededQty;
	public int GivenQty;
}
