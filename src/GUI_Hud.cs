using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The in-world HUD. Its map (MiniMap) is also the one the ship's planet map shows.
/// </summary>
public class GUI_Hud : MonoBehaviour
{
	public MiniMap MiniMap;
	public GameObject FocusRectHUD;
	public GameObject[] HelperIcons;
	public GameObject TeleportText;
	public Slider TheZoomLevel;
	/// <summary>
	/// The region (FocusControlHUD.TabIdx) that has the focus: 1 backpack, 2 messages, 3 to 5 and 7
	/// to 12 the map's; selectedItemScannerItem is the scanner item of region 12.
	/// </summary>
	public int TabOrderIdx;
	public int selectedItemScannerItem;

	// The regions whose pointer-down pauses the game for the map (FocusControlHUD.OnPointerDown)
	private static readonly int[] MINI_MAP_TABS = { 3, 4, 5, 7, 8, 9, 10, 11, 12 };
	private bool shown = true;
	private bool loading;
	private bool pausedForMiniMap;
	private bool modalLastFrame;

	private void Awake()
	{
		Globals.GUI_Hud = this;
	}

	private void Update()
	{
		// The HUD's parts show while a world is loaded
		bool inWorld = Globals.DataStoreGeneral.CurrWorldID != -1 && !Globals.DataStoreGeneral.LoadingWorld;
		if (inWorld != shown)
		{
			shown = inWorld;
			foreach (GameObject part in new[] { Globals.GUI_Messages.gameObject, Globals.GUI_Backpack.gameObject, MiniMap.gameObject, TheZoomLevel.gameObject })
			{
				part.SetActive(inWorld);
			}
			FocusRectHUD.SetActive(false);
		}
		// The teleport text shows and pulses while a world loads
		if (Globals.DataStoreGeneral.LoadingWorld != loading)
		{
			loading = Globals.DataStoreGeneral.LoadingWorld;
			TeleportText.SetActive(loading);
			if (loading)
			{
				TeleportText.GetComponent<TextPulse>().StartEffect();
			}
			else
			{
				TeleportText.GetComponent<TextPulse>().StopEffect(true);
			}
		}
		// Esc with no window open pauses the world with the escape menu; the Esc that closed a
		// window this frame does not
		if (inWorld && !Globals.GUIController.IsModalOpen() && !modalLastFrame && Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape))
		{
			Globals.GUIController.DisplayIngameGUI(Consts.GUI_PANELS.ESC_MENU);
		}
	}

	private void LateUpdate()
	{
		modalLastFrame = Globals.GUIController.IsModalOpen();
	}

	/// <summary>
	/// Gives region group the focus frame; leaving the map's regions ends the pause for the map.
	/// </summary>
	public void ChangeTabGroupHUD(int group)
	{
		TabOrderIdx = group;
		if (pausedForMiniMap && Array.IndexOf(MINI_MAP_TABS, group) < 0)
		{
			pausedForMiniMap = false;
			Globals.LevelController.GamePaused = false;
			Time.timeScale = 1f;
		}
		FocusRectHUD.SetActive(false);
		foreach (FocusControlHUD region in GetComponentsInChildren<FocusControlHUD>())
		{
			if (region.TabIdx == group && (group != 12 || region.FocusObjectParent.transform.GetSiblingIndex() == selectedItemScannerItem))
			{
				region.SetFocus();
				break;
			}
		}
		// The selected message is orange only while the message list has the focus
		GUI_Messages messages = Globals.GUI_Messages;
		if (messages.CurrItem != -1)
		{
			messages.MessageContainer.transform.GetChild(messages.CurrItem).GetComponent<HUDMsgItem>().HighLight(group == 2);
		}
	}

	public void PauseForMiniMap()
	{
		pausedForMiniMap = true;
		Globals.LevelController.GamePaused = true;
		Time.timeScale = 0f;
	}
}
