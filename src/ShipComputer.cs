using System.Collections;
using UnityEngine;
using static Consts.UI_INFO.GAME_MSGS;

/// <summary>
/// The ship's screen: the wheel and its four panels. It wakes with the scene (so that the panels
/// register themselves too) and hides until a game is loaded; ScreenDisable covers it while
/// something else has the ship's input.
/// </summary>
public class ShipComputer : MonoBehaviour
{
	// The tutorial's dialogue at each of its stages on the ship (0 to 2), and the messages that log
	// its lines
	private static readonly int[] TUTORIAL_DIALOGUES = { AI_FULL_SCREEN.TYPES.TUTORIAL_00, AI_FULL_SCREEN.TYPES.TUTORIAL_01, AI_FULL_SCREEN.TYPES.TUTORIAL_02 };
	private static readonly int[][] TUTORIAL_MSGS =
	{
		new[] { MSG.TUTORIAL_00 },
		new[] { MSG.TUTORIAL_01_PIRATE_1, MSG.TUTORIAL_01_AI_1, MSG.TUTORIAL_01_AI_2, MSG.TUTORIAL_01_PIRATE_2 },
		new[] { MSG.TUTORIAL_02_PIRATE, MSG.TUTORIAL_02_AI }
	};

	public GameObject ScreenDisable;
	public GameObject TheWheelController;

	private void Awake()
	{
		Globals.ShipComputer = this;
		ScreenDisable.SetActive(false);
	}

	private void OnEnable()
	{
		if (Globals.DataStoreGeneral.CurrGameID == -1)
		{
			return;
		}
		SetLocks();
		StartCoroutine(ShowTutorial());
	}

	/// <summary>
	/// The save's locks: the inventory and network segments while PanelInventoryLocked, the build
	/// segment while PanelCustomizationLocked (both set while the tutorial runs); the locked
	/// segments show a hint instead.
	/// </summary>
	public void SetLocks()
	{
		for (int i = 0; i < TheWheelController.transform.childCount; i++)
		{
			WheelButton segment = TheWheelController.transform.GetChild(i).GetComponent<WheelButton>();
			bool locked = i == (int)Framework.SHIP_PANELS.CUSTOMIZE ? Globals.DataStoreGeneral.PanelCustomizationLocked : Globals.DataStoreGeneral.PanelInventoryLocked;
			if (locked && i != (int)Framework.SHIP_PANELS.TELEPORTER)
			{
				segment.LockWheelButton();
			}
			else
			{
				segment.UnLockWheelButton();
			}
		}
	}

	/// <summary>
	/// While the tutorial runs on the ship (stages 0 to 2, the inventory locked): the highlighter on
	/// the button that the stage's hint names, Teleport or (at stage 2) Build, whose segment pulses;
	/// and the stage's dialogue once (until its lines are in the log).
	/// </summary>
	private IEnumerator ShowTutorial()
	{
		if (!Globals.DataStoreGeneral.PanelInventoryLocked)
		{
			yield break;
		}
		int stage = Globals.DataStoreGeneral.TutorialStage;
		if (stage < 2)
		{
			Globals.GUIController.TheUIHighlighter.StartHighlight(UIHighlighter.HighlightType.STRETCH, UIHighlighter.ArrowsType.ALL, Globals.ShipTeleporter.TeleportButton.transform, Vector4.zero);
		}
		else
		{
			Globals.GUIController.TheUIHighlighter.StartHighlight(UIHighlighter.HighlightType.STRETCH, UIHighlighter.ArrowsType.ALL, Globals.ShipCustomize.TheBuildButton.transform, Vector4.zero);
			TheWheelController.transform.GetChild((int)Framework.SHIP_PANELS.CUSTOMIZE).GetComponent<WheelButton>().SetEffect();
		}
		if (!Globals.DataStorePirateMessages.Messages.Exists(m => m.MsgID == TUTORIAL_MSGS[stage][0]))
		{
			Globals.DataStoreGeneral.TutorialWasShown = true;
			yield return TutorialDialogue(TUTORIAL_DIALOGUES[stage], TUTORIAL_MSGS[stage]);
		}
	}

	/// <summary>
	/// Shows a tutorial dialogue (an AI_FULL_SCREEN.TYPES id) and logs its lines, from the next
	/// frame on once no other window is open, so that the window which led here has closed.
	/// </summary>
	public IEnumerator TutorialDialogue(int dialogue, int[] msgIDs)
	{
		do
		{
			yield return null;
		} while (Globals.GUIController.IsModalOpen());
		Globals.GUIController.DisplayPanelArgs(Consts.GUI_PANELS.MSG_DIALOGUE, dialogue);
		foreach (int msgID in msgIDs)
		{
			Globals.DataStorePirateMessages.IssueMsg(msgID, false, true);
		}
	}

	private void Start()
	{
		if (Globals.DataStoreGeneral.CurrGameID == -1)
		{
			gameObject.SetActive(false);
		}
	}
}
