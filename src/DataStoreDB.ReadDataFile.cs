/*
 * Reads a pipe-separated text table from disk and turns it, one line at a time, into DataFields
 * records whose type and column layout are chosen by the Tables value passed in. GetFilePath picks
 * the file from the table and the game and world ids. The file is opened for exclusive reading,
 * and the open is retried while another handle holds it. The work runs inside an iterator, so
 * nothing happens until the caller enumerates, and each record is yielded before the next line is
 * read. Columns map to record members purely by position, after short lines are padded with empty
 * elements. When a settings table has been read to its end and turns out empty or has a blank
 * version element, it is reported to the stats server and the log.
 */
using static Consts.DB_INFO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;
using System.Security.AccessControl;
using System.Security.Principal;
using UnityEngine;

public partial class DataStoreDB : MonoBehaviour
{
    #region Methods
    /// <summary>
    /// The caller gets a non-generic sequence of boxed records and must cast each element to the
    /// DataFields type that matches table. Because this is an iterator, the file is opened on the
    /// first MoveNext, not when the method is called. The exclusive handle is then held until the
    /// last line is read or the enumerator is disposed, so a caller that enumerates slowly keeps
    /// every other open of the same path failing for that whole time. gameID and worldID reach only
    /// GetFilePath and the log text.
    /// </summary>
    public IEnumerable ReadDataFile(Tables table, object selectField = null, int gameID = -1, int worldID = -1)
    {
        // Holds the record for the current line. It is declared outside the loop and assigned only
        // inside a matching case, so for a Tables value with no case below it stays null, and
        // every line of such a file yields null.
        object returnData = null;
        // Becomes true as soon as the first line is read and never goes back. It stays false only
        // for a file that holds no lines, which the settings check after the loop treats as
        // corrupt.
        bool readData = false;
        // Latched to true by any settings line whose first element is empty and never reset, so
        // one bad line anywhere marks the whole read as suspect.
        bool settingsBadFlag = false;
        // The path depends on the table and both ids. The -1 defaults are passed to GetFilePath
        // unchanged, so any meaning they carry is decided there.
        String fn = GetFilePath(table, gameID, worldID);
        // A missing file produces an empty sequence with no log entry and no corrupt-file report.
        // This differs from an existing but empty settings file, which is reported after the loop.
        if (File.Exists(fn))
        {
            // Starts null and is assigned only by a successful open, which is immediately followed
            // by the break. The error path leaves it null but exits the iterator before anything
            // uses it.
            FileStream fileStream = null;
            // try a bunch of times while someone is accessing the file
            while (true)
            {
                // Only the FileStream constructor sits inside this try. Exceptions from reading or
                // from any Parse call further down are not caught in this method; they end the
                // enumeration and propagate to the caller's MoveNext.
                try
                {
                    // FileShare.None asks for exclusive access. The open fails with a sharing
                    // violation while any other handle to the file is open, and while this handle
                    // is open, any other open of the path fails the same way, including a second
                    // ReadDataFile on the same table and ids.
                    fileStream = new FileStream(fn, FileMode.Open, FileAccess.Read, FileShare.None);
                    // This break is the only normal way out of the loop, so fileStream is always
                    // non-null when the StreamReader is built from it below.
                    break;
                }
                catch (Exception e)
                {
                    // Only the low 16 bits of HResult are compared. For example, 0x80070020 &
                    // 0xFFFF = 0x20 = 32, which is retried at once, with no pause and no retry
                    // count. Any other code is logged and ends the sequence with no records.
                    if ((e.HResult & 0xFFFF) != Consts.Misc.ERROR_SHARING_VIOLATION)
                    {
                        // Stores the HResult, message, ids, table, path and free drive space from
                        // GetDriveSpace for exception logging before the plain log entry below is
                        // written.
                        Utils.SetBuildTagForExceptionLogging("ReadDataFile: " + e.HResult + "|" + e.Message + "|" + gameID + "|" + worldID + "|" + table + "|" + fn + "|" + GetDriveSpace());
                        // The local log gets the same details in a different order, with the
                        // message and HResult last.
                        Utils.Log.Write("ReadDataFile: " + gameID + "|" + worldID + "|" + table + "|" + fn + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult);
                        // Ends the sequence before any record is produced. The caller sees the
                        // same empty enumeration as for a missing file, and the settings
                        // corrupt-file check after the loop is skipped, so a failure to open shows
                        // up only in these two log calls.
                        yield break;
                    }

                    continue;
                }
            }

            // Leaving this using block disposes the StreamReader and, with it, the underlying
            // FileStream. That happens when the last line has been read, when a Parse call throws,
            // or when the caller disposes the enumerator early, for example by breaking out of a
            // foreach, because the iterator runs its pending finally blocks on Dispose.
            using (StreamReader file = new StreamReader(fileStream))
            {
                string readLine = "";

                // ReadLine strips the line terminator and returns null only at end of file. A
                // blank line therefore still enters the loop and becomes twenty-one empty elements
                // after padding, and any int.Parse or float.Parse on those elements throws a
                // FormatException.
                while ((readLine = file.ReadLine()) != null)
                {
                    // Set before the line is parsed, so it records that a line was read, not that
                    // a record was built from it.
                    readData = true;

                    // make sure there are enough elements read in
                    readLine += new string('|', 20);

                    // Split keeps empty elements, so the element count is one more than the number
                    // of separators. Example: "3|7" plus the 20 padding pipes has 21 separators
                    // and splits into 22 elements: "3", "7" and twenty empty strings at indices 2
                    // to 21. Indices past a line's own fields therefore read as empty strings
                    // instead of throwing, but only as far as the padding reaches. A field that
                    // contains a pipe shifts every later column by one.
                    string[] splitText = readLine.Split('|');

                    // Column position is the only schema. Each index below is that member's place
                    // in a line, so reading a new column means giving it the next free index, and
                    // two members must never share an index.
                    switch (table)
                    {
                        // int.Parse here uses the current culture and throws a FormatException on
                        // an empty or non-numeric element, or an OverflowException beyond int
                        // range, so every column read with it must be present. float.Parse is
                        // given the invariant format, so a value such as "0.75" parses the same
                        // whatever the player's locale is, and a comma decimal separator is
                        // rejected.
                        case Tables.SpriteData:
                            {
                                // All seven columns, indices 0 to 6, go through int.Parse, so a
                                // sprite line must carry all seven. The padding only prevents an
                                // index error; it does not supply defaults.
                                returnData = new DataFields.SpriteData
                                {
                                    SpriteType = int.Parse(splitText[0]),
                                    SpriteID = int.Parse(splitText[1]),
                                    SpriteSubType = int.Parse(splitText[2]),
                                    AtlasID = int.Parse(splitText[3]),
                                    AtlasIndexStart = int.Parse(splitText[4]),
                                    AtlasIndexNum = int.Parse(splitText[5]),
                                    AtlasIndexRandomNum = int.Parse(splitText[6])
                                };
                                break;
                            }
                        case Tables.GameDoorData:
                            {
                                // Both columns are required. A line holding only the door id
                                // leaves index 1 empty, and int.Parse then throws.
                                returnData = new DataFields.GameDoorData
                                {
                                    DoorID = int.Parse(splitText[0]),
                                    DoorState = int.Parse(splitText[1])
                                };
                                break;
                            }
                        case Tables.GameWorldData:
                            {
                                // Flags at indices 2 to 4 are true only for exactly 1; any other
                                // integer, such as 2, gives false. Index 6 turns an empty element
                                // into "0" before int.Parse. Indices 7 and 8 go through ConvertInt
                                // rather than int.Parse, and only KilledDuringBossFight is
                                // compared with 1.
                                returnData = new DataFields.GameWorldData
                                {
                                    SpawnPosX = float.Parse(splitText[0], NumberFormatInfo.InvariantInfo),
                                    SpawnPosY = float.Parse(splitText[1], NumberFormatInfo.InvariantInfo),
                                    Visited = int.Parse(splitText[2]) == 1,
                                    SeenTerrator = int.Parse(splitText[3]) == 1,
                                    MsgFirstLiquid = int.Parse(splitText[4]) == 1,
                                    TerratorsKilled = int.Parse(splitText[5]),
                                    TerratorSpawns = int.Parse(splitText[6] == "" ? "0" : splitText[6]),
                                    KilledDuringBossFight = ConvertInt(splitText[7]) == 1,
                                    CurrentTeleport = ConvertInt(splitText[8])
                                };
                                break;
                            }
                        case Tables.GameOxygenData:
                            {
                                // The level is parsed with the invariant format, so the file must
                                // use a period as the decimal separator. Example: "4|0.5" gives
                                // OxygenID 4 and OxygenLevel 0.5.
                                returnData = new DataFields.GameOxygenData
                                {
                                    OxygenID = int.Parse(splitText[0]),
                                    OxygenLevel = float.Parse(splitText[1], NumberFormatInfo.InvariantInfo)
                                };
                                break;
                            }
                        case Tables.GameTeleporterData:
                            {
                                // The positions at indices 2 and 3 are parsed as integers, unlike
                                // the float positions in other tables, so a value written as
                                // "12.5" makes int.Parse throw.
                                returnData = new DataFields.GameTeleporterData
                                {
                                    TeleporterID = int.Parse(splitText[0]),
                                    TeleporterStatus = int.Parse(splitText[1]),
                                    TeleporterPosX = int.Parse(splitText[2]),
                                    TeleporterPosY = int.Parse(splitText[3])
                                };
                                break;
                            }
                        case Tables.GamePuzzleChestData:
                            {
                                // Both columns are required integers. The state stays a raw int
                                // and is not reduced to a bool.
                                returnData = new DataFields.GamePuzzleChestData
                                {
                                    ChestID = int.Parse(splitText[0]),
                                    ChestState = int.Parse(splitText[1])
                                };
                                break;
                            }
                        case Tables.GamePacketItemData:
                            {
                                // Five integer columns are read. The first two identify the owning
                                // fixture and the next three the item and its quantity. A quantity
                                // outside int range throws an OverflowException and ends the
                                // enumeration.
                                returnData = new DataFields.GamePacketItemData
                                {
                                    FixtureType = int.Parse(splitText[0]),
                                    FixtureID = int.Parse(splitText[1]),
                                    PacketItemType = int.Parse(splitText[2]),
                                    PacketItemID = int.Parse(splitText[3]),
                                    PacketItemQty = int.Parse(splitText[4])
                                };
                                break;
                            }
                        case Tables.GamePhysObjPackItemData:
                            {
                                // Same layout as the packet item table, with the owning object's
                                // type and id in the first two columns in place of the fixture's.
                                returnData = new DataFields.GamePhysObjPackItemData
                                {
                                    ObjectType = int.Parse(splitText[0]),
                                    ObjectID = int.Parse(splitText[1]),
                                    PacketItemType = int.Parse(splitText[2]),
                                    PacketItemID = int.Parse(splitText[3]),
                                    PacketItemQty = int.Parse(splitText[4])
                                };
                                break;
                            }
                        case Tables.GamePhysObjData:
                            {
                                // Type and id are integers and the position at indices 2 and 3 is
                                // invariant floats. All four columns must be present.
                                returnData = new DataFields.GamePhysObjData
                                {
                                    ObjectType = int.Parse(splitText[0]),
                                    ObjectID = int.Parse(splitText[1]),
                                    PosX = float.Parse(splitText[2], NumberFormatInfo.InvariantInfo),
                                    PosY = float.Parse(splitText[3], NumberFormatInfo.InvariantInfo)
                                };
                                break;
                            }
                        case Tables.GameItemStatsData:
                            {
                                // Found keeps the raw integer from index 2 and, unlike the flag
                                // columns in other tables, is not turned into a bool.
                                returnData = new DataFields.GameItemStatsData
                                {
                                    ItemType = int.Parse(splitText[0]),
                                    ItemID = int.Parse(splitText[1]),
                                    Found = int.Parse(splitText[2])
                                };
                                break;
                            }
                        case Tables.GameMiscStatsData:
                            {
                                // Only index 0 is read, through ConvertFloat; anything after the
                                // first separator on the line is ignored.
                                returnData = new DataFields.GameMiscStatsData
                                {
                                    Counter = ConvertFloat(splitText[0])
                                };
                                break;
                            }
                        case Tables.GamePirateMessageData:
                            {
                                // Arg1 to Arg3 are kept as raw strings. When the line stops before
                                // index 5, 6 or 7, the padding makes them empty strings rather
                                // than null. An argument cannot contain a pipe, because that would
                                // split it and shift later columns. Pirate is true only for the
                                // value 1.
                                returnData = new DataFields.GamePirateMessageData
                                {
                                    MsgID = int.Parse(splitText[0]),
                                    Issued = int.Parse(splitText[1]),
                                    Read = int.Parse(splitText[2]),
                                    Pirate = int.Parse(splitText[3]) == 1,
                                    Order = int.Parse(splitText[4]),
                                    Arg1 = splitText[5],
                                    Arg2 = splitText[6],
                                    Arg3 = splitText[7]
                                };
                                break;
                            }
                        case Tables.GamePirateListData:
                            {
                                // ItemIDs stays the unparsed string at index 4. Because lines are
                                // split on pipes, whatever list it holds cannot itself use a pipe.
                                // The other six columns are required integers.
                                returnData = new DataFields.GamePirateListData
                                {
                                    GroupID = int.Parse(splitText[0]),
                                    GroupType = int.Parse(splitText[1]),
                                    SubGroup = int.Parse(splitText[2]),
                                    ItemType = int.Parse(splitText[3]),
                                    ItemIDs = splitText[4],
                                    NeededQty = int.Parse(splitText[5]),
                                    GivenQty = int.Parse(splitText[6])
                                };
                                break;
                            }
                        case Tables.GameInventoryData:
                            {
                                // Indices 0 to 9 must be present and numeric, while indices 10 to
                                // 12 go through ConvertInt. ItemLocked and PlayerSeen are true
                                // only when their element parses to exactly 1.
                                returnData = new DataFields.GameInventoryData
                                {
                                    ItemType = int.Parse(splitText[0]),
                                    ItemID = int.Parse(splitText[1]),
                                    ItemInvCount = int.Parse(splitText[2]),
                                    ItemBackPackCount = int.Parse(splitText[3]),
                                    ItemBackPackChildIdx = int.Parse(splitText[4]),
                                    ItemPirateListGroup = int.Parse(splitText[5]),
                                    UnitActualPrice = int.Parse(splitText[6]),
                                    NewItems = int.Parse(splitText[7]),
                                    ItemLocked = int.Parse(splitText[8]) == 1,
                                    PlayerSeen = int.Parse(splitText[9]) == 1,
                                    ItemSellCount = ConvertInt(splitText[10]),
                                    ItemRansomCount = ConvertInt(splitText[11]),
                                    ItemOrigPirateGroup = ConvertInt(splitText[12])
                                };
                                break;
                            }
                        case Tables.SettingsData:
                            {
                                // Reads indices 0 to 43. With 20 padding separators, a line of n
                                // fields gives n + 20 elements, so index 43 exists only when the
                                // line has at least 24 fields. Element 1 is never read, and the
                                // unused member is set to 0 whatever the file holds. Indices 2 to
                                // 14 must hold numbers, index 15 is kept as a raw string, and
                                // index 21 becomes 0 when empty.
                                returnData = new DataFields.SettingsData
                                {
                                    VersionNum = ConvertFloat(splitText[0]),
                                    unused = 0,
                                    HUDAlpha = float.Parse(splitText[2], NumberFormatInfo.InvariantInfo),
                                    SoundMuteAll = int.Parse(splitText[3]),
                                    GraphicsResWidth = int.Parse(splitText[4]),
                                    GraphicsResHeight = int.Parse(splitText[5]),
                                    GraphicsWindowMode = int.Parse(splitText[6]),
                                    GraphicsVSync = int.Parse(splitText[7]),
                                    GraphicsFPS = int.Parse(splitText[8]),
                                    GraphicsBrightness = float.Parse(splitText[9], NumberFormatInfo.InvariantInfo),
                                    AudioVolMaster = float.Parse(splitText[10], NumberFormatInfo.InvariantInfo),
                                    AudioVolMusic = float.Parse(splitText[11], NumberFormatInfo.InvariantInfo),
                                    AudioVolEffects = float.Parse(splitText[12], NumberFormatInfo.InvariantInfo),
                                    AudioVolButtonClick = float.Parse(splitText[13], NumberFormatInfo.InvariantInfo),
                                    HUDscale = float.Parse(splitText[14], NumberFormatInfo.InvariantInfo),
                                    SerialKey = splitText[15],
                                    HUDScaleInfo = ConvertFloat(splitText[16]),
                                    HUDScaleMiniMap = ConvertFloat(splitText[17]),
                                    HUDScaleInventory = ConvertFloat(splitText[18]),
                                    HUDScaleScannerIcons = ConvertFloat(splitText[19]),
                                    HUDScalePopups = ConvertFloat(splitText[20]),
                                    ColorBlindFlag = int.Parse(splitText[21] == "" ? "0" : splitText[21]),
                                    ZoomLevel = ConvertInt(splitText[22]),
                                    RunInBackground = ConvertInt(splitText[23]),
                                    SkipTutorial = ConvertInt(splitText[24]),
                                    HUDCursorSize = ConvertInt(splitText[25]),
                                    ShakeEffectMul = ConvertFloat(splitText[26]),
                                    FogFlag = ConvertInt(splitText[27]),
                                    TextureLevel = ConvertInt(splitText[28]),
                                    AudioVolMining = ConvertFloat(splitText[29]),
                                    LockMouse = ConvertInt(splitText[30]),
                                    ControllerEnabled = ConvertInt(splitText[31]),
                                    ControllerDeadZoneLSH = ConvertFloat(splitText[32]),
                                    ControllerDeadZoneLSV = ConvertFloat(splitText[33]),
                                    ControllerDeadZoneRSH = ConvertFloat(splitText[34]),
                                    ControllerDeadZoneRSV = ConvertFloat(splitText[35]),
                                    ControllerDeadZoneLT = ConvertFloat(splitText[36]),
                                    ControllerDeadZoneRT = ConvertFloat(splitText[37]),
                                    ControllerHideCursor = ConvertInt(splitText[38]),
                                    AudioVolVoices = ConvertFloat(splitText[39]),
                                    DontSendTestInfo = ConvertInt(splitText[40]),
                                    ControllerAutoAimEnemies = ConvertInt(splitText[41]),
                                    ControllerAutoAimSomethings = ConvertInt(splitText[42]),
                                    ShownControllerWarning = ConvertInt(splitText[43]) == 1
                                };
                                // This check runs after the record is built, so it is reached only
                                // when every int.Parse and float.Parse above succeeded. The record
                                // is still yielded; the flag only triggers the report after the
                                // loop.
                                if (splitText[0] == "")
                                {
                                    settingsBadFlag = true;
                                }
                                break;
                            }
                        case Tables.AchievementData:
                            {
                                // Every column goes through ConvertInt and none uses int.Parse.
                                // The unlock time is therefore held as an int, whatever it
                                // measures.
                                returnData = new DataFields.AchievementData
                                {
                                    AchievementID = ConvertInt(splitText[0]),
                                    AchievementUnlocked = ConvertInt(splitText[1]),
                                    AchievementUnlockTime = ConvertInt(splitText[2]),
                                    AchievementSentToSteam = ConvertInt(splitText[3]),
                                };
                                break;
                            }
                        case Tables.SettingsKeyBindData:
                            {
                                // Indices 3 and 4 supply defaults when empty: a missing controller
                                // button becomes 0 and a missing modifier becomes -1. A row
                                // holding only the key id, key code and mouse button, such as
                                // "5|32|0", still parses.
                                returnData = new DataFields.SettingsKeyBindData
                                {
                                    KeyID = int.Parse(splitText[0]),
                                    KeyCode = int.Parse(splitText[1]),
                                    MouseButton = int.Parse(splitText[2]),
                                    ControllerButton = int.Parse(splitText[3] == "" ? "0" : splitText[3]),
                                    ControllerButtonMod = int.Parse(splitText[4] == "" ? "-1" : splitText[4])
                                };
                                break;
                            }
                        case Tables.GameData:
                            {
                                if (splitText[35] == "")
                                {
                                    splitText[35] = 1.ToString();
                                }

                                // If a line is short of 183 elements after the first padding
                                // (index 182 is the last one read), it gets 100 more separators
                                // and is split again from readLine. Example: a line of 70 fields
                                // gives 90 elements, then 190 after the re-split.
                                if (splitText.Length < 183)
                                {
                                    readLine += new string('|', 100);
                                    splitText = readLine.Split('|');
                                }

                                // Reads indices 0 to 182. Indices 0 to 31, 39 and 46 use int.Parse
                                // or float.Parse and so must be present. Index 38 is the game name
                                // as a raw string, so a name containing a pipe would shift every
                                // later column. All other indices go through ConvertInt or
                                // ConvertFloat, and flags are true only for the value 1.
                                returnData = new DataFields.GameData
                                {
                                    Created = int.Parse(splitText[0]),
                                    LastPlayed = int.Parse(splitText[1]),
                                    CurrBlockAccessLevel = int.Parse(splitText[2]),
                                    BackPackOpen = int.Parse(splitText[3]),
                                    MessagesOpen = int.Parse(splitText[4]),
                                    PlayTime = float.Parse(splitText[5], NumberFormatInfo.InvariantInfo),
                                    CurrEnergy = int.Parse(splitText[6]),
                                    CurrPrimaryGun = int.Parse(splitText[7]),
                                    CurrSecondaryGun = int.Parse(splitText[8]),
                                    NumRansomItemsToGet = int.Parse(splitText[9]),
                                    NumRansomItemsGot = int.Parse(splitText[10]),
                                    MiniMapScale = float.Parse(splitText[11], NumberFormatInfo.InvariantInfo),
                                    MiniMapX = float.Parse(splitText[12], NumberFormatInfo.InvariantInfo),
                                    MiniMapY = float.Parse(splitText[13], NumberFormatInfo.InvariantInfo),
                                    StatsShipTime = float.Parse(splitText[14], NumberFormatInfo.InvariantInfo),
                                    HUDTabGroup = int.Parse(splitText[15]),
                                    MsgFirstBackpackFull = int.Parse(splitText[16]) == 1,
                                    MsgFirstLowHealth = int.Parse(splitText[17]) == 1,
                                    MsgFirstLowOxygen = int.Parse(splitText[18]) == 1,
                                    MsgFirstMiningMadness = int.Parse(splitText[19]) == 1,
                                    MsgFirstOutOfFuel = int.Parse(splitText[20]) == 1,
                                    MsgFirstStuckInWeb = int.Parse(splitText[21]) == 1,
                                    MsgFirstHitTerrator = int.Parse(splitText[22]) == 1,
                                    MsgFirstSeenTerrator = int.Parse(splitText[23]) == 1,
                                    TotalValueItemFound = int.Parse(splitText[24]),
                                    MsgFirstInPuzzleRoom = int.Parse(splitText[25]) == 1,
                                    MsgFirstPuzzleComplete = int.Parse(splitText[26]) == 1,
                                    InfoBoxTeleporterIssued = int.Parse(splitText[27]) == 1,
                                    InfoBoxItemOxygenStationIssued = int.Parse(splitText[28]) == 1,
                                    InfoBoxPhysBlockIssued = int.Parse(splitText[29]) == 1,
                                    InfoBoxPuzzleResetIssued = int.Parse(splitText[30]) == 1,
                                    DifficultyLevel = int.Parse(splitText[31]),
                                    InfoBoxItemDoorButtonIssued = ConvertInt(splitText[32]) == 1,
                                    InfoBoxItemTeleporterIssued = ConvertInt(splitText[33]) == 1,
                                    InfoBoxItemPuzzleChestIssued = ConvertInt(splitText[34]) == 1,
                                    InfoBoxItemGraveIssued = ConvertInt(splitText[35]) == 1,
                                    InfoBoxDoorZapIssued = ConvertInt(splitText[36]) == 1,
                                    InfoBoxItemPortalIssued = ConvertInt(splitText[37]) == 1,
                                    GameName = splitText[38],
                                    MsgFirstPuzzleCompleteTerrator = int.Parse(splitText[39]) == 1,
                                    MsgFirstGetWowium = ConvertInt(splitText[40]) == 1,
                                    MsgFirstTerratorWarningAura = ConvertInt(splitText[41]) == 1,
                                    MsgFirstTerratorWarningTartarus = ConvertInt(splitText[42]) == 1,
                                    MsgFirstTerratorWarningMetis = ConvertInt(splitText[43]) == 1,
                                    MsgFirstTerratorWarningLelantos = ConvertInt(splitText[44]) == 1,
                                    MsgFirstSale = ConvertInt(splitText[45]) == 1,
                                    Finished = int.Parse(splitText[46]),
                                    AuraTeleportedFrom = ConvertInt(splitText[47]),
                                    DevInfoOpen = ConvertInt(splitText[48]),
                                    PanelInventoryLocked = ConvertInt(splitText[49]) == 1,
                                    PanelCustomizationLocked = ConvertInt(splitText[50]) == 1,
                                    TutorialStage = ConvertInt(splitText[51]),
                                    TutorialFirstStage00Message00 = ConvertInt(splitText[52]) == 1,
                                    TutorialFirstStage00Message01 = ConvertInt(splitText[53]) == 1,
                                    TutorialFirstStage00Message02 = ConvertInt(splitText[54]) == 1,
                                    TutorialFirstStage00Message03 = ConvertInt(splitText[55]) == 1,
                                    TutorialFirstStage00Message04 = ConvertInt(splitText[56]) == 1,
                                    TutorialFirstStage00Message05 = ConvertInt(splitText[57]) == 1,
                                    TutorialFirstStage00Message06 = ConvertInt(splitText[58]) == 1,
                                    TutorialFirstStage00Message07 = ConvertInt(splitText[59]) == 1,
                                    TutorialFirstStage00Message08 = ConvertInt(splitText[60]) == 1,
                                    TutorialFirstStage00Message09 = ConvertInt(splitText[61]) == 1,
                                    TutorialFirstStage01Message00 = ConvertInt(splitText[62]) == 1,
                                    TutorialFirstStage01Message01 = ConvertInt(splitText[63]) == 1,
                                    TutorialFirstStage01Message02 = ConvertInt(splitText[64]) == 1,
                                    TutorialFirstStage01Message03 = ConvertInt(splitText[65]) == 1,
                                    TutorialFirstStage01Message04 = ConvertInt(splitText[66]) == 1,
                                    TutorialFirstStage01Message05 = ConvertInt(splitText[67]) == 1,
                                    TutorialFirstStage01Message06 = ConvertInt(splitText[68]) == 1,
                                    TutorialFirstStage01Message07 = ConvertInt(splitText[69]) == 1,
                                    TutorialFirstStage01Message08 = ConvertInt(splitText[70]) == 1,
                                    TutorialFirstStage01Message09 = ConvertInt(splitText[71]) == 1,
                                    TutorialFirstStage01Message10 = ConvertInt(splitText[72]) == 1,
                                    TutorialFirstStage01Message11 = ConvertInt(splitText[73]) == 1,
                                    TutorialFirstStage01Message12 = ConvertInt(splitText[74]) == 1,
                                    TutorialFirstMessageScreen = ConvertInt(splitText[75]) == 1,
                                    TutorialWasShown = ConvertInt(splitText[76]) == 1,
                                    MsgFirstCantMine = ConvertInt(splitText[77]) == 1,
                                    MiniMapFollow = ConvertInt(splitText[78]) == 1,
                                    MiniMapStaticPosX = ConvertFloat(splitText[79]),
                                    MiniMapStaticPosY = ConvertFloat(splitText[80]),
                                    MiniMapIconsPuzzles = ConvertInt(splitText[81]) == 1,
                                    MiniMapIconsPortals = ConvertInt(splitText[82]) == 1,
                                    MiniMapIconsItems = ConvertInt(splitText[83]) == 1,

                                    MiniMapMetisIconsItems1Type = ConvertInt(splitText[84]),
                                    MiniMapMetisIconsItems1ID = ConvertInt(splitText[85]),
                                    MiniMapMetisIconsItems2Type = ConvertInt(splitText[86]),
                                    MiniMapMetisIconsItems2ID = ConvertInt(splitText[87]),
                                    MiniMapMetisIconsItems3Type = ConvertInt(splitText[88]),
                                    MiniMapMetisIconsItems3ID = ConvertInt(splitText[89]),

                                    MiniMapTartarusIconsItems1Type = ConvertInt(splitText[90]),
                                    MiniMapTartarusIconsItems1ID = ConvertInt(splitText[91]),
                                    MiniMapTartarusIconsItems2Type = ConvertInt(splitText[92]),
                                    MiniMapTartarusIconsItems2ID = ConvertInt(splitText[93]),
                                    MiniMapTartarusIconsItems3Type = ConvertInt(splitText[94]),
                                    MiniMapTartarusIconsItems3ID = ConvertInt(splitText[95]),

                                    MiniMapLelantosIconsItems1Type = ConvertInt(splitText[96]),
                                    MiniMapLelantosIconsItems1ID = ConvertInt(splitText[97]),
                                    MiniMapLelantosIconsItems2Type = ConvertInt(splitText[98]),
                                    MiniMapLelantosIconsItems2ID = ConvertInt(splitText[99]),
                                    MiniMapLelantosIconsItems3Type = ConvertInt(splitText[100]),
                                    MiniMapLelantosIconsItems3ID = ConvertInt(splitText[101]),

                                    MiniMapAuraIconsItems1Type = ConvertInt(splitText[102]),
                                    MiniMapAuraIconsItems1ID = ConvertInt(splitText[103]),
                                    MiniMapAuraIconsItems2Type = ConvertInt(splitText[104]),
                                    MiniMapAuraIconsItems2ID = ConvertInt(splitText[105]),
                                    MiniMapAuraIconsItems3Type = ConvertInt(splitText[106]),
                                    MiniMapAuraIconsItems3ID = ConvertInt(splitText[107]),

                                    MsgPirateNag00 = ConvertInt(splitText[108]) == 1,
                                    MsgPirateNag01 = ConvertInt(splitText[109]) == 1,
                                    MsgPirateNag02 = ConvertInt(splitText[110]) == 1,
                                    MsgPirateNag03 = ConvertInt(splitText[111]) == 1,
                                    MsgPirateNag04 = ConvertInt(splitText[112]) == 1,
                                    MsgPirateNag05 = ConvertInt(splitText[113]) == 1,

                                    MsgPirateNagMetis00 = ConvertInt(splitText[114]) == 1,
                                    MsgPirateNagMetis01 = ConvertInt(splitText[115]) == 1,
                                    MsgPirateNagMetis02 = ConvertInt(splitText[116]) == 1,
                                    MsgPirateNagMetis03 = ConvertInt(splitText[117]) == 1,
                                    MsgPirateNagMetis04 = ConvertInt(splitText[118]) == 1,

                                    MsgPirateNagTartarus00 = ConvertInt(splitText[119]) == 1,
                                    MsgPirateNagTartarus01 = ConvertInt(splitText[120]) == 1,
                                    MsgPirateNagTartarus02 = ConvertInt(splitText[121]) == 1,
                                    MsgPirateNagTartarus03 = ConvertInt(splitText[122]) == 1,
                                    MsgPirateNagTartarus04 = ConvertInt(splitText[123]) == 1,
                                    MsgPirateNagTartarus05 = ConvertInt(splitText[124]) == 1,
                                    MsgPirateNagTartarus06 = ConvertInt(splitText[125]) == 1,

                                    MsgPirateNagLelantos00 = ConvertInt(splitText[126]) == 1,
                                    MsgPirateNagLelantos01 = ConvertInt(splitText[127]) == 1,
                                    MsgPirateNagLelantos02 = ConvertInt(splitText[128]) == 1,
                                    MsgPirateNagLelantos03 = ConvertInt(splitText[129]) == 1,
                                    MsgPirateNagLelantos04 = ConvertInt(splitText[130]) == 1,
                                    MsgPirateNagLelantos05 = ConvertInt(splitText[131]) == 1,
                                    MsgPirateNagLelantos06 = ConvertInt(splitText[132]) == 1,

                                    MsgPirateNagAura00 = ConvertInt(splitText[133]) == 1,
                                    MsgPirateNagAura01 = ConvertInt(splitText[134]) == 1,
                                    MsgPirateNagAura02 = ConvertInt(splitText[135]) == 1,
                                    MsgPirateNagAura03 = ConvertInt(splitText[136]) == 1,
                                    MsgPirateNagAura04 = ConvertInt(splitText[137]) == 1,
                                    MsgPirateNagAura05 = ConvertInt(splitText[138]) == 1,

                                    MsgPirateNagPassedTutorialDoor = ConvertInt(splitText[139]) == 1,
                                    MsgPirateNagMistyLastTeleportNon = ConvertInt(splitText[140]) == 1,

                                    MsgAiNag00 = ConvertInt(splitText[141]) == 1,
                                    MsgAiNag01 = ConvertInt(splitText[142]) == 1,
                                    MsgAiNag02 = ConvertInt(splitText[143]) == 1,
                                    MsgAiNag03 = ConvertInt(splitText[144]) == 1,
                                    MsgAiNag04 = ConvertInt(splitText[145]) == 1,
                                    MsgAiNag05 = ConvertInt(splitText[146]) == 1,

                                    MsgAiNagMetis00 = ConvertInt(splitText[147]) == 1,
                                    MsgAiNagMetis01 = ConvertInt(splitText[148]) == 1,

                                    MsgAiNagTartarus00 = ConvertInt(splitText[149]) == 1,

                                    MsgAiNagLelantos00 = ConvertInt(splitText[150]) == 1,
                                    MsgAiNagLelantos01 = ConvertInt(splitText[151]) == 1,

                                    MsgAiNagAura00 = ConvertInt(splitText[152]) == 1,

                                    TutorialFirstStageExtraMessage00 = ConvertInt(splitText[153]) == 1,

                                    ShipSelectedPlanet = ConvertInt(splitText[154]),

                                    MsgStuckInCreebleWebTimes = ConvertInt(splitText[155]),
                                    MsgBeenInLavaTimes = ConvertInt(splitText[156]),
                                    MsgBeenInFrozenWaterTimes = ConvertInt(splitText[157]),
                                    MsgPoisenedByToxicWaterTimes = ConvertInt(splitText[158]),
                                    MsgLelantosPortalActivationTimes = ConvertInt(splitText[159]),

                                    BeenToAuraTerratorCave = ConvertInt(splitText[160]) == 1,

                                    FinalChestAvailable = ConvertInt(splitText[161]) == 1,

                                    PuzzlesSolvedInOrder = ConvertInt(splitText[162]) == 1,
                                    LastPuzzleSolved = ConvertInt(splitText[163]),

                                    MsgFirstPuzzleCrush = ConvertInt(splitText[164]) == 1,

                                    CreatedInVersion = ConvertFloat(splitText[165]),

                                    MsgPirateNagTartarus07 = ConvertInt(splitText[166]) == 1,
                                    MsgPirateNagTartarus08 = ConvertInt(splitText[167]) == 1,
                                    MsgPirateNagTartarus09 = ConvertInt(splitText[168]) == 1,

                                    MsgPirateNagLelantos07 = ConvertInt(splitText[169]) == 1,
                                    HelliumInBackpack = ConvertInt(splitText[170]),
                                    KatorRollAttacksHits = ConvertInt(splitText[171]),

                                    AuraSeenSecretTeleporter = ConvertInt(splitText[172]) == 1,

                                    WorldMapPuzzleIcons = ConvertInt(splitText[173]) == 1,
                                    WorldMapPortalIcons = ConvertInt(splitText[174]) == 1,
                                    WorldMapItemIcons = ConvertInt(splitText[175]) == 1,
                                    WorldMapMiscIcons = ConvertInt(splitText[176]) == 1,

                                    MiniMapIconsMisc = ConvertInt(splitText[177]) == 1,

                                    TutorialWorldMapMessage = ConvertInt(splitText[178]) == 1,

                                    GameCompleteTeleportMsg = ConvertInt(splitText[179]) == 1,

                                    DemoGotAllItems = ConvertInt(splitText[180]),
                                    TutorialControllerPressedLB = ConvertInt(splitText[181]) == 1,

                                    ModifiedDifficulty = ConvertInt(splitText[182]) == 1
                                };
                                break;
                            }
                        case Tables.LiquidData:
                            {
                                // Type and id are integers; position, width and height are
                                // invariant floats. All six columns must be present.
                                returnData = new DataFields.LiquidData
                                {
                                    LiquidType = int.Parse(splitText[0]),
                                    LiquidID = int.Parse(splitText[1]),
                                    LiquidPosX = float.Parse(splitText[2], NumberFormatInfo.InvariantInfo),
                                    LiquidPosY = float.Parse(splitText[3], NumberFormatInfo.InvariantInfo),
                                    LiquidWidth = float.Parse(splitText[4], NumberFormatInfo.InvariantInfo),
                                    LiquidHeight = float.Parse(splitText[5], NumberFormatInfo.InvariantInfo)
                                };
                                break;
                            }
                        case Tables.ItemData:
                            {
                                // The colour columns at index 2 and indices 4 to 7 stay raw
                                // strings for the caller to interpret. Only the light intensity at
                                // index 3 is parsed here.
                                returnData = new DataFields.ItemData
                                {
                                    ItemType = int.Parse(splitText[0]),
                                    ItemID = int.Parse(splitText[1]),
                                    LightColor = splitText[2],
                                    LightColorIntensity = float.Parse(splitText[3], NumberFormatInfo.InvariantInfo),
                                    Particle1StartColor = splitText[4],
                                    Particle1EndColor = splitText[5],
                                    Particle2StartColor = splitText[6],
                                    Particle2EndColor = splitText[7]
                                };
                                break;
                            }
                        case Tables.ChestData:
                            {
                                // All three columns are required integers. Allocated keeps the raw
                                // value from index 2.
                                returnData = new DataFields.ChestData
                                {
                                    ItemType = int.Parse(splitText[0]),
                                    ItemID = int.Parse(splitText[1]),
                                    Allocated = int.Parse(splitText[2])
                                };
                                break;
                            }
                        case Tables.EnemySpawnTemplates:
                            {
                                // byte.Parse limits the template id to 0 through 255. A larger or
                                // negative value throws an OverflowException and ends the
                                // enumeration with the file closed by the using block.
                                returnData = new DataFields.EnemySpawnTemplates
                                {
                                    EnemySpawnTemplateID = byte.Parse(splitText[0]),
                                    EnemySpawnType = int.Parse(splitText[1]),
                                    EnemySpawnWeight = int.Parse(splitText[2]),
                                    EnemySpawnMultiplier = float.Parse(splitText[3], NumberFormatInfo.InvariantInfo)
                                };
                                break;
                            }
                        case Tables.LevelData:
                            {
                                // From index 4, colours alternate with their intensities: each
                                // colour string is followed by an invariant float intensity,
                                // except ColorAmbient at index 12, which has none. The width and
                                // height at indices 0 and 1 are required integers.
                                returnData = new DataFields.LevelData
                                {
                                    LevelWidth = int.Parse(splitText[0]),
                                    LevelHeight = int.Parse(splitText[1]),
                                    StartPosX = float.Parse(splitText[2], NumberFormatInfo.InvariantInfo),
                                    StartPosY = float.Parse(splitText[3], NumberFormatInfo.InvariantInfo),
                                    ColorBackgroundSpot = splitText[4],
                                    ColorBackgroundSpotIntensity = float.Parse(splitText[5], NumberFormatInfo.InvariantInfo),
                                    ColorPlayerSpot = splitText[6],
                                    ColorPlayerSpotIntensity = float.Parse(splitText[7], NumberFormatInfo.InvariantInfo),
                                    ColorPlayerSpotEnh = splitText[8],
                                    ColorPlayerSpotEnhIntensity = float.Parse(splitText[9], NumberFormatInfo.InvariantInfo),
                                    ColorPlayerSpotClose = splitText[10],
                                    ColorPlayerSpotCloseIntensity = float.Parse(splitText[11], NumberFormatInfo.InvariantInfo),
                                    ColorAmbient = splitText[12]
                                };
                                break;
                            }
                        case Tables.ItemWorldCounts:
                            {
                                // The one case where the record type's name differs from the
                                // Tables member: ItemWorldCounts builds an ItemWorldCountsData,
                                // and the caller must cast to that type.
                                returnData = new DataFields.ItemWorldCountsData
                                {
                                    ItemType = int.Parse(splitText[0]),
                                    ItemID = int.Parse(splitText[1]),
                                    Total = int.Parse(splitText[2])
                                };
                                break;
                            }
                    }

                    // Yields once per line, including lines of tables with no case, where the
                    // value is null. Execution pauses here with the exclusive handle still open
                    // until the caller asks for the next element.
                    yield return returnData;
                }
            }
            if (fileStream != null)
            {
                fileStream.Close();
            }
            // Reached only when every line was read without an exception and the caller enumerated
            // to the end. An early break, a parse failure or a failed open skips the report.
            // Example: an existing zero-byte settings file yields no records, leaves readData
            // false, and is reported with False and False. The single | evaluates both bools,
            // which gives the same result as || here.
            if (table == Tables.SettingsData && (!readData | settingsBadFlag))
            {
                // Sends the table, path, both flags and free drive space to the stats server. The
                // flags appear as the bool text "True" or "False", joined with the same pipe
                // separator the data files use.
                Globals.StatsServer.UploadStats("TYPE99|011|" + table + "|" + fn + "|CORRUPT FILE|" + readData + "|" + settingsBadFlag + "|" + GetDriveSpace());
                // Writes the same details to the local log, without the stats prefix.
                Utils.Log.Write("ReadDataFile: " + table + "|" + fn + "|CORRUPT FILE|" + readData + "|" + settingsBadFlag + "|" + GetDriveSpace());
            }
        }
    }
    #endregion
}
