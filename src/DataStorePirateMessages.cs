using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Consts.UI_INFO;

/// <summary>
/// The message log of the loaded save (GamePirateMessageData): the messages issued so far, in
/// order, read or unread. Message IDs are Consts.UI_INFO.GAME_MSGS.MSG; their texts are found in
/// the Consts message tables by the ID's name.
/// </summary>
public class DataStorePirateMessages : MonoBehaviour
{
	// Text colour per message item ID (HUDMsgItem.ItemID: Tutorials, Guides, System Log, Pirate Comms): white, then the TEXT_BOLD_AI/_PIRATE colours
	private static readonly Color[] MSG_COLORS = { Color.white, Color.white, new Color32(0xff, 0x78, 0x23, 0xff), new Color32(0xfc, 0x46, 0x2e, 0xff) };
	private static readonly string[] PLANETS = { "_AURA", "_TARTARUS", "_METIS", "_LELANTOS" };
	// MSG names whose dialogue class is named differently
	private static readonly Dictionary<string, string> ALIASES = new Dictionary<string, string>
	{
		{ "PLANET_UNLOCKED_METIS_2", "UNLOCKED_PLANET_METIS_2" },
		{ "PLANET_UNLOCKED_TARTARUS_2", "UNLOCKED_PLANET_TARTARUS_2" },
		{ "PLANET_UNLOCKED_LELANTOS_2", "UNLOCKED_PLANET_LELANTOS_2" },
		{ "AI_TELEPORTER_SECRET", "AI_TELEPORTER_SECRET1" },
		{ "PIRATE_LIST_COMPLETE1", "PIRATE_COMPLETED_LIST1" },
		{ "PIRATE_LIST_COMPLETE2", "PIRATE_COMPLETED_LIST2" }
	};

	/// <summary>
	/// The issued messages, oldest first (Order ascending).
	/// </summary>
	public List<DataStoreDB.DataFields.GamePirateMessageData> Messages = new List<DataStoreDB.DataFields.GamePirateMessageData>();

	private void Awake()
	{
		Globals.DataStorePirateMessages = this;
	}

