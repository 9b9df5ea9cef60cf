/*
 * A Unity component that keeps a game's save data as one file per table on disk, and on wake
 * registers itself in Globals so other code can reach it. Awake sets the paths and fills the
 * stream list before anything else runs. A new world is built by copying the grid and physics
 * template files, stored under game ID -1, into the game's folder. It then writes a world record
 * whose spawn point comes from the level data. Every file open retries while another handle holds
 * the file, and on any other error it logs and gives up.
 */
using static Consts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public partial class DataStoreDB : MonoBehaviour
{
    const int BUFFER_SIZE = 1048576;
    public String GameFullPath;
    public String GameDataRelPath;
    public String GameSaveRelPath;
    public bool DEVCONSOLE_DEBUG_ENEMY_AREAS;
    public bool DEVCONSOLE_DEBUG_ENEMY_JAILS;
    public string FilesReset;
    public bool DataGameStarted;
    private int byteIdx;
    private byte missing;

    private void Awake()
    {
        // Cleared on every wake, so a fresh component never starts out marked as a game in
        // progress.
        DataGameStarted = false;
        Globals.DataStoreDB = this;
        SetPaths();
        // Runs after SetPaths and before any table access, so code that indexes fileStreams by
        // table number finds a slot for each table.
        InitFileStreams();
    }

    public void InitFileStreams()
    {
        // Appends one null per table. A second call appends another full set rather than resetting
        // the list.
        for (int i = 0; i < (int)DB_INFO.Tables.NUM_TABLES; ++i)
            fileStreams.Add(null);
    }

    public void DeleteGame(int gameID)
    {
        try
        {
            // A recursive delete removes the whole save folder. Failures are only logged, with the
            // free drive space, so the caller gets no signal and the folder may remain.
            Directory.Delete(GetGameFolder(gameID), true);
        }
        catch (Exception ex)
        {
            Utils.SetBuildTagForExceptionLogging($"DeleteGame: {ex.HResult}|{ex.Message}|{gameID}|{GetGameFolder(gameID)}|{GetDriveSpace()}");
            Utils.Log.Write($"DeleteGame: {gameID}|{GetGameFolder(gameID)}|{GetDriveSpace()}|{ex.Message}|{ex.HResult}");
        }
    }

    public void DeleteFolder(string folder, bool recursive)
    {
        // Empty, root-like and nonexistent paths are skipped without any attempt. Other paths get
        // the same log-and-continue handling as DeleteGame.
        if (folder != "" && folder != "/" && folder != "\\" && folder != "C:\\" && Directory.Exists(folder))
        {
            try
            {
                Directory.Delete(folder, recursive);
            }
            catch (Exception ex)
            {
                Utils.SetBuildTagForExceptionLogging($"DeleteFolder: {ex.HResult}|{ex.Message}|{folder}|{recursive}|{GetDriveSpace()}");
                Utils.Log.Write($"DeleteFolder: {folder}|{recursive}|{GetDriveSpace()}|{ex.Message}|{ex.HResult}");
            }
        }
    }

    public bool GameGridDataExists(int gameID, int worldID)
    {
        // Only the grid file is checked. A world whose other table files exist but whose grid file
        // is missing counts as absent.
        return File.Exists(GetFilePath(DB_INFO.Tables.GameGridData, gameID, worldID));
    }

    public void CreateNewWorld(int gameID, int worldID)
    {
        // The game folder must exist before the FileMode.Create opens below can make files in it.
        if (!Directory.Exists(GetGameFolder(gameID)))
            Directory.CreateDirectory(GetGameFolder(gameID));

        FileStream fsWorldSrc = null;
        while (true)
            try
            {
                fsWorldSrc = new FileStream(GetFilePath(DB_INFO.Tables.GameGridData, -1, worldID), FileMode.Open, FileAccess.Read, FileShare.None);
                break;
            }
            catch (Exception ex)
            {
                // Low 16 bits equal to 32 is the Windows sharing-violation code, meaning another
                // handle holds the file, so the open is retried until it frees up; any other error
                // is logged and no world is created, so the save still has no grid for it.
                if ((ex.HResult & 0xFFFF) == Consts.Misc.ERROR_SHARING_VIOLATION) continue;
                Utils.SetBuildTagForExceptionLogging($"CreateNewWorld1: {ex.HResult}|{ex.Message}|{gameID}|{worldID}|{GetFilePath(DB_INFO.Tables.GameGridData, -1, worldID)}|{GetDriveSpace()}");
                Utils.Log.Write($"CreateNewWorld1: {gameID}|{worldID}|{GetFilePath(DB_INFO.Tables.GameGridData, -1, worldID)}|{GetDriveSpace()}|{ex.Message}|{ex.HResult}");
                return;
            }

        // FileMode.Create truncates any earlier grid for this world, so calling this again resets
        // the world's terrain to the template.
        FileStream fsWorldDst = new FileStream(GetFilePath(DB_INFO.Tables.GameGridData, gameID, worldID), FileMode.Create, FileAccess.Write, FileShare.None);
        fsWorldSrc.CopyTo(fsWorldDst);
        fsWorldSrc.Close();
        fsWorldDst.Close();

        fsWorldSrc = null;
        while (true)
            try
            {
                fsWorldSrc = new FileStream(GetFilePath(DB_INFO.Tables.GamePhysObjData, -1, worldID), FileMode.Open, FileAccess.Read, FileShare.None);
                break;
            }
            catch (Exception ex)
            {
                if ((ex.HResult & 0xFFFF) == Consts.Misc.ERROR_SHARING_VIOLATION) continue;
                Utils.SetBuildTagForExceptionLogging($"CreateNewWorld2: {ex.HResult}|{ex.Message}|{gameID}|{worldID}|{GetFilePath(DB_INFO.Tables.GamePhysObjData, -1, worldID)}|{GetDriveSpace()}");
                Utils.Log.Write($"CreateNewWorld2: {gameID}|{worldID}|{GetFilePath(DB_INFO.Tables.GamePhysObjData, -1, worldID)}|{GetDriveSpace()}|{ex.Message}|{ex.HResult}");
                break;
            }

        // A template that could not be opened is logged above, and the world goes on without
        // physics objects.
        if (fsWorldSrc != null)
        {
            fsWorldDst = new FileStream(GetFilePath(DB_INFO.Tables.GamePhysObjData, gameID, worldID), FileMode.Create, FileAccess.Write, FileShare.None);
            fsWorldSrc.CopyTo(fsWorldDst);
            fsWorldSrc.Close();
            fsWorldDst.Close();
        }

        float spawnX = 0;
        float spawnY = 0;

        // Each level row overwrites the spawn values, so the last row wins. With no rows the spawn
        // stays at (0, 0).
        foreach (DataFields.LevelData level in ReadDataFile(DB_INFO.Tables.LevelData, null, gameID, worldID))
        {
            spawnX = level.StartPosX;
            spawnY = level.StartPosY;
        }

        // Starts the world with its flags false, its counters at zero and CurrentTeleport at -1,
        // for a world not yet visited.
        TableUpdateData(DB_INFO.Tables.GameWorldData, new DataFields.GameWorldData
        {
            SpawnPosX = spawnX,
            SpawnPosY = spawnY,
            Visited = false,
            SeenTerrator = false,
            MsgFirstLiquid = false,
            TerratorsKilled = 0,
            TerratorSpawns = 0,
            KilledDuringBossFight = false,
            CurrentTeleport = -1
        }, gameID, worldID);
    }

    public void LoadData(DB_INFO.Tables table)
    {
        // Only FixtureData is handled. Any other table leaves all state untouched.
        if (table == DB_INFO.Tables.FixtureData)
        {
            // Cleared before opening, so if the open fails the list stays empty rather than
            // keeping the previous world's fixtures.
            fixtureData.Clear();
            string line;

            FileStream fs = null;
            while (true)
                try
                {
                    fs = new FileStream(GetFilePath(table, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID), FileMode.Open, FileAccess.Read, FileShare.None);
                    break;
                }
                catch (Exception ex)
                {
                    if ((ex.HResult & 0xFFFF) == Consts.Misc.ERROR_SHARING_VIOLATION) continue;
                    Utils.SetBuildTagForExceptionLogging($"LoadData: {ex.HResult}|{ex.Message}|{table}|{Globals.DataStoreGeneral.CurrGameID}|{Globals.DataStoreGeneral.CurrWorldID}|{GetFilePath(table, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID)}|{GetDriveSpace()}");
                    Utils.Log.Write($"LoadData: {table}|{Globals.DataStoreGeneral.CurrGameID}|{Globals.DataStoreGeneral.CurrWorldID}|{GetFilePath(table, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID)}|{GetDriveSpace()}|{ex.Message}|{ex.HResult}");
                    return;
                }
            using (StreamReader r = new StreamReader(fs))
            {
                while ((line = r.ReadLine()) != null)
                {
                    // Each line needs at least four fields: light colour, particle start colour,
                    // particle end colour, then intensity. The intensity is parsed with the
                    // invariant culture, so "0.75" reads as 0.75 under any system locale.
                    string[] fields = line.Split('|');
                    fixtureData.Add(new FixtureData()
                    {
                        LightColor = Utils.HexToColor(fields[0]),
                        ParticleStartColor = Utils.HexToColor(fields[1]),
                        ParticleEndColor = Utils.HexToColor(fields[2]),
                        LightColorIntensity = float.Parse(fields[3], CultureInfo.InvariantCulture.NumberFormat)
                    });
                }
            }

            if (fs != null)
                fs.Close();
        }
    }

    /// <summary>
    /// An iterator whose body runs only when enumerated. It yields at most one string holding the
    /// table's whole text, or nothing if the file is missing or cannot be opened.
    /// </summary>
    public IEnumerable ReadDataFileRaw(DB_INFO.Tables table, object selectField, int gameID, int worldID)
    {
        string line;
        string lines = "";
        string tblPath = GetFilePath(table, gameID, worldID);
        if (!File.Exists(tblPath))
            yield break;
        FileStream myFS = null;

        while (true)
            try
            {
                // The file stays open with FileShare.None while the enumerator is suspended at the
                // yield. Other opens of the same file spin in their retry loops until the caller
                // finishes or disposes the enumeration.
                myFS = new FileStream(tblPath, FileMode.Open, FileAccess.Read, FileShare.None);
                break;
            }
            catch (Exception ex)
            {
                if ((ex.HResult & 0xFFFF) == Consts.Misc.ERROR_SHARING_VIOLATION) continue;
                Utils.SetBuildTagForExceptionLogging($"ReadDataFileRaw: {ex.HResult}|{ex.Message}|{gameID}|{worldID}|{table}|{tblPath}|{GetDriveSpace()}");
                Utils.Log.Write($"ReadDataFileRaw: {gameID}|{worldID}|{table}|{tblPath}|{GetDriveSpace()}|{ex.Message}|{ex.HResult}");
                yield break;
            }

        using (StreamReader r = new StreamReader(myFS))
        {
            while ((line = r.ReadLine()) != null)
                lines += line;
            yield return lines;
        }
        if (myFS != null)
            myFS.Close();
        yield break;
    }
}
