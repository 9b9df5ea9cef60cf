/*
 * Tracks each achievement's unlock state in a table keyed by API name, and keeps that table in
 * step with a local data table and with Steam. Start builds hidden entries in the achievements
 * window and loads saved rows. It then re-sends any saved unlock not yet marked as sent, registers
 * the Steam callbacks and requests current stats. Update keeps retrying until stats arrive. The
 * Steam callbacks mark entries unlocked and sent, AchievementsSaveLocal writes every entry back,
 * and ReCheckAchievementStats asks other game systems to rerun their achievement checks.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using Steamworks;
using TMPro;

public class Achievements : MonoBehaviour
{
	public AchievementsWindow TheAchievementsWindow;
	public GameObject TheAchievementItemPrefab;
	public GameObject TheAchievementistContainer;

	/// <summary>
	/// Set true when the Steam overlay opens and false when it closes; read through
	/// IsSteamOverLayOpen.
	/// </summary>
	private bool steamOverlayOpen;
	/// <summary>
	/// Unlock time holds Unix seconds when set by AchievementUnlock, or the time Steam reports for
	/// the unlock.
	/// </summary>
	private class AchievementData
	{
		public int AchievementID;
		public bool AchievementUnlocked;
		public int AchievementUnlockTime;
		public bool AchievementSentToSteam;
	}

	/// <summary>
	/// Filled in Start in array order, so the entry for ACHIEVE_API_NAME[i] always belongs to
	/// achievement index i; it is empty before Start runs.
	/// </summary>
	private Dictionary<string, AchievementData> TheAchievements = new Dictionary<string, AchievementData>();

	/// <summary>
	/// Kept in fields so the registered callback objects stay referenced for the component's
	/// lifetime.
	/// </summary>
	protected Callback<UserStatsReceived_t> m_UserStatsReceived;
	protected Callback<UserAchievementStored_t> m_UserAchievementStored;
	protected Callback<GameOverlayActivated_t> m_GameOverlayActivated;


	void Awake()
	{
		// Set in Awake so other components can reach this instance early, though the table is only
		// filled in this component's Start.
		Globals.Achievements = this;
	}

	void Start()
	{
		if (!Consts.ENV_ACHIEVEMENTS_ENABLED)
		{
			// Disabling the component stops Update from running, and no entries, list items or
			// Steam callbacks are created.
			this.enabled = false;
			return;
		}

		float buttonHight = 0;
		int TotalEnabledAchievements = 0;
		// One table entry and one greyed-out list item per API name, disabled achievements
		// included; only enabled ones count toward the container height.
		for (int i = 0; i < Consts.ACHIEVEMENTS.ACHIEVE_API_NAME.Length; i++)
		{
			TheAchievements.Add(Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i], new AchievementData { AchievementID = i });

			GameObject ach = Instantiate(TheAchievementItemPrefab, TheAchievementistContainer.transform);
			ach.GetComponent<AchievementItem>().TheAchievementWindow = TheAchievementsWindow;
			ach.GetComponent<AchievementItem>().TheAchievementName.text = Consts.ACHIEVEMENTS.ACHIEVE_NAME[i];
			ach.GetComponent<AchievementItem>().TheAchievementName.color = Globals.GUIController.AchievementTextGrey;
			ach.GetComponent<AchievementItem>().TheAchievementDesc.text = Consts.ACHIEVEMENTS.ACHIEVE_DESC[i];
			ach.GetComponent<AchievementItem>().TheAchievementDesc.color = Globals.GUIController.AchievementTextGrey;
			ach.GetComponent<AchievementItem>().TheAchievementIcon.sprite = Globals.GUIController.AchievementIcons[i];

			TheAchievementsWindow.AchievementItemButtons.Add(ach.GetComponent<AchievementItem>());
			// The height of the last item is used for all items, so every item must share the
			// prefab height.
			buttonHight = ach.GetComponent<RectTransform>().sizeDelta.y;

			ach.SetActive(false);

			if (Consts.ACHIEVEMENTS.ACHIEVE_ENABLED[i])
			{
				TotalEnabledAchievements++;
			}
		}

		// In the height below, each enabled item adds its height plus spacing, minus one trailing
		// spacing, plus top and bottom padding; with height 80, spacing 10, 5 enabled items and
		// padding 20 and 20, that gives 90*5-10+40 = 480.
		TheAchievementsWindow.TheAchievementTots.text = "0/0";
		// Set dynamic hight so scroller works
		TheAchievementistContainer.GetComponent<RectTransform>().sizeDelta = new Vector2(0,
			((buttonHight + TheAchievementistContainer.GetComponent<VerticalLayoutGroup>().spacing) * TotalEnabledAchievements)
			- TheAchievementistContainer.GetComponent<VerticalLayoutGroup>().spacing
			+ TheAchievementistContainer.GetComponent<VerticalLayoutGroup>().padding.top
			+ TheAchievementistContainer.GetComponent<VerticalLayoutGroup>().padding.bottom);


		// Reads every saved row; the null and -1 arguments are passed for the filter and IDs, and
		// the flags are stored as 0/1 integers.
		foreach (DataStoreDB.DataFields.AchievementData ach in 
			Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.AchievementData, null, -1, -1))
		{
			if (TheAchievements.ContainsKey(Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[ach.AchievementID]))
			{
				TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[ach.AchievementID]].AchievementUnlocked = ach.AchievementUnlocked == 1;
				TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[ach.AchievementID]].AchievementUnlockTime = ach.AchievementUnlockTime;
				TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[ach.AchievementID]].AchievementSentToSteam = ach.AchievementSentToSteam == 1;

				// need to resync
				if (SteamManager.Initialized)
				{
					// Resending goes through AchievementUnlock, which also replaces the saved
					// unlock time with the current time.
					if (ach.AchievementUnlocked == 1 && ach.AchievementSentToSteam == 0)
					{
						AchievementUnlock(ach.AchievementID);
					}
				}
			}
		}

		// Registered after the local load so later Steam results overwrite the loaded state for
		// achievements Steam reports as unlocked.
		m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
		m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(OnUserAchievementReceived);
		m_GameOverlayActivated = Callback<GameOverlayActivated_t>.Create(OnGameOverlayActivated);

		steamOverlayOpen = false;

		GetDataFromSteam();
	}

	/// <summary>
	/// Becomes true only in OnUserStatsReceived on a successful result for this app; it stops the
	/// retries in Update.
	/// </summary>
	private bool gotDataFromSteam;
	private CGameID ourAppID;
	private float lastSteamConnectTryTime;

	private void GetDataFromSteam()
	{
		// Reset first, so Update keeps retrying until a stats callback succeeds.
		gotDataFromSteam = false;

		// The timestamp is updated even when Steam is not initialized, so failed attempts are
		// still spaced out.
		lastSteamConnectTryTime = Time.time;

		// only try connect if steam is initalized
		// using the steam lib might be slow if steam is running at game start
		// and not using steams booting
		if (SteamManager.Initialized)
		{
			// Cache the GameID for use in the callbacks
			ourAppID = new CGameID(SteamUtils.GetAppID());

			// Request user's stats
			SteamUserStats.RequestCurrentStats();

		}
	}


	void Update()
	{
		// if we are not connected to steam then retry every few seconds
		if (!SteamManager.Initialized || !gotDataFromSteam)
		{
			// Each retry calls GetDataFromSteam, which resets the timestamp, so attempts happen at
			// most once per RETRY_STEAM_CONNECT seconds of game time.
			if (Time.time - lastSteamConnectTryTime > Consts.STEAM.RETRY_STEAM_CONNECT)
			{
				SteamManager.VELDANIA_Reconnect();
				GetDataFromSteam();
			}
		}
	}


	// callbacks

	// check for steam overlay open - will pause the game
	private void OnGameOverlayActivated(GameOverlayActivated_t pCallback)
	{
		if (!SteamManager.Initialized)
		{
			return;
		}

		// A nonzero m_bActive means the overlay has opened.
		if (pCallback.m_bActive != 0)
		{
			SetSteamOverlayPause();
		}
		else
		{
			steamOverlayOpen = false;
		}
	}

	public bool IsSteamOverLayOpen()
	{
		return steamOverlayOpen;
	}

	public void SetSteamOverlayPause()
	{
		// Override pause so that we can use overlay
		steamOverlayOpen = true;
		// The flag is always set, but the escape menu opens only when a world is loaded and not
		// loading, no modal is open and the player is not frozen.
		if (Globals.DataStoreGeneral.CurrWorldID != -1 &&
			!Globals.DataStoreGeneral.LoadingWorld &&
			!Globals.GUIController.IsModalOpen() &&
			!Globals.PlayerController.PlayerInfo.IsFrozen)
		{
			Globals.GUIController.DisplayIngameGUI(Consts.GUI_PANELS.ESC_MENU);
		}
	}

	private void OnUserAchievementReceived(UserAchievementStored_t pCallback)
	{
		if (!SteamManager.Initialized)
		{
			return;
		}

		// Store callbacks for other app IDs are ignored.
		if (pCallback.m_nGameID == (ulong)ourAppID)
		{
			if (TheAchievements.ContainsKey(pCallback.m_rgchAchievementName))
			{
				// check if its unlocked
				bool achievedFlg;
				uint unlockTime;

				// The unlock time is read back from Steam, and the entry is marked unlocked and
				// sent on every matching store callback.
				SteamUserStats.GetAchievementAndUnlockTime(pCallback.m_rgchAchievementName, out achievedFlg, out unlockTime);
				TheAchievements[pCallback.m_rgchAchievementName].AchievementSentToSteam = true;
				TheAchievements[pCallback.m_rgchAchievementName].AchievementUnlocked = true;
				TheAchievements[pCallback.m_rgchAchievementName].AchievementUnlockTime = (int)unlockTime;
			}
		}
	}

	private void OnUserStatsReceived(UserStatsReceived_t pCallback)
	{
		if (!SteamManager.Initialized)
		{
			return;
		}


		if (pCallback.m_nGameID == (ulong)ourAppID)
		{
			// Entries are changed only for enabled achievements Steam reports as achieved, so
			// local unlocks that Steam does not have are kept.
			if (pCallback.m_eResult == EResult.k_EResultOK)
			{
				for (int i = 0; i < Consts.ACHIEVEMENTS.ACHIEVE_API_NAME.Length; i++)
				{
					if (Consts.ACHIEVEMENTS.ACHIEVE_ENABLED[i])
					{
						bool achievedFlg;
						uint unlockTime;
						if (SteamUserStats.GetAchievementAndUnlockTime(Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i], out achievedFlg, out unlockTime))
						{
							if (achievedFlg)
							{
								TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementUnlocked = achievedFlg;
								TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementUnlockTime = (int)unlockTime;
								TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementSentToSteam = true;

							}
						}
					}
				}
				gotDataFromSteam = true;
			}
		}
	}

	// unlock an achievement
	public void AchievementUnlock(int achievementID)
	{
		if (!Consts.ENV_ACHIEVEMENTS_ENABLED)
		{
			return;
		}

		// achievementID indexes the constant arrays directly, so it must be a valid index.
		if (!Consts.ACHIEVEMENTS.ACHIEVE_ENABLED[achievementID])
		{
			return;
		}

		string ach = Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[achievementID];

		// Without Steam only the local entry changes, and AchievementSentToSteam stays as it was,
		// so Start can resend the unlock after a later save and reload; the sent flag is set by
		// the store callback.
		if (SteamManager.Initialized)
		{
			SteamUserStats.SetAchievement(ach);
			SteamUserStats.StoreStats();
		}

		DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		// Whole seconds since the Unix epoch in UTC.
		int cur_time = (int)(System.DateTime.UtcNow - dtDateTime).TotalSeconds;

		TheAchievements[ach].AchievementUnlocked = true;
		TheAchievements[ach].AchievementUnlockTime = cur_time;
	}


	public bool IsAchievementGot(string aID)
	{
		// The dictionary indexer throws for a name with no entry, which includes every name before
		// Start has run.
		return TheAchievements[aID].AchievementUnlocked;
	}

	public string GetAchievementsData()
	{
		if (!Consts.ENV_ACHIEVEMENTS_ENABLED)
		{
			return "";
		}
		string AchievementsStr = "";
		for (int i = 0; i < Consts.ACHIEVEMENTS.ACHIEVE_API_NAME.Length; i++)
		{
			// Each achievement adds "unlocked:time:sent:", so two achievements give a string such
			// as "1:120:1:0:0:0:", ending with a colon.
			AchievementsStr +=
				(TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementUnlocked ? 1 : 0) + ":" +
				TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementUnlockTime + ":" +
				(TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementSentToSteam ? 1 : 0) + ":";
		}
		return AchievementsStr;
	}

	public bool GotAchievementDataFromSteam()
	{
		return gotDataFromSteam && SteamManager.Initialized;
	}

	public void AchievementsSaveLocal()
	{
		if (!Consts.ENV_ACHIEVEMENTS_ENABLED)
		{
			return;
		}

		// Init, one write per achievement, then Close; the row ID is the array index, which Start
		// uses to find the API name again.
		Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.AchievementData);
		for (int i = 0; i < Consts.ACHIEVEMENTS.ACHIEVE_API_NAME.Length; i++)
		{
			Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.AchievementData,
				new DataStoreDB.DataFields.AchievementData
				{
					AchievementID = i,
					AchievementUnlocked = TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementUnlocked ? 1 : 0,
					AchievementUnlockTime = TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementUnlockTime,
					AchievementSentToSteam = TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementSentToSteam ? 1 : 0
				});
		}
		Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.AchievementData);
	}

	public void DEBUG_Relock_All_Achievements()
	{
		// Steam and the table are cleared only for enabled achievements and only when Steam is up,
		// but the local save happens in every case.
		if (SteamManager.Initialized)
		{
			for (int i = 0; i < Consts.ACHIEVEMENTS.ACHIEVE_API_NAME.Length; i++)
			{
				if (Consts.ACHIEVEMENTS.ACHIEVE_ENABLED[i])
				{
					SteamUserStats.ClearAchievement(Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]);
					TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementUnlocked = false;
					TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementUnlockTime = 0;
					TheAchievements[Consts.ACHIEVEMENTS.ACHIEVE_API_NAME[i]].AchievementSentToSteam = false;
				}
			}
			SteamUserStats.StoreStats();

		}
		AchievementsSaveLocal();
	}

	public void ReCheckAchievementStats()
	{
		if (!Consts.ENV_ACHIEVEMENTS_ENABLED)
		{
			return;
		}

		// Reruns achievement checks that other systems own, unlocking anything already earned.
		Globals.DataStoreStats.AchievementsBlocksMinedChk();

		// killed bosses
		for (int i = 0; i < Consts.TERRATOR.NUMBER_TO_SPAWN.Length; i++)
		{
			// Reads the world rows for the current game and boss index i; a boss counts as
			// defeated when its kill count equals exactly NUMBER_TO_SPAWN[i].
			foreach (DataStoreDB.DataFields.GameWorldData terr in
				Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameWorldData, null, Globals.DataStoreGeneral.CurrGameID, i))
			{
				if (terr.TerratorsKilled.Value == Consts.TERRATOR.NUMBER_TO_SPAWN[i])
				{
					// Boss indexes 0 to 3 map to their defeat achievements, and other indexes
					// unlock none.
					switch (i)
					{
						case 0:
							Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.DEFEAT_SOMETHING_AURA);
							break;
						case 1:
							Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.DEFEAT_SOMETHING_TARTARUS);
							break;
						case 2:
							Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.DEFEAT_SOMETHING_METIS);
							break;
						case 3:
							Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.DEFEAT_SOMETHING_LELANTOS);
							break;
					}
					// not killed during boss fight
					if (!terr.KilledDuringBossFight.Value)
					{
						// Unlocked when the boss count is reached and the KilledDuringBossFight
						// flag is false.
						Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.KILL_SOMETHING_NO_DIE);
					}
				}
			}
		}

		// The remaining checks are delegated to the ship, inventory and stats systems.
		Globals.ShipNetwork.AchievementsCompleteGameChk();
		Globals.ShipCustomize.AchievementsChkBuiltItems();

		Globals.DataStoreInventory.AchievementInvTotalsConsume(Consts.INVENT.ITEM_NAMES.CONSUMABLES.MINING_MADNESS);
		Globals.DataStoreInventory.AchievementInvTotalsConsume(Consts.INVENT.ITEM_NAMES.CONSUMABLES.HEALTH_10);
		Globals.DataStoreInventory.AchievementInvTotalsToShip();

		Globals.DataStoreStats.AchievementsUnlockedDoorsChk();
		Globals.DataStoreStats.AchievementsEaten10TimesChk();
		Globals.DataStoreStats.AchievementsEnemiesKilledChk();
		Globals.DataStoreStats.AchievementsPuzzelOrderChk();
	}

}