	/// <summary>
	/// Reads the current save's message log; a save without the table has no messages.
	/// </summary>
	public void Load()
	{
		Messages.Clear();
		foreach (DataStoreDB.DataFields.GamePirateMessageData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GamePirateMessageData, null, Globals.DataStoreGeneral.CurrGameID))
		{
			if (rec.Issued != 0)
			{
				Messages.Add(rec);
			}
		}
		Messages.Sort((a, b) => a.Order.CompareTo(b.Order));
	}

	// Writes the message log to the current save's GamePirateMessageData
	public void Save()
	{
		Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.GamePirateMessageData, Globals.DataStoreGeneral.CurrGameID, -1);
		foreach (DataStoreDB.DataFields.GamePirateMessageData msg in Messages)
		{
			Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.GamePirateMessageData, msg);
		}
		Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.GamePirateMessageData);
	}

	/// <summary>
	/// Adds message msgID at the end of the log, unread unless setRead. With once, a message already
	/// in the log is left where it is; otherwise it moves to the end. arg1 fills the text's {0}.
	/// </summary>
	public void IssueMsg(int msgID, bool setRead, bool once, string arg1 = "")
	{
		int idx = Messages.FindIndex(m => m.MsgID == msgID);
		if (idx >= 0)
		{
			if (once)
			{
				return;
			}
			Messages.RemoveAt(idx);
		}
		int type;
		Resolve(MsgName(msgID), out type);
		Messages.Add(new DataStoreDB.DataFields.GamePirateMessageData
		{
			MsgID = msgID,
			Issued = 1,
			Read = setRead ? 1 : 0,
			Pirate = type == MSG_TYPE.PIRATE,
			Order = Messages.Count == 0 ? 0 : Messages[Messages.Count - 1].Order + 1,
			Arg1 = arg1,
			Arg2 = "",
			Arg3 = ""
		});
	}

	// Dev console "show msg <n>": issues the message again even if it is in the log
	public void DEBUG_Showmsg(int msgID)
	{
		IssueMsg(msgID, false, false);
	}

	/// <summary>
	/// Gives a message list one row, a copy of rowPrefab named Msg_n, per logged message.
	/// </summary>
	public void MakeRows(Transform container, GameObject rowPrefab)
	{
		while (container.childCount > Messages.Count)
		{
			DestroyImmediate(container.GetChild(container.childCount - 1).gameObject);
		}
		while (container.childCount < Messages.Count)
		{
			GameObject go = Instantiate(rowPrefab, container);
			go.name = "Msg_" + (container.childCount - 1);
			go.SetActive(true);
		}
	}

	/// <summary>
	/// The text of message msgID (a format string where the message takes arguments).
	/// </summary>
	public string GetMsgText(int msgID)
	{
		int type;
		return Resolve(MsgName(msgID), out type);
	}

	/// <summary>
	/// The text of a logged message, its {0} filled with the argument it was issued with.
	/// </summary>
	public string GetMsgText(DataStoreDB.DataFields.GamePirateMessageData msg)
	{
		string text = GetMsgText(msg.MsgID);
		return text.Contains("{0}") ? string.Format(text, msg.Arg1) : text;
	}

	/// <summary>
	/// Colour of a message item's text for its item ID: full colour when unread or selected,
	/// darker when read and not selected.
	/// </summary>
	public Color GetMsgTextColor(bool read, int itemID, bool selected)
	{
		Color color = MSG_COLORS[itemID];
		return (read && !selected) ? Color.Lerp(color, Color.black, 0.3f) : color;
	}

	/// <summary>
	/// Waits a frame (for the new items' layout), then scrolls the message list to its end: the
	/// network panel's on the ship, the HUD's in a world.
	/// </summary>
	public IEnumerator ScrollMessagesToBottom()
	{
		yield return null;
		Transform list = Globals.DataStoreGeneral.CurrWorldID == -1 ? Globals.ShipNetwork.TabScrollViews[0].TheContent : Globals.GUI_Messages.MessageContainer.transform;
		list.GetComponentInParent<ScrollRect>().verticalNormalizedPosition = 0f;
	}

	private static string MsgName(int msgID)
	{
		foreach (FieldInfo f in typeof(GAME_MSGS.MSG).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			if (f.IsLiteral && (int)f.GetValue(null) == msgID)
			{
				return f.Name;
			}
		}
		return "";
	}

	/// <summary>
	/// Finds the text of the MSG named name, and its MSG_TYPE: story slides (GAME_INTRO_n,
	/// GAME_OUTRO_n), tutorial stage messages, PLAYING texts (by name, or per planet for names
	/// ending in a planet), else an AI_FULL_SCREEN dialogue; a speaker in the name (PIRATE_X, AI_X,
	/// X_PIRATE, X_AI_n) keeps only that speaker's lines (the n-th one).
	/// </summary>
	private static string Resolve(string name, out int type)
	{
		type = MSG_TYPE.AI;
		if (name.StartsWith("GAME_INTRO_") || name.StartsWith("GAME_OUTRO_"))
		{
			return GAME_MSGS.DIALOG_SLIDE.TEXT[name.StartsWith("GAME_INTRO_") ? 0 : 1][int.Parse(name.Substring(11)) - 1];
		}
		int msgAt = name.IndexOf("_MESSAGE_");
		if (name.StartsWith("TUTORIAL_STAGE_") && msgAt > 0)
		{
			return (string)typeof(MSG_TEXT.TUTORIAL).GetNestedType(name.Substring(9, msgAt - 9)).GetField(name.Substring(msgAt + 1)).GetValue(null);
		}

		FieldInfo field = typeof(GAME_MSGS.PLAYING).GetField(name);
		if (field != null && field.FieldType == typeof(string))
		{
			return (string)field.GetValue(null);
		}
		for (int p = 0; p < PLANETS.Length; p++)
		{
			if (name.EndsWith(PLANETS[p]))
			{
				field = typeof(GAME_MSGS.PLAYING).GetField(name.Substring(0, name.Length - PLANETS[p].Length).Replace("TOKEN_TERRATOR_ACTIVATED", "TOKEN_ACTIVATE_TERRATOR"));
				if (field != null)
				{
					return ((string[])field.GetValue(null))[p];
				}
			}
		}

		string dialogue = ALIASES.ContainsKey(name) ? ALIASES[name] : name;
		int speaker = -1;
		int nth = 0;
		if (dialogue.StartsWith("PIRATE_"))
		{
			speaker = MSG_TYPE.PIRATE;
			dialogue = dialogue.Substring(7);
		}
		else if (dialogue.StartsWith("AI_"))
		{
			speaker = MSG_TYPE.AI;
			dialogue = dialogue.Substring(3);
		}
		else
		{
			string rest = "";
			int at = dialogue.IndexOf("_PIRATE");
			if (at > 0)
			{
				speaker = MSG_TYPE.PIRATE;
				rest = dialogue.Substring(at + 7);
				dialogue = dialogue.Substring(0, at);
			}
			else if ((at = dialogue.IndexOf("_AI")) > 0)
			{
				speaker = MSG_TYPE.AI;
				rest = dialogue.Substring(at + 3);
				dialogue = dialogue.Substring(0, at);
			}
			if (rest.StartsWith("_"))
			{
				nth = int.Parse(rest.Substring(1));
			}
		}

		Type screen = typeof(GAME_MSGS.AI_FULL_SCREEN).GetNestedType(dialogue);
		if (screen == null)
		{
			return "";
		}
		string[][] text = (string[][])screen.GetField("TEXT").GetValue(null);
		bool[][] pirate = (bool[][])screen.GetField("PIRATE").GetValue(null);
		List<string> lines = new List<string>();
		bool allPirate = true;
		for (int i = 0; i < text.Length; i++)
		{
			for (int j = 0; j < text[i].Length; j++)
			{
				if (speaker == -1 || (speaker == MSG_TYPE.PIRATE) == pirate[i][j])
				{
					lines.Add(text[i][j]);
				}
				allPirate &= pirate[i][j];
			}
		}
		type = speaker != -1 ? speaker : (allPirate ? MSG_TYPE.PIRATE : MSG_TYPE.AI);
		return nth > 0 ? lines[nth - 1] : string.Join(" ", lines);
	}
}
