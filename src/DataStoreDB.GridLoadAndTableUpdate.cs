/*
 * Loads a world's grid file into the live block map, and rewrites the single-record table files.
 * ReadGridData is a coroutine. It streams the grid file in BUFFER_SIZE chunks through the
 * class-level buffer and decodes field values and skip runs into one reusable record. At each
 * record break it pushes that record into Globals.Blocks and the level's fixture list, then clears
 * it. Writing a table always follows the order TableWriteInit, TableWriteData, TableWriteClose,
 * and the three share the stream kept in fileStreams for that table. TableUpdateData uses that
 * order to merge a partial record into the stored one and write the result back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using UnityEngine;

/////////////////////////////////////////////////////////////////////////////////////////
//
// DATABASE STRUCTURE
//
// Each record is stored as a sequence of field values in field order.
// A byte-value of 255 followed by a count skips that many unpopulated fields.
// A record break marker of byte-value 254 is stored immediately after the last field.
// 
/////////////////////////////////////////////////////////////////////////////////////////

public partial class DataStoreDB : MonoBehaviour
{
    /// <summary>
    /// Runs as a Unity coroutine, so the caller must start it and let it run across frames. It
    /// gives up frames while waiting for the file and during long loads. Each finished record goes
    /// straight into Globals.Blocks and Globals.LevelController.TheFixtures, so the grid is only
    /// complete once the coroutine has run to its end.
    /// </summary>
    public IEnumerator ReadGridData()
    {
        FileStream fsFile = null;
        bool tryRead = true;
        // Opening the file is retried once per frame while another handle still holds it, which is
        // a sharing violation. Any other error is logged and ends the load with no blocks read.
        while (tryRead)
        {
            try
            {
                // FileShare.None keeps every other handle, including this program's own writers,
                // from opening the file while it is being read. The path is built from the current
                // game and world IDs.
                fsFile = new FileStream(GetFilePath(Consts.DB_INFO.Tables.GameGridData, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID), FileMode.Open, FileAccess.Read, FileShare.None);
                tryRead = false;
            }
            catch (Exception e)
            {
                // Only the low 16 bits of an HResult hold the Win32 error code, so the value is
                // masked before it is compared with the sharing-violation constant.
                if ((e.HResult & 0xFFFF) != Consts.Misc.ERROR_SHARING_VIOLATION)
                {
                    tryRead = false;
                    // The build tag and the log line both record the path and the free drive
                    // space, so a failed open can be traced later.
                    Utils.SetBuildTagForExceptionLogging("ReadGridData: " + e.HResult + "|" + e.Message + "|" + Globals.DataStoreGeneral.CurrGameID + "|" + Globals.DataStoreGeneral.CurrWorldID + "|" + GetFilePath(Consts.DB_INFO.Tables.GameGridData, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID) + "|" + GetDriveSpace());
                    Utils.Log.Write("ReadGridData: " + Globals.DataStoreGeneral.CurrGameID + "|" + Globals.DataStoreGeneral.CurrWorldID + "|" + GetFilePath(Consts.DB_INFO.Tables.GameGridData, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID) + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);
                    yield break;
                }
            }
            if (tryRead)
            {
                // Waiting one frame before the next attempt gives the other handle time to close,
                // instead of retrying over and over within the same frame.
                yield return null;
            }
        }

        // recNo counts completed records only, and it drives the yield check below.
        int recNo = 0;
        // The using block also disposes the stream if the coroutine is stopped while suspended
        // inside it, because disposing an iterator runs its pending finally blocks.
        using (fsFile)
        {
            fsFile.Seek(0, SeekOrigin.Begin);
            // The first chunk is read before the loop. A read of zero bytes ends the loop, so an
            // empty file applies nothing to the grid.
            int bytesRead = fsFile.Read(buffer, 0, BUFFER_SIZE);
            // One record object is reused for every record. It relies on the reset after each
            // record break, so fields skipped by a 255 run come out as NULL_VALUE and never keep
            // the previous record's value.
            DataFields.GameGridData rec = new DataFields.GameGridData();
            // fieldIdx and missing are declared outside the chunk loop. A skip marker or a record
            // that straddles two reads therefore carries on correctly into the next chunk.
            int fieldIdx = 0;
            bool missing = false;
            
            // bugFix01 applies ONLY if worldID = 0 - moves the item found on 44/6 to 45/6
            bool gameIsComplete = Globals.DataStoreInventory.IsGameComplete();
            
            // The 17 sprite slots are filled in a fixed order: face, then edges, corners,
            // diagonals, crack and item. The same array is passed to SetSprites for every record.
            int[] spriteIDs = new int[17];
            // These hold the item taken off block 44/6 until block 45/6 is reached. The move
            // relies on the 44/6 record being read before the 45/6 record.
            bool bugFix01 = false;
            byte bugFix01_SpriteItemID = Consts.DB_INFO.NULL_VALUE;
            byte bugFix01_ItemType = Consts.DB_INFO.NULL_VALUE;
            byte bugFix01_ItemID = Consts.DB_INFO.NULL_VALUE;
            while (bytesRead > 0)
            {
                for (int b = 0; b < bytesRead; b++)
                {
                    // A 254 byte ends the current record, which is applied and then reset. A
                    // record that the end of this read cuts off goes on in the next chunk.
                    if (buffer[b] == Consts.DB_INFO.EOR_VALUE)
                    {
                        recNo++;
                        // Frame time is tested only at every thousandth record, for example after
                        // records 1000 and 2000. A frame is given up only if more than 1/60 s has
                        // passed since lastLoadYieldTime. That value is shared through
                        // Globals.LevelController, so other load steps that update it also change
                        // when this loop yields.
                        if ((recNo % 1000) == 0)
                        {
                            if ((Time.realtimeSinceStartup - Globals.LevelController.lastLoadYieldTime) > (1f / 60f))
                            {
                                yield return null;
                                Globals.LevelController.lastLoadYieldTime = Time.realtimeSinceStartup;
                            }
                        }
                        // When the game is complete, a record that carries a PhysBlockType skips
                        // block type, sprites, crack stage and item. Seen state, door decal,
                        // magnetic path and fixture below are applied to every record regardless.
                        if (!gameIsComplete || (gameIsComplete && rec.PhysBlockType == Consts.DB_INFO.NULL_VALUE))
                        {
                            if (Globals.DataStoreGeneral.CurrWorldID == 0)
                            {
                                // The item moves only when 44/6 holds both a block and an item.
                                // Its three item fields are cleared here, so 44/6 is applied
                                // without an item.
                                if (rec.BlockPosX == 44 && rec.BlockPosY == 6 && rec.BlockID != Consts.DB_INFO.NULL_VALUE && rec.ItemType != Consts.DB_INFO.NULL_VALUE)
                                {
                                    bugFix01 = true;
                                    bugFix01_SpriteItemID = rec.SpriteItemID;
                                    bugFix01_ItemType = rec.ItemType;
                                    bugFix01_ItemID = rec.ItemID;
                                    rec.SpriteItemID = Consts.DB_INFO.NULL_VALUE;
                                    rec.ItemType = Consts.DB_INFO.NULL_VALUE;
                                    rec.ItemID = Consts.DB_INFO.NULL_VALUE;
                                }
                                // The held values replace whatever item fields the 45/6 record
                                // had. Clearing the flag makes the move happen once per load.
                                if (bugFix01 && rec.BlockPosX == 45 && rec.BlockPosY == 6)
                                {
                                    rec.SpriteItemID = bugFix01_SpriteItemID;
                                    rec.ItemType = bugFix01_ItemType;
                                    rec.ItemID = bugFix01_ItemID;
                                    bugFix01 = false;
                                }
                            }

                            // These edits change the record only before it reaches Globals.Blocks.
                            // This method writes nothing back, so they are made again on every
                            // load.
                            if (Globals.DataStoreGeneral.IsTerratorLevel)
                            {
                                // fudge for pillar at 41/18
                                if (rec.BlockPosX == 41 && rec.BlockPosY == 18 && rec.BlockID == 3)
                                {
                                    rec.BlockID = Consts.DB_INFO.NULL_VALUE;
                                    rec.SpriteEdgeBtmID = Consts.DB_INFO.NULL_VALUE;
                                    // This also sets one sprite directly on the neighbouring block
                                    // 40/18, outside the record being read.
                                    Globals.Blocks.SetSpritesSingle(40, 18, 4, 0);
                                }
                                // fudge for block at 42/18
                                if (rec.BlockPosX == 42 && rec.BlockPosY == 18)
                                {
                                    rec.SpriteEdgeSideLID = 0;
                                }
                                // and block at 41/19
                                if (rec.BlockPosX == 41 && rec.BlockPosY == 19 && rec.BlockID == 0)
                                {
                                    rec.SpriteEdgeTopID = 0;
                                }
                            }
                            // Block type, physics block, emission colour, the five spawn IDs with
                            // their multiplier and jail, and JaxerData all go to the block in one
                            // call. Sprites, crack stage and item follow for the same position.
                            Globals.Blocks.SetType(rec.BlockPosX, rec.BlockPosY, rec.BlockID, rec.PhysBlockType, rec.PhysBlockID, rec.PhysBlockEmColorID, rec.EnemiesSpawnID1, rec.EnemiesSpawnID2, rec.EnemiesSpawnID3, rec.EnemiesSpawnID4, rec.EnemiesSpawnID5, rec.EnemiesSpawnMultiplier, rec.EnemiesSpawnJail, rec.JaxerData);
                            spriteIDs[0] = rec.SpriteFaceID;
                            spriteIDs[1] = rec.SpriteEdgeTopID;
                            spriteIDs[2] = rec.SpriteEdgeBtmID;
                            spriteIDs[3] = rec.SpriteEdgeSideLID;
                            spriteIDs[4] = rec.SpriteEdgeSideRID;
                            spriteIDs[5] = rec.SpriteEdgeCrnTopOutLID;
                            spriteIDs[6] = rec.SpriteEdgeCrnTopOutRID;
                            spriteIDs[7] = rec.SpriteEdgeCrnTopInLID;
                            spriteIDs[8] = rec.SpriteEdgeCrnTopInRID;
                            spriteIDs[9] = rec.SpriteEdgeCrnBtmOutLID;
                            spriteIDs[10] = rec.SpriteEdgeCrnBtmOutRID;
                            spriteIDs[11] = rec.SpriteEdgeCrnBtmInLID;
                            spriteIDs[12] = rec.SpriteEdgeCrnBtmInRID;
                            spriteIDs[13] = rec.SpriteEdgeCrnDiagLID;
                            spriteIDs[14] = rec.SpriteEdgeCrnDiagRID;
                            spriteIDs[15] = rec.SpriteCrackID;
                            spriteIDs[16] = rec.SpriteItemID;
                            // The fields are taken from the record after the 44/6, 45/6 and pillar
                            // edits above, so the edited values are the ones that reach the block.
                            Globals.Blocks.SetSprites(rec.BlockPosX, rec.BlockPosY, spriteIDs);
                            Globals.Blocks.SetCrackStage(rec.BlockPosX, rec.BlockPosY, rec.CrackStage);
                            Globals.Blocks.SetItem(rec.BlockPosX, rec.BlockPosY, rec.ItemType, rec.ItemID);
                        }
                        // Seen is a bool, so a record that never stored field 39 is applied as
                        // unseen.
                        Globals.Blocks.SetSeen(rec.BlockPosX, rec.BlockPosY, rec.Seen, false);
                        // Door decals, magnetic paths and fixtures are passed on only when the
                        // record holds a value. For a NULL_VALUE no call is made for that
                        // position.
                        if (rec.DoorPathDecalFaceID != Consts.DB_INFO.NULL_VALUE)
                        {
                            Globals.Blocks.SetDoorPathDecal(rec.BlockPosX, rec.BlockPosY, rec.DoorPathDecalFaceID, rec.DoorPathDecalRot);
                        }
                        if (rec.MagneticPath != Consts.DB_INFO.NULL_VALUE)
                        {
                            Globals.Blocks.SetMagPath(rec.BlockPosX, rec.BlockPosY, rec.MagneticPath);
                        }
                        if (rec.FixtureType != Consts.DB_INFO.NULL_VALUE)
                        {
                            // FixtureType is used as an index into fixtureData, so each stored
                            // fixture type must lie within that array. Light colour, particle
                            // colours and intensity come from the type, not from the record.
                            LevelController.FixtureData fixture = new LevelController.FixtureData();
                            fixture.Type = rec.FixtureType;
                            fixture.ID = rec.FixtureID;
                            fixture.blockX = rec.BlockPosX;
                            fixture.blockY = rec.BlockPosY;
                            fixture.lightColor = fixtureData[rec.FixtureType].LightColor;
                            fixture.particleStartColor = fixtureData[rec.FixtureType].ParticleStartColor;
                            fixture.particleEndColor = fixtureData[rec.FixtureType].ParticleEndColor;
                            fixture.lightColorIntensity = fixtureData[rec.FixtureType].LightColorIntensity;
                            Globals.LevelController.TheFixtures.Add(fixture);
                        }
                        // Every field is reset so the next record starts empty. A field added to
                        // the record must also be reset here, or its value would carry into later
                        // records that skip it.
                        rec.BlockPosX = Consts.DB_INFO.NULL_VALUE;
                        rec.BlockPosY = Consts.DB_INFO.NULL_VALUE;
                        rec.BlockID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteFaceID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeTopID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeBtmID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeSideLID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeSideRID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnTopOutLID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnTopOutRID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnTopInLID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnTopInRID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnBtmOutLID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnBtmOutRID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnBtmInLID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnBtmInRID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnDiagLID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteEdgeCrnDiagRID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteCrackID = Consts.DB_INFO.NULL_VALUE;
                        rec.SpriteItemID = Consts.DB_INFO.NULL_VALUE;
                        rec.CrackStage = Consts.DB_INFO.NULL_VALUE;
                        rec.ItemType = Consts.DB_INFO.NULL_VALUE;
                        rec.ItemID = Consts.DB_INFO.NULL_VALUE;
                        rec.FixtureType = Consts.DB_INFO.NULL_VALUE;
                        rec.FixtureID = Consts.DB_INFO.NULL_VALUE;
                        rec.PhysBlockType = Consts.DB_INFO.NULL_VALUE;
                        rec.PhysBlockID = Consts.DB_INFO.NULL_VALUE;
                        rec.WebType = Consts.DB_INFO.NULL_VALUE;
                        rec.PhysBlockEmColorID = Consts.DB_INFO.NULL_VALUE;
                        rec.DoorPathDecalFaceID = Consts.DB_INFO.NULL_VALUE;
                        rec.DoorPathDecalRot = Consts.DB_INFO.NULL_VALUE;
                        rec.MagneticPath = Consts.DB_INFO.NULL_VALUE;
                        rec.EnemiesSpawnID1 = Consts.DB_INFO.NULL_VALUE;
                        rec.EnemiesSpawnID2 = Consts.DB_INFO.NULL_VALUE;
                        rec.EnemiesSpawnID3 = Consts.DB_INFO.NULL_VALUE;
                        rec.EnemiesSpawnID4 = Consts.DB_INFO.NULL_VALUE;
                        rec.EnemiesSpawnID5 = Consts.DB_INFO.NULL_VALUE;
                        rec.EnemiesSpawnMultiplier = Consts.DB_INFO.NULL_VALUE;
                        rec.EnemiesSpawnJail = Consts.DB_INFO.NULL_VALUE;
                        rec.Seen = false;
                        rec.JaxerData = Consts.DB_INFO.NULL_VALUE;
                        // fieldIdx restarts at 0, so the next value byte is read as BlockPosX.
                        fieldIdx = 0;
                    }
                    else if (buffer[b] == Consts.DB_INFO.NULL_VALUE)
                    {
                        // Only the marker is noted here, and the following byte holds the count.
                        // The record-break test comes first, so a count byte of 254 would end the
                        // record and a second 255 would just set this flag again. Skip counts must
                        // therefore stay below 254.
                        missing = true;
                    }
                    else if (missing)
                    {
                        // This advances the field index past the skipped fields. For example,
                        // after three values fieldIdx is 3, and the bytes 255, 5 move fieldIdx to
                        // 8, so the next value lands in SpriteEdgeCrnTopOutLID.
                        fieldIdx += buffer[b];
                        missing = false;
                    }
                    else
                    {
                        // The field index maps directly to the order in which fields are stored. A
                        // value at an index above 40 matches no case and is dropped, but fieldIdx
                        // still advances.
                        switch (fieldIdx)
                        {
                            // Bytes 254 and 255 are caught above as markers, so any stored field
                            // value lies between 0 and 253.
                            case 0:
                                rec.BlockPosX = buffer[b];
                                break;
                            case 1:
                                rec.BlockPosY = buffer[b];
                                break;
                            case 2:
                                rec.BlockID = buffer[b];
                                break;
                            case 3:
                                rec.SpriteFaceID = buffer[b];
                                break;
                            case 4:
                                rec.SpriteEdgeTopID = buffer[b];
                                break;
                            case 5:
                                rec.SpriteEdgeBtmID = buffer[b];
                                break;
                            case 6:
                                rec.SpriteEdgeSideLID = buffer[b];
                                break;
                            case 7:
                                rec.SpriteEdgeSideRID = buffer[b];
                                break;
                            case 8:
                                rec.SpriteEdgeCrnTopOutLID = buffer[b];
                                break;
                            case 9:
                                rec.SpriteEdgeCrnTopOutRID = buffer[b];
                                break;
                            case 10:
                                rec.SpriteEdgeCrnTopInLID = buffer[b];
                                break;
                            case 11:
                                rec.SpriteEdgeCrnTopInRID = buffer[b];
                                break;
                            case 12:
                                rec.SpriteEdgeCrnBtmOutLID = buffer[b];
                                break;
                            case 13:
                                rec.SpriteEdgeCrnBtmOutRID = buffer[b];
                                break;
                            case 14:
                                rec.SpriteEdgeCrnBtmInLID = buffer[b];
                                break;
                            case 15:
                                rec.SpriteEdgeCrnBtmInRID = buffer[b];
                                break;
                            case 16:
                                rec.SpriteEdgeCrnDiagLID = buffer[b];
                                break;
                            case 17:
                                rec.SpriteEdgeCrnDiagRID = buffer[b];
                                break;
                            case 18:
                                rec.SpriteCrackID = buffer[b];
                                break;
                            case 19:
                                rec.SpriteItemID = buffer[b];
                                break;
                            case 20:
                                rec.CrackStage = buffer[b];
                                break;
                            case 21:
                                rec.ItemType = buffer[b];
                                break;
                            case 22:
                                rec.ItemID = buffer[b];
                                break;
                            case 23:
                                rec.FixtureType = buffer[b];
                                break;
                            case 24:
                                rec.FixtureID = buffer[b];
                                break;
                            case 25:
                                rec.PhysBlockType = buffer[b];
                                break;
                            case 26:
                                rec.PhysBlockID = buffer[b];
                                break;
                            case 27:
                                rec.WebType = buffer[b];
                                break;
                            case 28:
                                rec.PhysBlockEmColorID = buffer[b];
                                break;
                            case 29:
                                rec.DoorPathDecalFaceID = buffer[b];
                                break;
                            case 30:
                                rec.DoorPathDecalRot = buffer[b];
                                break;
                            case 31:
                                rec.MagneticPath = buffer[b];
                                break;
                            case 32:
                                rec.EnemiesSpawnID1 = buffer[b];
                                break;
                            case 33:
                                rec.EnemiesSpawnID2 = buffer[b];
                                break;
                            case 34:
                                rec.EnemiesSpawnID3 = buffer[b];
                                break;
                            case 35:
                                rec.EnemiesSpawnID4 = buffer[b];
                                break;
                            case 36:
                                rec.EnemiesSpawnID5 = buffer[b];
                                break;
                            case 37:
                                rec.EnemiesSpawnMultiplier = buffer[b];
                                break;
                            case 38:
                                rec.EnemiesSpawnJail = buffer[b];
                                break;
                            case 39:
                                // Only the byte 1 reads as true. Any other value, including 0,
                                // reads as false.
                                rec.Seen = (buffer[b] == 1 ? true : false);
                                break;
                            case 40:
                                rec.JaxerData = buffer[b];
                                break;
                        }
                        // The index moves on after every value, so values in a row fill fields in
                        // a row with no marker between them.
                        fieldIdx++;
                    }
                }

                // A record cut off by the end of this chunk keeps its fields in rec and continues
                // with the next read. Bytes after the last 254 in the file are parsed but never
                // applied to the grid.
                bytesRead = fsFile.Read(buffer, 0, BUFFER_SIZE);
            }
            
        }

        if (fsFile != null)
        {
            fsFile.Close();
        }
    }
    /// <summary>
    /// Opens the table's file for writing and stores the stream in fileStreams at the table's enum
    /// value, where TableWriteData and TableWriteClose look it up. File.Create truncates an
    /// existing file, so anything that must be kept has to be read before this call. A gameID of -1
    /// skips creating the game folder.
    /// </summary>
    public void TableWriteInit(Consts.DB_INFO.Tables table, int gameID = -1, int worldID = -1)
    {
        // reset the local variables and open the given data file for writing
        missing = 0;
        if (gameID != -1)
        {
            // Create database and game directory (without world directory this puts this data at the games level)
            string gameParentFolder = GetGameFolder(gameID);
            // An existing folder is left as it is. If creating a missing folder fails, the error
            // is logged, reported through UploadStats and rethrown, so the caller sees it and no
            // file is opened.
            if (!System.IO.Directory.Exists(gameParentFolder))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(gameParentFolder);
                }
                catch (Exception e)
                {
                    Utils.SetBuildTagForExceptionLogging("TableWriteInit1: " + e.HResult + "|" + e.Message + "|" + gameID + "|" + worldID + "|" + table + "|" + gameParentFolder + "|" + GetDriveSpace());
                    Globals.StatsServer.UploadStats("TYPE99|007|" + table + "|" + gameParentFolder + "|" + GetDriveSpace() + "|" + e.Message);
                    Utils.Log.Write("TableWriteInit1: " + gameID + "|" + worldID + "|" + table + "|" + gameParentFolder + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);
                    throw;
                }
            }
        }
        bool tryOpen = true;
        // On a sharing violation, File.Create is retried at once in the same frame with no delay,
        // until the other handle lets go. Any other error is logged and reported, and the loop
        // ends without throwing. In that case fileStreams keeps whatever stream it already held
        // for this table.
        while (tryOpen)
        {
            try
            {
                fileStreams[(int)table] = File.Create(GetFilePath(table, gameID, worldID));
                tryOpen = false;
            }
            catch (Exception e)
            {
                if ((e.HResult & 0xFFFF) == Consts.Misc.ERROR_SHARING_VIOLATION)
                {
                    tryOpen = true;
                }
                else
                {
                    Utils.SetBuildTagForExceptionLogging("TableWriteInit2: " + e.HResult + "|" + e.Message + "|" + gameID + "|" + worldID + "|" + GetFilePath(table, gameID, worldID) + "|" + GetDriveSpace());
                    Globals.StatsServer.UploadStats("TYPE99|009|" + table + "|" + GetFilePath(table, gameID, worldID) + "|" + GetDriveSpace() + "|" + e.Message);
                    Utils.Log.Write("TableWriteInit2: " + gameID + "|" + worldID + "|" + GetFilePath(table, gameID, worldID) + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);
                    tryOpen = false;
                }
            }
        }
    }

    /// <summary>
    /// Flushes, closes and disposes the stream that TableWriteInit stored for this table. Errors
    /// are logged and reported but not rethrown. The logged path uses the current game and world
    /// IDs, which may differ from the IDs given to TableWriteInit.
    /// </summary>
    public void TableWriteClose(Consts.DB_INFO.Tables table)
    {
        // flush and close the data file
        try
        {
            fileStreams[(int)table].Flush();
            fileStreams[(int)table].Close();
            fileStreams[(int)table].Dispose();
        }
        catch (Exception e)
        {
            Utils.SetBuildTagForExceptionLogging("TableWriteClose: " + e.HResult + "|" + e.Message + "|" + GetFilePath(table, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID) + "|" + GetDriveSpace());
            Globals.StatsServer.UploadStats("TYPE99|010|" + table + "|" + GetFilePath(table, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID) + "|" + GetDriveSpace() + "|" + e.Message);
            Utils.Log.Write("TableWriteClose: " + GetFilePath(table, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID) + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);
        }
    }
    
    /// <summary>
    /// Merges a partial record into the stored one and writes the result back as the table's only
    /// record. This covers GameData, SettingsData and GameWorldData; any other table is left
    /// untouched. For example, if data sets one string property and leaves the other reference-type
    /// properties null, only that property changes. Properties of value types are never null, so
    /// they are always copied from data, even when they hold their defaults.
    /// </summary>
    public void TableUpdateData(Consts.DB_INFO.Tables table, System.Object data, int gameID = -1, int worldID = -1)
    {
        PropertyInfo[] pi;
        PropertyInfo p;
        System.Object val;
        switch (table)
        {
            case Consts.DB_INFO.Tables.GameData:
                DataFields.GameData gamedata = new DataFields.GameData();
                // ReadDataFile is enumerated to the end and the last record it yields wins. With
                // no stored records, the fresh default object is used instead.
                foreach (DataFields.GameData gameRec in ReadDataFile(table, null, gameID, worldID))
                {
                    gamedata = gameRec;
                }
                // The cast uses as, so data of any other type gives null here rather than an
                // exception at this line.
                DataFields.GameData gameRecDataBack = data as DataFields.GameData;
                pi = typeof(DataFields.GameData).GetProperties();
                for (int i = 0; i < pi.Length; i++)
                {
                    // Each property is looked up again by name on the same type. Its value from
                    // data is copied onto the stored record only when that value is not null.
                    p = typeof(DataFields.GameData).GetProperty(pi[i].Name);
                    val = p.GetValue(gameRecDataBack, null);
                    if (val != null)
                    {
                        pi[i].SetValue(gamedata, val, null);
                    }
                }
                // The read above must finish before this call, because TableWriteInit recreates
                // and truncates the file. GameData is written with worldID -1, even though the
                // read used the worldID passed in.
                TableWriteInit(table, gameID, -1);
                TableWriteData(table, gamedata);
                TableWriteClose(table);
                break;
            case Consts.DB_INFO.Tables.SettingsData:
                DataFields.SettingsData settingsData = new DataFields.SettingsData();
                foreach (DataFields.SettingsData settingsRec in ReadDataFile(table, null, gameID, worldID))
                {
                    settingsData = settingsRec;
                }
                DataFields.SettingsData settingsRecDataBack = data as DataFields.SettingsData;
                pi = typeof(DataFields.SettingsData).GetProperties();
                for (int i = 0; i < pi.Length; i++)
                {
                    p = typeof(DataFields.SettingsData).GetProperty(pi[i].Name);
                    val = p.GetValue(settingsRecDataBack, null);
                    if (val != null)
                    {
                        pi[i].SetValue(settingsData, val, null);
                    }
                }
                // Like GameData, settings are written with worldID -1, so the world passed in only
                // affects the read.
                TableWriteInit(table, gameID, -1);
                TableWriteData(table, settingsData);
                TableWriteClose(table);
                break;
            case Consts.DB_INFO.Tables.GameWorldData:
                DataFields.GameWorldData worldData = new DataFields.GameWorldData();
                foreach (DataFields.GameWorldData worldRec in ReadDataFile(table, null, gameID, worldID))
                {
                    worldData = worldRec;
                }
                DataFields.GameWorldData worldRecData = data as DataFields.GameWorldData;
                pi = typeof(DataFields.GameWorldData).GetProperties();
                for (int i = 0; i < pi.Length; i++)
                {
                    p = typeof(DataFields.GameWorldData).GetProperty(pi[i].Name);
                    val = p.GetValue(worldRecData, null);
                    if (val != null)
                    {
                        pi[i].SetValue(worldData, val, null);
                    }
                }
                // World data uses the same gameID and worldID for the write as for the read.
                TableWriteInit(table, gameID, worldID);
                TableWriteData(table, worldData);
                TableWriteClose(table);
                break;
        }
    }

    /// <summary>
    /// Returns the path GetFilePath gives for the current game and world. When DataStoreGeneral is
    /// missing, it uses -1 for both IDs instead, so it still gives a path when no game is loaded.
    /// </summary>
    private string getErrorPath(Consts.DB_INFO.Tables table)
    {
        // set up gameID and worldID for error logging
        int gameID = -1;
        int worldID = -1;
        // The bool conversion uses Unity's object check, so a destroyed DataStoreGeneral also
        // falls back to -1 for both IDs.
        if (Globals.DataStoreGeneral)
        {
            gameID = Globals.DataStoreGeneral.CurrGameID;
            worldID = Globals.DataStoreGeneral.CurrWorldID;
        }
        return GetFilePath(table, gameID, worldID);
    }

}
