using UnityEngine;

/// <summary>
/// Per-world counters of the loaded save, indexed by worldID 0..3. Each world's counters are one
/// GameMiscStatsData_w row each, in the order of Counters() followed by the play time.
/// </summary>
public class DataStoreStats : MonoBehaviour
{
	// Achievement thresholds, as Consts.ACHIEVEMENTS.ACHIEVE_DESC words them
	private const int EATEN_TIMES = 10;
	private static readonly int[] ENEMIES_KILLED = { 500, 1000, 1500, 2000 };

	public int[] NumBlocksCanMine = new int[Consts.NUM_OF_PLANETS];
	public int[] NumBlocksMined = new int[Consts.NUM_OF_PLANETS];
	public int[] NumBlocksSeen = new int[Consts.NUM_OF_PLANETS];
	public int[] NumButtons = new int[Consts.NUM_OF_PLANETS];
	public int[] NumDoorsUnlocked = new int[Consts.NUM_OF_PLANETS];
	public int[] NumEnemiesKilled = new int[Consts.NUM_OF_PLANETS];
	public int[] NumOxygenBoost = new int[Consts.NUM_OF_PLANETS];
	public int[] NumOxygenStations = new int[Consts.NUM_OF_PLANETS];
	public int[] NumOxygenStationsSeen = new int[Consts.NUM_OF_PLANETS];
	public int[] NumPickupHealth = new int[Consts.NUM_OF_PLANETS];
	public int[] NumPickupOxygen = new int[Consts.NUM_OF_PLANETS];
	public int[] NumPuzzles = new int[Consts.NUM_OF_PLANETS];
	public int[] NumPuzzlesCompleted = new int[Consts.NUM_OF_PLANETS];
	public int[] NumTeleporters = new int[Consts.NUM_OF_PLANETS];
	public int[] NumTeleportersSeen = new int[Consts.NUM_OF_PLANETS];
	public int[] NumTimesDied = new int[Consts.NUM_OF_PLANETS];
	public int[] NumTimesEaten = new int[Consts.NUM_OF_PLANETS];
	public int[] NumTimesResetPuzzle = new int[Consts.NUM_OF_PLANETS];
	public int[] NumTimesTeleportedUp = new int[Consts.NUM_OF_PLANETS];

	private float[] playTime = new float[Consts.NUM_OF_PLANETS];
	private bool loaded;

	private void Awake()
	{
		Globals.DataStoreStats = this;
	}

	// Play time runs for the world the player is on (CurrWorldID -1 is the ship)
	private void Update()
	{
		int worldID = Globals.DataStoreGeneral.CurrWorldID;
		if (loaded && worldID >= 0 && worldID < Consts.NUM_OF_PLANETS)
		{
			playTime[worldID] += Time.deltaTime;
		}
	}

	// The stored row order
	private int[][] Counters()
	{
		return new int[][] { NumBlocksCanMine, NumBlocksMined, NumBlocksSeen, NumButtons, NumDoorsUnlocked, NumEnemiesKilled, NumOxygenBoost,
			NumOxygenStations, NumOxygenStationsSeen, NumPickupHealth, NumPickupOxygen, NumPuzzles, NumPuzzlesCompleted, NumTeleporters,
			NumTeleportersSeen, NumTimesDied, NumTimesEaten, NumTimesResetPuzzle, NumTimesTeleportedUp };
	}

