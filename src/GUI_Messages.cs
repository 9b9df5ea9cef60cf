using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The HUD's message list: an item (HUDMsgItem) per message of DataStorePirateMessages, oldest
/// first. A newly issued message is selected, scrolled to and flashes. CurrItem is the selected
/// item's index in MessageContainer (-1: none); the one SelectedItemOverlay sits under it.
/// </summary>
public class GUI_Messages : MonoBehaviour
{
	public GameObject MessageContainer;
	public GameObject SelectedItemOverlay;
	public GameObject MsgItemPrefab;
	public int CurrItem = -1;

	// The messages the items show, in order
	private readonly List<DataStoreDB.DataFields.GamePirateMessageData> shown = new List<DataStoreDB.DataFields.GamePirateMessageData>();

	private void Awake()
	{
		Globals.GUI_Messages = this;
	}

	private void OnEnable()
	{
		// Entering a world: the log as it stands, nothing new
		shown.Clear();
		shown.AddRange(Globals.DataStorePirateMessages.Messages);
		ShowMessages(-1);
	}

	private void Update()
	{
		List<DataStoreDB.DataFields.GamePirateMessageData> messages = Globals.DataStorePirateMessages.Messages;
		if (shown.SequenceEqual(messages))
		{
			return;
		}
		int newest = -1;
		for (int i = 0; i < messages.Count; i++)
		{
			if (!shown.Contains(messages[i]))
			{
				newest = i;
			}
		}
		shown.Clear();
		shown.AddRange(messages);
		ShowMessages(newest);
	}

	// Gives every message its item; the item of message select (if any) is selected and flashes
	private void ShowMessages(int select)
	{
		Transform container = MessageContainer.transform;
		if (CurrItem != -1)
		{
			container.GetChild(CurrItem).GetComponent<HUDMsgFlash>().FlashInstaStop();
			SelectedItemOverlay.transform.SetParent(transform, false);
			SelectedItemOverlay.SetActive(false);
			CurrItem = -1;
		}
		Globals.DataStorePirateMessages.MakeRows(container, MsgItemPrefab);
		for (int i = 0; i < shown.Count; i++)
		{
			HUDMsgItem item = container.GetChild(i).GetComponent<HUDMsgItem>();
			item.Text.text = Globals.DataStorePirateMessages.GetMsgText(shown[i]);
			// ItemID: 2 System Log, 3 Pirate Comms
			item.ItemID = shown[i].Pirate ? 3 : 2;
			item.UnSelectItem();
		}
		if (select != -1)
		{
			HUDMsgItem item = container.GetChild(select).GetComponent<HUDMsgItem>();
			item.SelectItem(false, true);
			item.GetComponent<HUDMsgFlash>().FlashNew();
			StartCoroutine(Globals.DataStorePirateMessages.ScrollMessagesToBottom());
		}
	}
}
