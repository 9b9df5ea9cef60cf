/*
 * Builds the file paths for save-game and shared level tables, and scans the byte-coded grid files
 * that live at those paths. Each scan opens its file exclusively and retries for as long as the
 * open fails with a sharing violation. It then reads the file in chunks into the class-wide buffer
 * and builds one record per end-of-record marker. ReadGridPuzzleResetData feeds each record into
 * Globals.Blocks. UpgradeFindSeenTeleporters writes teleporter rows through TableWriteData.
 * ReadGridDataWorldMap makes two passes: grid data first, then puzzle reset data, which it matches
 * against puzzle positions found in the first pass to fill in the minimap.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static Consts;
using System.IO;
using System.Runtime.InteropServices;
using static DataStoreDB.DataFields;

public partial class DataStoreDB : MonoBehaviour
{
    //GetField
    public object GetField(DB_INFO.Tables table, int recNum)
    {
        // Only the fixture table is served here; recNum indexes fixtureData directly, and every
        // other table gives null.
        if (table == DB_INFO.Tables.FixtureData)
        {
            return fixtureData[recNum];
        }

        return null;
    }


    //File/Store Stuff
    private string GetGameFolder(int gameID)
    {
        // The D5 format pads the ID to five digits, so gameID 12 gives a folder named
        // "GameSave_00012" under GameFullPath + GameSaveRelPath.
        return GameFullPath + GameSaveRelPath + string.Format("GameSave_{0:D5}", gameID);
    }

    private string GetFilePath(DB_INFO.Tables table, int gameID, int worldID)
    {
        // A table with no case below leaves this empty string as the result.
        string path = "";
        switch (table)
        {
            //Globals.GameSave Levels
            case DB_INFO.Tables.GameGridData:
                // A gameID of -1 selects the shared game-data folder instead of a save folder;
                // only GameGridData and GamePhysObjData offer this choice.
                if (gameID == -1)
                {
                    path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "GameGridData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                }
                else
                {
                    // With gameID 12 and worldID 3 the name is "GameGridData_3" followed by the
                    // level identifier and ".dat", placed inside GameSave_00012 with the OS path
                    // separator in between.
                    path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameGridData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                }
                break;
            case DB_INFO.Tables.GameGridPuzzleResetData:
                // Puzzle reset data always comes from the shared data folder; gameID is ignored.
                // This is why the world map can read it for any save.
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "GameGridPuzzleResetData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.GameDoorData:
                // Per-save level tables are joined to the save folder with Utils.GetPathSepOS().
                // Shared ones are appended straight after GameDataRelPath, with no separator added
                // here.
                path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameDoorData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.GameWorldData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameWorldData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.GameOxygenData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameOxygenData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.GameTeleporterData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameTeleporterData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.GamePuzzleChestData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GamePuzzleChestData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.GamePacketItemData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GamePacketItemData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.GamePhysObjPackItemData:
                // The file name says "PacketItem" while the enum member says "PackItem", so
                // renaming either one does not rename the file on disk.
                path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GamePhysObjPacketItemData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.GameItemStatsData:
                // The stats tables carry the world ID but no level identifier, so worldID 3 gives
                // "GameItemStatsData_3.dat".
                path = string.Format("{0}{1}{2}_{3}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameItemStatsData", worldID);
                break;
            case DB_INFO.Tables.GameMiscStatsData:
                path = string.Format("{0}{1}{2}_{3}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameMiscStatsData", worldID);
                break;
            case DB_INFO.Tables.GamePirateMessageData:
                // These per-save tables hold a single file per save, with no world ID in the name.
                path = string.Format("{0}{1}{2}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GamePirateMessageData");
                break;
            case DB_INFO.Tables.GamePirateListData:
                path = string.Format("{0}{1}{2}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GamePirateListData");
                break;
            case DB_INFO.Tables.GameInventoryData:
                path = string.Format("{0}{1}{2}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameInventoryData");
                break;
            case DB_INFO.Tables.GameData:
                path = string.Format("{0}{1}{2}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameData");
                break;

            //Shared Data
            case DB_INFO.Tables.SettingsData:
                // Settings and achievements sit in the shared data folder, with neither game nor
                // world in their names.
                path = string.Format("{0}{1}{2}.dat", this.GameFullPath, GameDataRelPath, "SettingsData");
                break;
            case DB_INFO.Tables.SettingsKeyBindData:
                path = string.Format("{0}{1}{2}.dat", this.GameFullPath, GameDataRelPath, "SettingsKeyBindData");
                break;
            case DB_INFO.Tables.AchievementData:
                path = string.Format("{0}{1}{2}.dat", this.GameFullPath, GameDataRelPath, "AchievementData");
                break;

            //Shared Levels
            case DB_INFO.Tables.GamePhysObjData:
                // The same -1 rule as GameGridData applies: shared level file versus the copy
                // inside a save folder.
                if (gameID == -1)
                {
                    path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "GamePhysObjData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                }
                else
                {
                    path = string.Format("{0}{1}{2}_{3}{4}.dat", GetGameFolder(gameID), Utils.GetPathSepOS(), "GamePhysObjData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                }
                break;
            case DB_INFO.Tables.FixtureData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "FixtureData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.SpriteData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "SpriteData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.LiquidData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "LiquidData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.ItemData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "ItemData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.ChestData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "ChestData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.LevelData:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "LevelData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.ItemWorldCounts:
                // The file name adds "Data" to the enum member's name.
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "ItemWorldCountsData", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
            case DB_INFO.Tables.EnemySpawnTemplates:
                path = string.Format("{0}{1}{2}_{3}{4}.dat", this.GameFullPath, GameDataRelPath, "EnemySpawnTemplates", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
                break;
        }

        return path;
    }

    /// <summary>
    /// Restores the original block layout of the current world from its puzzle reset file, passing
    /// each decoded record to Globals.Blocks.SetOrig.
    /// </summary>
    public void ReadGridPuzzleResetData()
    {
        FileStream fs = null;

        while (true)
        {
            try
            {
                // FileShare.None makes the open fail while any other handle holds the file. A
                // sharing violation is retried at once with no wait, so this loop spins until the
                // file frees up.
                fs = new FileStream(GetFilePath(DB_INFO.Tables.GameGridPuzzleResetData, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID), FileMode.Open, FileAccess.Read, FileShare.None);
                break;
            }
            catch (Exception e)
            {
                const int ERROR_SHARING_VIOLATION = 32;
                // The low 16 bits of HResult carry the Win32 error code; 32 is the
                // sharing-violation code.
                int code = e.HResult & 0xFFFF;
                if (code != ERROR_SHARING_VIOLATION)
                {
                    // Any other failure is recorded both as the exception build tag and in the
                    // log, with game, world, path and free drive space.
                    Utils.SetBuildTagForExceptionLogging("ReadGridPuzzleResetData: " + e.HResult + "|" + e.Message + "|" + Globals.DataStoreGeneral.CurrGameID + "|" + Globals.DataStoreGeneral.CurrWorldID + "|" + GetFilePath(DB_INFO.Tables.GameGridPuzzleResetData, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID) + "|" + GetDriveSpace());
                    Utils.Log.Write("ReadGridPuzzleResetData: " + Globals.DataStoreGeneral.CurrGameID + "|" + Globals.DataStoreGeneral.CurrWorldID + "|" + GetFilePath(DB_INFO.Tables.GameGridPuzzleResetData, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID) + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);

                    // With no open stream there is nothing to read, so no block is reset.
                    return;
                }
            }
        }

        using (fs)
        {
            // The stream was just opened, so this seek leaves the read position at the start of
            // the file.
            fs.Seek(0, SeekOrigin.Begin);
            // Read returns 0 only at end of file, which ends the outer loop; a short read still
            // processes just the count bytes it got.
            int count = fs.Read(buffer, 0, BUFFER_SIZE);

            GameGridPuzzleResetData ggd = new GameGridPuzzleResetData();

            int fieldIdx = 0;
            // Set when the NULL_VALUE marker is seen; the next byte is then a count of field slots
            // to skip rather than a field value.
            bool read255 = false;

            // Starts at -1 so the first record always opens a new area group.
            int setAreaGroup = -1;
            while (count != 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // A record ends at a 254 byte, so field bytes never hold 254 or 255. The
                    // record and its field index carry over from one chunk read to the next.
                    if (buffer[i] == DB_INFO.EOR_VALUE)
                    {
                        // A new area group starts whenever the group ID changes from the previous
                        // record. Records of groups 2, 2, 5 call SetNewAreaGroup twice, and a
                        // later return to group 2 would open a third group.
                        if (ggd.PuzzleGroupID != setAreaGroup)
                        {
                            Globals.Blocks.SetNewAreaGroup();
                            setAreaGroup = ggd.PuzzleGroupID;
                        }

                        // The sprite IDs are passed in a fixed order: face, top, bottom, left and
                        // right edges, the eight corners, two diagonals, crack, then item. SetOrig
                        // receives them by position, so this order must not change.
                        Globals.Blocks.SetOrig(ggd.BlockPosX, ggd.BlockPosY, ggd.BlockID, ggd.PhysBlockType, ggd.PhysBlockID, ggd.PuzzleGroupID,
                            new[] { ggd.SpriteFaceID, ggd.SpriteEdgeTopID,
                            ggd.SpriteEdgeBtmID, ggd.SpriteEdgeSideLID, ggd.SpriteEdgeSideRID, ggd.SpriteEdgeCrnTopOutLID,
                            ggd.SpriteEdgeCrnTopOutRID, ggd.SpriteEdgeCrnTopInLID, ggd.SpriteEdgeCrnTopInRID, ggd.SpriteEdgeCrnBtmOutLID,
                            ggd.SpriteEdgeCrnBtmOutRID, ggd.SpriteEdgeCrnBtmInLID, ggd.SpriteEdgeCrnBtmInRID, ggd.SpriteEdgeCrnDiagLID, ggd.SpriteEdgeCrnDiagRID,
                            ggd.SpriteCrackID, ggd.SpriteItemID });
                        // A fresh record for each block keeps values from the previous block from
                        // leaking into fields this block skips.
                        ggd = new GameGridPuzzleResetData();
                        fieldIdx = 0;
                    }
                    else if (buffer[i] == DB_INFO.NULL_VALUE)
                    {
                        read255 = true;
                    }
                    else if (read255)
                    {
                        // After a NULL_VALUE marker, a byte of 5 moves fieldIdx from, say, 3 to 8,
                        // so the next value byte lands in slot 8 and slots 3 to 7 keep their
                        // defaults.
                        fieldIdx += buffer[i];
                        read255 = false;
                    }
                    else
                    {
                        // Each value byte fills exactly one slot. A slot with no case is ignored,
                        // but fieldIdx still advances past it.
                        switch (fieldIdx)
                        {
                            //GameGridPuzzleResetData
                            case (int)GameGridPuzzleResetData.Fields.BlockPosX: ggd.BlockPosX = buffer[i]; break;      //BlockPosX
                            case (int)GameGridPuzzleResetData.Fields.BlockPosY: ggd.BlockPosY = buffer[i]; break;      //BlockPosY
                            case (int)GameGridPuzzleResetData.Fields.BlockID: ggd.BlockID = buffer[i]; break;      //BlockID
                            case (int)GameGridPuzzleResetData.Fields.SpriteFaceID: ggd.SpriteFaceID = buffer[i]; break;      //SpriteFaceID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeTopID: ggd.SpriteEdgeTopID = buffer[i]; break;      //SpriteEdgeTopID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeBtmID: ggd.SpriteEdgeBtmID = buffer[i]; break;      //SpriteEdgeBtmID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeSideLID: ggd.SpriteEdgeSideLID = buffer[i]; break;      //SpriteEdgeSideLID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeSideRID: ggd.SpriteEdgeSideRID = buffer[i]; break;      //SpriteEdgeSideRID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnTopOutLID: ggd.SpriteEdgeCrnTopOutLID = buffer[i]; break;      //SpriteEdgeCrnTopOutLID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnTopOutRID: ggd.SpriteEdgeCrnTopOutRID = buffer[i]; break;      //SpriteEdgeCrnTopOutRID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnTopInLID: ggd.SpriteEdgeCrnTopInLID = buffer[i]; break;      //SpriteEdgeCrnTopInLID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnTopInRID: ggd.SpriteEdgeCrnTopInRID = buffer[i]; break;      //SpriteEdgeCrnTopInRID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnBtmOutLID: ggd.SpriteEdgeCrnBtmOutLID = buffer[i]; break;      //SpriteEdgeCrnBtmOutLID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnBtmOutRID: ggd.SpriteEdgeCrnBtmOutRID = buffer[i]; break;      //SpriteEdgeCrnBtmOutRID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnBtmInLID: ggd.SpriteEdgeCrnBtmInLID = buffer[i]; break;      //SpriteEdgeCrnBtmInLID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnBtmInRID: ggd.SpriteEdgeCrnBtmInRID = buffer[i]; break;      //SpriteEdgeCrnBtmInRID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnDiagLID: ggd.SpriteEdgeCrnDiagLID = buffer[i]; break;      //SpriteEdgeCrnDiagLID
                            case (int)GameGridPuzzleResetData.Fields.SpriteEdgeCrnDiagRID: ggd.SpriteEdgeCrnDiagRID = buffer[i]; break;      //SpriteEdgeCrnDiagRID
                            case (int)GameGridPuzzleResetData.Fields.SpriteCrackID: ggd.SpriteCrackID = buffer[i]; break;      //SpriteCrackID
                            case (int)GameGridPuzzleResetData.Fields.SpriteItemID: ggd.SpriteItemID = buffer[i]; break;      //SpriteItemID
                            case (int)GameGridPuzzleResetData.Fields.PhysBlockType: ggd.PhysBlockType = buffer[i]; break;      //PhysBlockType
                            case (int)GameGridPuzzleResetData.Fields.PhysBlockID: ggd.PhysBlockID = buffer[i]; break;      //PhysBlockID
                            case (int)GameGridPuzzleResetData.Fields.PuzzleGroupID: ggd.PuzzleGroupID = buffer[i]; break;      //PuzzleGroupID
                        }
                        fieldIdx++;
                    }
                }
                // The next chunk overwrites the shared buffer. The record, fieldIdx and read255
                // live outside the loop, so a record or skip pair that spans two chunks is still
                // decoded whole.
                count = fs.Read(buffer, 0, BUFFER_SIZE);
            }
        }
        if (fs != null) { fs.Close(); }
    }

    /// <summary>
    /// Scans a world's grid file and writes a Seen teleporter record for each reachable cell whose
    /// fixture type is 1.
    /// </summary>
    public void UpgradeFindSeenTeleporters(int gameID, int worldID)
    {
        FileStream fs = null;

        while (true)
        {
            try
            {
                // gameID is passed straight to GetFilePath, so -1 reads the shared grid file
                // instead of a save's copy.
                fs = new FileStream(GetFilePath(DB_INFO.Tables.GameGridData, gameID, worldID), FileMode.Open, FileAccess.Read, FileShare.None);
                break;
            }
            catch (Exception e)
            {
                const int ERROR_SHARING_VIOLATION = 32;
                int code = e.HResult & 0xFFFF;
                if (code != ERROR_SHARING_VIOLATION)
                {
                    Utils.SetBuildTagForExceptionLogging("UpgradeFindSeenTeleporters: " + e.HResult + "|" + e.Message + "|" + gameID + "|" + worldID + "|" + GetFilePath(DB_INFO.Tables.GameGridData, gameID, worldID) + "|" + GetDriveSpace());
                    Utils.Log.Write("UpgradeFindSeenTeleporters: " + gameID + "|" + worldID + "|" + GetFilePath(DB_INFO.Tables.GameGridData, gameID, worldID) + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);
                    return;
                }
            }
        }

        using (fs)
        {
            fs.Seek(0, SeekOrigin.Begin);
            int count = fs.Read(buffer, 0, BUFFER_SIZE);

            int fieldIdx = 0;
            bool read255 = false;

            // Each value starts as NULL_VALUE and is reset to it at every record end, so a field
            // missing from a record reads as NULL_VALUE.
            int tmpItemPosX = DB_INFO.NULL_VALUE;
            int tmpItemPosY = DB_INFO.NULL_VALUE;
            int fixtureType = DB_INFO.NULL_VALUE;
            int fixtureID = DB_INFO.NULL_VALUE;
            bool tmpBitReachable = false;
            while (count != 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (buffer[i] == DB_INFO.EOR_VALUE)
                    {
                        // Cells without a reachable flag of 1 are passed over even when they hold
                        // a teleporter.
                        if (tmpBitReachable)
                        {
                            if (fixtureType == 1) //FindTeleporter
                            {
                                // TeleporterID is the cell's fixture ID, so one record is written
                                // per teleporter cell found.
                                TableWriteData(DB_INFO.Tables.GameTeleporterData, new GameTeleporterData()
                                {
                                    TeleporterID = fixtureID,
                                    TeleporterPosX = tmpItemPosX,
                                    TeleporterPosY = tmpItemPosY,
                                    TeleporterStatus = (int)TeleporterStatus.Seen
                                });
                            }
                        }

                        // State is cleared at every record end, written or not, so the next cell
                        // starts from nothing.
                        tmpItemPosX = DB_INFO.NULL_VALUE;
                        tmpItemPosY = DB_INFO.NULL_VALUE;
                        fixtureType = DB_INFO.NULL_VALUE;
                        fixtureID = DB_INFO.NULL_VALUE;
                        tmpBitReachable = false;
                        fieldIdx = 0;
                    }
                    else if (buffer[i] == DB_INFO.NULL_VALUE)
                    {
                        read255 = true;
                    }
                    else if (read255)
                    {
                        // Same skip rule as the other scans: fields 0 and 1, then NULL_VALUE and
                        // 21, put the next byte in slot 23, the fixture type.
                        fieldIdx += buffer[i];
                        read255 = false;
                    }
                    else
                    {
                        // Grid field slots: 0 and 1 are position, 23 fixture type, 24 fixture
                        // ID, 39 the reachable flag; other slots are ignored.
                        switch (fieldIdx)
                        {
                            //GameGridData
                            case 0: tmpItemPosX = buffer[i]; break;
                            case 1: tmpItemPosY = buffer[i]; break;
                            case 23: fixtureType = buffer[i]; break;
                            case 24: fixtureID = buffer[i]; break;
                            // Only a value of exactly 1 counts as reachable; any other byte leaves
                            // the flag false.
                            case 39: tmpBitReachable = (buffer[i] == 1); break;

                        }
                        fieldIdx++;
                    }
                }
                count = fs.Read(buffer, 0, BUFFER_SIZE);
            }
        }
        if (fs != null) { fs.Close(); }
        
    }

    /// <summary>
    /// Rebuilds the world map and minimap for one world of the current game. It returns planet
    /// positions indexed by planet fixture ID.
    /// </summary>
    public Vector2[] ReadGridDataWorldMap(int worldID)
    {
        // Ten slots indexed by fixture ID. A planet ID of 10 or more would fall outside the array,
        // and slots with no planet stay at Vector2.zero.
        Vector2[] planetPositions = new Vector2[10]; 

        // Holds the grid positions of reachable puzzle fixtures from the first pass. The second
        // pass looks positions up here to decide which puzzle numbers to show.
        HashSet<Vector2> tmpPuzzlesFoundVec = new HashSet<Vector2>();

        // All puzzle numbers are hidden first; only those matched in the second pass are turned
        // back on.
        for (int i = 0; i < Globals.GUI_Hud.MiniMap.PuzzleNumbersGroup.transform.childCount; i++)
        {
            Globals.GUI_Hud.MiniMap.PuzzleNumbersGroup.transform.GetChild(i).gameObject.SetActive(false);
        }

        // Portal icons are set for this world before the portal numbers are hidden and then
        // selectively shown from the grid data.
        Globals.GUI_Hud.MiniMap.SetPortalIcons(worldID, true);

        for (int i = 0; i < Globals.GUI_Hud.MiniMap.PortalNumbersGroup.transform.childCount; i++)
        {
            Globals.GUI_Hud.MiniMap.PortalNumbersGroup.transform.GetChild(i).gameObject.SetActive(false);
        }

        FileStream fs = null;

        while (true)
        {
            try
            {
                // Reads the current game's grid file for the requested world, which need not be
                // the current world.
                fs = new FileStream(GetFilePath(DB_INFO.Tables.GameGridData, Globals.DataStoreGeneral.CurrGameID, worldID), FileMode.Open, FileAccess.Read, FileShare.None);
                break;
            }
            catch (Exception e)
            {
                const int ERROR_SHARING_VIOLATION = 32;
                int code = e.HResult & 0xFFFF;
                if (code != ERROR_SHARING_VIOLATION)
                {
                    Utils.SetBuildTagForExceptionLogging("ReadGridDataWorldMap1: " + e.HResult + "|" + e.Message + "|" + Globals.DataStoreGeneral.CurrGameID + worldID + "|" + GetFilePath(DB_INFO.Tables.GameGridData, Globals.DataStoreGeneral.CurrGameID, worldID) + "|" + GetDriveSpace());
                    Utils.Log.Write("ReadGridDataWorldMap1: " + Globals.DataStoreGeneral.CurrGameID + worldID+ "|" + GetFilePath(DB_INFO.Tables.GameGridData, Globals.DataStoreGeneral.CurrGameID, worldID) + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);

                    // On this failure every puzzle and portal number stays hidden, and the
                    // returned array is all Vector2.zero.
                    return planetPositions;
                }
            }
        }

        using (fs)
        {
            fs.Seek(0, SeekOrigin.Begin);
            int count = fs.Read(buffer, 0, BUFFER_SIZE);

            int fieldIdx = 0;
            bool read255 = false;

            int tmpItemPosX = DB_INFO.NULL_VALUE;
            int tmpItemPosY = DB_INFO.NULL_VALUE;
            int itemType = DB_INFO.NULL_VALUE;
            int itemID = DB_INFO.NULL_VALUE;
            int fixtureType = DB_INFO.NULL_VALUE;
            int fixtureID = DB_INFO.NULL_VALUE;
            bool tmpBitReachable = false;
            while (count != 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (buffer[i] == DB_INFO.EOR_VALUE)
                    {
                        if (tmpBitReachable)
                        {
                            // A puzzle counts only if its fixture ID is below the world's puzzle
                            // count, so IDs past that count are left off the map.
                            if ((fixtureType == 3) && (fixtureID < Globals.GUIController.NumPuzzlesInWorld())) //Puzzle
                            {
                                tmpPuzzlesFoundVec.Add(new Vector2(tmpItemPosX, tmpItemPosY));
                            }
                            // Fixture type 20 marks a portal; its number is shown at the cell's
                            // map position.
                            if (fixtureType == 20) //Portal
                            {
                                // The portal's fixture ID picks the minimap child, so it must be
                                // below the child count of PortalNumbersGroup.
                                Globals.GUI_Hud.MiniMap.PortalNumbersGroup.transform.GetChild(fixtureID).localScale = new Vector3(1f, 1f, 1f);
                                Globals.GUI_Hud.MiniMap.PortalNumbersGroup.transform.GetChild(fixtureID).GetComponent<RectTransform>().anchoredPosition = Globals.GUIController._WorldMap.CalcMapPos(tmpItemPosX, tmpItemPosY);
                                Globals.GUI_Hud.MiniMap.PortalNumbersGroup.transform.GetChild(fixtureID).gameObject.SetActive(true);
                            }
                            if (fixtureType == 5) //Planet
                            {
                                // The planet's fixture ID is used directly as the array index.
                                planetPositions[fixtureID] = new Vector2(tmpItemPosX, tmpItemPosY);
                            }
                            
                            // Both item fields must be present for a packet item to be placed on
                            // the map.
                            if ((itemType != DB_INFO.NULL_VALUE) && (itemID != DB_INFO.NULL_VALUE))
                            { //Planet packet item
                                int itemidmap = itemType;
                                int itemindexmap = itemID;
                                // A fossil is shown as a fossil dig site, and its index becomes
                                // the FossilAnimal of the inventory item looked up by the cell's
                                // item ID.
                                if (itemType == Consts.INVENT.ITEM_TYPES.FOSSIL) //Fossil dig site
                                {
                                    itemidmap = (int)WorldMap.PlanetType.FossilDigSite;
                                    itemindexmap = Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.FOSSIL, itemID).FossilAnimal;
                                }
                                Globals.GUIController._WorldMap.AddPlanetItems(itemidmap, itemindexmap, tmpItemPosX, tmpItemPosY);
                            }
                        }

                        // Every per-record value is reset at the record end, so a cell without
                        // items cannot reuse the last cell's item type.
                        tmpItemPosX = DB_INFO.NULL_VALUE;
                        tmpItemPosY = DB_INFO.NULL_VALUE;
                        itemType = DB_INFO.NULL_VALUE;
                        itemID = DB_INFO.NULL_VALUE;
                        fixtureType = DB_INFO.NULL_VALUE;
                        fixtureID = DB_INFO.NULL_VALUE;
                        tmpBitReachable = false;
                        fieldIdx = 0;
                    }
                    else if (buffer[i] == DB_INFO.NULL_VALUE)
                    {
                        read255 = true;
                    }
                    else if (read255)
                    {
                        fieldIdx += buffer[i];
                        read255 = false;
                    }
                    else
                    {
                        switch (fieldIdx)
                        {
                            //GameGridData
                            case 0: tmpItemPosX = buffer[i]; break;
                            case 1: tmpItemPosY = buffer[i]; break;
                            case 21: itemType = buffer[i]; break;
                            case 22: itemID = buffer[i]; break;
                            case 23: fixtureType = buffer[i]; break;
                            case 24: fixtureID = buffer[i]; break;
                            case 39: tmpBitReachable = (buffer[i] == 1); break;

                        }
                        fieldIdx++;
                    }
                }
                count = fs.Read(buffer, 0, BUFFER_SIZE);
            }
        }
        if (fs != null) { fs.Close(); }

        // The second pass must follow the first, because it reads the set of puzzle positions the
        // first pass filled.
        fs = null;

        while (true)
        {
            try
            {

                // This is the shared puzzle reset file for the world, the same file
                // ReadGridPuzzleResetData reads, decoded here for position and group only.
                fs = new FileStream(GetFilePath(DB_INFO.Tables.GameGridPuzzleResetData, Globals.DataStoreGeneral.CurrGameID, worldID), FileMode.Open, FileAccess.Read, FileShare.None);
                break;
            }
            catch (Exception e)
            {
                const int ERROR_SHARING_VIOLATION = 32;
                int code = e.HResult & 0xFFFF;
                if (code != ERROR_SHARING_VIOLATION)
                {
                    Utils.SetBuildTagForExceptionLogging("ReadGridDataWorldMap2: " + e.HResult + "|" + e.Message + "|" + Globals.DataStoreGeneral.CurrGameID + "|" + worldID + "|" + GetFilePath(DB_INFO.Tables.GameGridPuzzleResetData, Globals.DataStoreGeneral.CurrGameID, worldID) + "|" + GetDriveSpace());
                    Utils.Log.Write("ReadGridDataWorldMap2: " + Globals.DataStoreGeneral.CurrGameID + "|" + worldID + "|" + GetFilePath(DB_INFO.Tables.GameGridPuzzleResetData, Globals.DataStoreGeneral.CurrGameID, worldID) + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);

                    // On this failure planet positions, portals and planet items from the first
                    // pass are kept, but no puzzle number is shown.
                    return planetPositions;
                }
            }
        }

        using (fs)
        {
            fs.Seek(0, SeekOrigin.Begin);
            int count = fs.Read(buffer, 0, BUFFER_SIZE);

            int fieldIdx = 0;
            bool read255 = false;

            int tmpBlockPosX = DB_INFO.NULL_VALUE;
            int tmpBlockPosY = DB_INFO.NULL_VALUE;
            int tmpPuzzleGroupID = DB_INFO.NULL_VALUE;
            while (count != 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (buffer[i] == DB_INFO.EOR_VALUE)
                    {
                        // Positions are byte values stored as floats, so exact Vector2 equality
                        // against the first pass's positions is reliable.
                        if (tmpPuzzlesFoundVec.Contains(new Vector2(tmpBlockPosX, tmpBlockPosY)))
                        {
                            Globals.GUI_Hud.MiniMap.PuzzleNumbersGroup.transform.GetChild(tmpPuzzleGroupID).localScale = new Vector3(1f, 1f, 1f);
                            // The puzzle number sits 6.25 units left of and below the cell's map
                            // position, so a map position of (100, 40) places it at (93.75,
                            // 33.75).
                            Globals.GUI_Hud.MiniMap.PuzzleNumbersGroup.transform.GetChild(tmpPuzzleGroupID).GetComponent<RectTransform>().anchoredPosition = Globals.GUIController._WorldMap.CalcMapPos(tmpBlockPosX, tmpBlockPosY) - new Vector2(6.25f,6.25f);
                            Globals.GUI_Hud.MiniMap.PuzzleNumbersGroup.transform.GetChild(tmpPuzzleGroupID).gameObject.SetActive(true);
                        }

                        // Position and group are cleared at each record end, so a record without a
                        // position never matches a stored puzzle.
                        tmpBlockPosX = DB_INFO.NULL_VALUE;
                        tmpBlockPosY = DB_INFO.NULL_VALUE;
                        tmpPuzzleGroupID = DB_INFO.NULL_VALUE;
                        fieldIdx = 0;
                    }
                    else if (buffer[i] == DB_INFO.NULL_VALUE)
                    {
                        read255 = true;
                    }
                    else if (read255)
                    {
                        fieldIdx += buffer[i];
                        read255 = false;
                    }
                    else
                    {
                        switch (fieldIdx)
                        {
                            //GameGridPuzzleResetData
                            case 0: tmpBlockPosX = buffer[i]; break;
                            case 1: tmpBlockPosY = buffer[i]; break;
                            // Slot 22 is read as the puzzle group ID. The literal must stay in
                            // step with GameGridPuzzleResetData.Fields.PuzzleGroupID, since the
                            // minimap child is picked by this value.
                            case 22: tmpPuzzleGroupID = buffer[i]; break;

                        }
                        fieldIdx++;
                    }
                }
                count = fs.Read(buffer, 0, BUFFER_SIZE);
            }
        }
        if (fs != null) { fs.Close(); }

        // Reached only when both files were read. Planets absent from the grid still have
        // Vector2.zero here.
        return planetPositions;
    }
}
