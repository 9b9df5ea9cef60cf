using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

/// <summary>
/// One tab of the network panel: a scroll list of NetworkItemCount rows (the content's children),
/// one of them selected. The rows are the game's messages (DataStorePirateMessages), oldest first,
/// each a copy of NetworkItemPrefab showing its message's text.
/// </summary>
public class NetworkTab : MonoBehaviour
{
	public RectTransform TheContent;
	public GameObject NetworkItemPrefab;
	public int NetworkItemCount;
	public int SelectedItem = -1;

	// The messages the rows show, in order
	private readonly List<DataStoreDB.DataFields.GamePirateMessageData> shown = new List<DataStoreDB.DataFields.GamePirateMessageData>();

	// Rebuilds the rows when the log has changed
	private void Update()
	{
		if (shown.SequenceEqual(Globals.DataStorePirateMessages.Messages))
		{
			return;
		}
		shown.Clear();
		shown.AddRange(Globals.DataStorePirateMessages.Messages);
		Globals.DataStorePirateMessages.MakeRows(TheContent, NetworkItemPrefab);
		for (int i = 0; i < shown.Count; i++)
		{
			TheContent.GetChild(i).GetComponent<TextMeshProUGUI>().text = Globals.DataStorePirateMessages.GetMsgText(shown[i]);
		}
		NetworkItemCount = shown.Count;
	}

	/// <summary>
	/// Selects row idx (none when the list is empty or idx is -1).
	/// </summary>
	public void SelectItem(int idx)
	{
		NetworkItemCount = TheContent.childCount;
		SelectedItem = idx < NetworkItemCount ? idx : -1;
		Globals.GUIController.GridScrollIntoView2(0, SelectedItem == -1 ? TheContent : (RectTransform)TheContent.GetChild(SelectedItem), TheContent, false, false);
	}
}