	/// <summary>
	/// Reads the current save's GameMiscStatsData_0..3; a world without the table starts at zero.
	/// </summary>
	public void Load()
	{
		int[][] counters = Counters();
		for (int w = 0; w < Consts.NUM_OF_PLANETS; w++)
		{
			foreach (int[] counter in counters)
			{
				counter[w] = 0;
			}
			playTime[w] = 0;

			int row = 0;
			foreach (DataStoreDB.DataFields.GameMiscStatsData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameMiscStatsData, null, Globals.DataStoreGeneral.CurrGameID, w))
			{
				if (row < counters.Length)
				{
					counters[row][w] = (int)rec.Counter;
				}
				else if (row == counters.Length)
				{
					playTime[w] = rec.Counter;
				}
				row++;
			}
		}
		loaded = true;
	}

	// Writes every world's counters and play time to the current save's GameMiscStatsData_w
	public void Save()
	{
		int[][] counters = Counters();
		for (int w = 0; w < Consts.NUM_OF_PLANETS; w++)
		{
			Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.GameMiscStatsData, Globals.DataStoreGeneral.CurrGameID, w);
			foreach (int[] counter in counters)
			{
				Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.GameMiscStatsData, new DataStoreDB.DataFields.GameMiscStatsData { Counter = counter[w] });
			}
			Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.GameMiscStatsData, new DataStoreDB.DataFields.GameMiscStatsData { Counter = playTime[w] });
			Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.GameMiscStatsData);
		}
	}

	// Seconds played on this world
	public float GetPlayTime(int worldID)
	{
		return playTime[worldID];
	}

	// The key binding (Consts.KEY_BINDINGS index) that toggles the stat window, for messages that name its key
	public int GetStatKey()
	{
		return Consts.KEY_BINDINGS.KEY_STAT_WINDOW;
	}

	// "Block miner": every minable block of all worlds mined; "Part time block miner": of one world
	public void AchievementsBlocksMinedChk()
	{
		if (Sum(NumBlocksCanMine) > 0 && Sum(NumBlocksMined) >= Sum(NumBlocksCanMine))
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.MINE_ALL_BLOCKS);
		}
		for (int w = 0; w < Consts.NUM_OF_PLANETS; w++)
		{
			if (NumBlocksCanMine[w] > 0 && NumBlocksMined[w] >= NumBlocksCanMine[w])
			{
				Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.MINE_ALL_ONE_WORLD);
			}
		}
	}

	// "Aliens are yummy": eaten 10 times
	public void AchievementsEaten10TimesChk()
	{
		if (Sum(NumTimesEaten) >= EATEN_TIMES)
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.EATEN_10);
		}
	}

	public void AchievementsEnemiesKilledChk()
	{
		int[] achievements = { Consts.ACHIEVEMENTS.TYPE.KILL_ENEMIES_500, Consts.ACHIEVEMENTS.TYPE.KILL_ENEMIES_1000, Consts.ACHIEVEMENTS.TYPE.KILL_ENEMIES_5000, Consts.ACHIEVEMENTS.TYPE.KILL_ENEMIES_10000 };
		for (int i = 0; i < achievements.Length; i++)
		{
			if (Sum(NumEnemiesKilled) >= ENEMIES_KILLED[i])
			{
				Globals.Achievements.AchievementUnlock(achievements[i]);
			}
		}
	}

	// "Numerical puzzles": every puzzle completed, all in order (GameData.PuzzlesSolvedInOrder)
	public void AchievementsPuzzelOrderChk()
	{
		bool inOrder = false;
		foreach (DataStoreDB.DataFields.GameData rec in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameData, null, Globals.DataStoreGeneral.CurrGameID))
		{
			inOrder = rec.PuzzlesSolvedInOrder == true;
		}
		if (inOrder && Sum(NumPuzzles) > 0 && Sum(NumPuzzlesCompleted) >= Sum(NumPuzzles))
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.PUZZLES_NUMERICAL);
		}
	}

	// "Button lover": every door button pushed
	public void AchievementsUnlockedDoorsChk()
	{
		if (Sum(NumButtons) > 0 && Sum(NumDoorsUnlocked) >= Sum(NumButtons))
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.PUSH_ALL_BUTTONS);
		}
	}

	private static int Sum(int[] perWorld)
	{
		return perWorld[0] + perWorld[1] + perWorld[2] + perWorld[3];
	}
}
