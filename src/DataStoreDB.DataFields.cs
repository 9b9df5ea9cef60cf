/*
 * Declares the plain data classes, nested inside DataStoreDB, that hold game progress, settings,
 * key bindings, inventory, pirate lists and messages, per-object states, sprite references and map
 * grid cells; none of them carry behavior. GameData is partial, so the members here merge at
 * compile time with any declared in other parts of that class. Nullable properties let null mean
 * "never set", which differs from false or zero. The grid records start every byte field at
 * Consts.DB_INFO.NULL_VALUE, so an unfilled field can be told apart from a real ID of zero.
 */
using System;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Audio;

public partial class DataStoreDB : MonoBehaviour
{
    // Thanks to writing in C#, this can be partial classes merged at compile into a single class, allowing to split them into smaller files
    public partial class DataFields
    {
        public partial class GameData
        {
            /// <summary>
            /// Each bool? flag has three states: null (never written), false and true, so a check
            /// such as `== true` treats null like false, while `!= false` treats null like true.
            /// </summary>
            public bool? MsgPirateNagLelantos06 { get; set; }
            public bool? MsgPirateNagAura00 { get; set; }
            public bool? MsgPirateNagAura01 { get; set; }
            public bool? MsgPirateNagAura02 { get; set; }
            public bool? MsgPirateNagAura03 { get; set; }
            public bool? MsgPirateNagAura04 { get; set; }
            public bool? MsgPirateNagAura05 { get; set; }
            public bool? MsgPirateNagPassedTutorialDoor { get; set; }
            public bool? MsgPirateNagMistyLastTeleportNon { get; set; }
            public bool? MsgAiNag00 { get; set; }
            public bool? MsgAiNag01 { get; set; }
            public bool? MsgAiNag02 { get; set; }
            public bool? MsgAiNag03 { get; set; }
            public bool? MsgAiNag04 { get; set; }
            public bool? MsgAiNag05 { get; set; }
            public bool? MsgAiNagMetis00 { get; set; }
            public bool? MsgAiNagMetis01 { get; set; }
            public bool? MsgAiNagTartarus00 { get; set; }
            public bool? MsgAiNagLelantos00 { get; set; }
            public bool? MsgAiNagLelantos01 { get; set; }
            public bool? MsgAiNagAura00 { get; set; }
            public bool? TutorialFirstStageExtraMessage00 { get; set; }
            /// <summary>
            /// The int? values start as null rather than 0, so readers must decide how to treat a
            /// missing value.
            /// </summary>
            public int? ShipSelectedPlanet { get; set; }
            /// <summary>
            /// These "Times" counters are int?, and C# lifted arithmetic keeps null, so
            /// `MsgStuckInCreebleWebTimes + 1` on a null value stays null; an increment needs `(x
            /// ?? 0) + 1` to move it to 1.
            /// </summary>
            public int? MsgStuckInCreebleWebTimes { get; set; }
            public int? MsgBeenInLavaTimes { get; set; }
            public int? MsgBeenInFrozenWaterTimes { get; set; }
            public int? MsgPoisenedByToxicWaterTimes { get; set; }
            public int? MsgLelantosPortalActivationTimes { get; set; }
            public bool? BeenToAuraTerratorCave { get; set; }
            public bool? FinalChestAvailable { get; set; }

            public bool? PuzzlesSolvedInOrder { get; set; }
            public int? LastPuzzleSolved { get; set; }
            public bool? MsgFirstPuzzleCrush { get; set; }
            /// <summary>
            /// As a float? this is null until assigned, which separates progress data where it was
            /// never set from data that stores an actual number.
            /// </summary>
            public float? CreatedInVersion { get; set; }

            public bool? MsgPirateNagTartarus07 { get; set; }
            public bool? MsgPirateNagTartarus08 { get; set; }
            public bool? MsgPirateNagTartarus09 { get; set; }
            public bool? MsgPirateNagLelantos07 { get; set; }

            /// <summary>
            /// This is a nullable count, so an absent value is null rather than 0 until something
            /// assigns it.
            /// </summary>
            public int? HelliumInBackpack { get; set; }

            public int? KatorRollAttacksHits { get; set; }
            public bool? AuraSeenSecretTeleporter { get; set; }

            /// <summary>
            /// The map and minimap icon toggles are bool? like the message flags, so null separates
            /// "never chosen" from an explicit on or off.
            /// </summary>
            public bool? WorldMapPuzzleIcons { get; set; }
            public bool? WorldMapPortalIcons { get; set; }
            public bool? WorldMapItemIcons { get; set; }
            public bool? WorldMapMiscIcons { get; set; }
            public bool? MiniMapIconsMisc { get; set; }

            public bool? TutorialWorldMapMessage { get; set; }
            
            public bool? GameCompleteTeleportMsg { get; set; }

            /// <summary>
            /// This is an int? rather than a bool?, so it can hold more than two set values besides
            /// null.
            /// </summary>
            public int? DemoGotAllItems { get; set; }

            public bool? TutorialControllerPressedLB { get; set; }

            public bool? ModifiedDifficulty { get; set; }
        }


        /// <summary>
        /// A new binding starts with MouseButton, ControllerButton and ControllerButtonMod at -1,
        /// while KeyID and KeyCode start at the C# default of 0, so only the -1 fields differ from
        /// a zero that was assigned on purpose.
        /// </summary>
        public class SettingsKeyBindData
        {
            public int KeyID;
            public int KeyCode;
            public int MouseButton = -1;
            public int ControllerButton = -1;
            public int ControllerButtonMod = -1;
        }

        /// <summary>
        /// A new SettingsData starts from the initializer values below; fields without one start at
        /// 0 or the empty string, and the nullable properties start at null.
        /// </summary>
        public class SettingsData
        {
            /// <summary>
            /// HUDAlpha starts at 0.7 rather than the 1f used by the other HUD multipliers.
            /// </summary>
            public float HUDAlpha = 0.7f;
            public float? VersionNum { get; set; }
            public int? ZoomLevel { get; set; }
            /// <summary>
            /// Width and height start at -1, a value no real pixel size can take, so a fresh
            /// instance is told apart from one holding a chosen resolution.
            /// </summary>
            public int GraphicsResWidth = -1;
            public int GraphicsResHeight = -1;
            /// <summary>
            /// GraphicsWindowMode starts at 2, not 0, so code that compares it against 0 on a new
            /// instance will not match.
            /// </summary>
            public int GraphicsWindowMode = 2;
            public float GraphicsBrightness = 1f;
            public float AudioVolMaster = 1f;
            public float AudioVolMusic = 1f;
            public float AudioVolEffects = 1f;
            public float AudioVolButtonClick = 1f;
            /// <summary>
            /// HUDscale and the HUDScale... fields below are separate floats that each start at 1f,
            /// so changing one leaves the others unchanged.
            /// </summary>
            public float HUDscale = 1f;
            public int unused;
            public int SoundMuteAll;
            public string SerialKey = "";
            public int GraphicsVSync;
            public int GraphicsFPS;
            public int ColorBlindFlag;
            /// <summary>
            /// LockMouse is an int? while most other settings flags are plain ints, so it can be
            /// null on a new instance.
            /// </summary>
            public int? LockMouse { get; set; }
            public float HUDScaleInfo = 1f;
            public float HUDScaleMiniMap = 1f;
            public float HUDScaleInventory = 1f;
            public float HUDScaleScannerIcons = 1f;
            public float HUDScalePopups = 1f;
            public int? ControllerEnabled { get; set; }
            /// <summary>
            /// There are six dead zone values (LSH, LSV, RSH, RSV, LT, RT), each a float? that
            /// stays null until assigned.
            /// </summary>
            public float? ControllerDeadZoneLSH { get; set; }
            public float? ControllerDeadZoneLSV { get; set; }
            public float? ControllerDeadZoneRSH { get; set; }
            public float? ControllerDeadZoneRSV { get; set; }
            public float? ControllerDeadZoneLT { get; set; }
            public float? ControllerDeadZoneRT { get; set; }
            public int? ControllerHideCursor { get; set; }
            public int? DontSendTestInfo { get; set; }
            public int? ControllerAutoAimEnemies { get; set; }
            public int? ControllerAutoAimSomethings { get; set; }
            public bool? ShownControllerWarning { get; set; }
            /// <summary>
            /// From here on, fields use plain types with initializers, so they always hold a value
            /// on a new instance and never hold null.
            /// </summary>
            public int RunInBackground = 0;
            public float ShakeEffectMul = 1;
            public int FogFlag = 1;
            public float AudioVolMining = 1;
            public float AudioVolVoices = 1;
            public int SkipTutorial = 0;
            public int HUDCursorSize = 0; // 0 - Normal, 1 - Small
            public int TextureLevel = 0;
        }

        // Data fields for saving the inventory state
        public class GameInventoryData
        {
            /// <summary>
            /// Each record holds one item identified by ItemType and ItemID, with separate counts
            /// for inventory, backpack, selling and ransom.
            /// </summary>
            public int ItemType;
            public int ItemID;
            public int ItemInvCount;
            public int ItemBackPackCount;
            public int ItemBackPackChildIdx;
            public int ItemPirateListGroup;
            /// <summary>
            /// These initializers match the C# defaults (false and 0), so removing them would not
            /// change a new instance.
            /// </summary>
            public bool ItemLocked = false;
            public bool PlayerSeen = false;
            public int UnitActualPrice = 0;
            public int NewItems = 0;
            public int ItemSellCount = 0;
            public int ItemRansomCount = 0;
            public int ItemOrigPirateGroup = 0;
        }

        

        // Data fields for Pirate Needs list
        public class GamePirateListData
        {
            /// <summary>
            /// One needs-list entry is placed by GroupID, GroupType and SubGroup and tracks
            /// NeededQty against GivenQty.
            /// </summary>
            public int GroupID;
            public int GroupType;
            public int SubGroup;
            public int ItemType;
            /// <summary>
            /// ItemIDs is a single string, unlike the int ItemID used in the other records, so one
            /// entry can carry more than one ID in text form.
            /// </summary>
            public string ItemIDs;
            public int NeededQty;
            public int GivenQty;
        }

        // Data fields for Pirate Message
        public class GamePirateMessageData
        {
            /// <summary>
            /// Issued and Read are ints rather than bools, while Pirate is a bool; Order is an int
            /// that can be sorted on.
            /// </summary>
            public int MsgID;
            public int Issued;
            public int Read;
            public bool Pirate;
            public int Order;
            /// <summary>
            /// The three string arguments travel with the message ID as separate fields, so a
            /// message can carry at most three of them.
            /// </summary>
            public string Arg1;
            public string Arg2;
            public string Arg3;            
        }

        // Data fields for Item info statistics
        public class GameItemStatsData
        {
            public int ItemType;
            public int ItemID;
            public int Found;
        }

        // Data fields for miscellanious statistics
        public class GameMiscStatsData
        {
            /// <summary>
            /// Counter is a float, so counts stored here can hold fractions and lose exactness past
            /// the range of float precision.
            /// </summary>
            public float Counter;
        }

        // Data fields for Teleport Portal states
        public class GameTeleporterData
        {
            /// <summary>
            /// Teleporter positions are ints, unlike the float PosX and PosY in GamePhysObjData.
            /// </summary>
            public int TeleporterID;
            public int TeleporterStatus;
            public int TeleporterPosX;
            public int TeleporterPosY;
        }

        // Data fields for Physics Object (Packett) with Item(s) inside
        public class GamePacketItemData
        {
            /// <summary>
            /// A packet record ties one item (type, ID, quantity) to a fixture given by FixtureType
            /// and FixtureID.
            /// </summary>
            public int FixtureType;
            public int FixtureID;
            public int PacketItemType;
            public int PacketItemID;
            public int PacketItemQty;
        }

        // Data fields for Puzzle Chest open state
        public class GamePuzzleChestData
        {
            public int ChestID;
            public int ChestState;
        }

        // Data fields for Physics Object state
        public class GamePhysObjData
        {
            /// <summary>
            /// Positions are floats, so an object can sit between whole grid coordinates.
            /// </summary>
            public int ObjectType;
            public int ObjectID;
            public float PosX;
            public float PosY;
        }

        // Data fields for Physics Object state
        public class GamePhysObjPackItemData
        {
            /// <summary>
            /// This has the same item triple as GamePacketItemData but is keyed by ObjectType and
            /// ObjectID instead of a fixture.
            /// </summary>
            public int ObjectType;
            public int ObjectID;
            public int PacketItemType;
            public int PacketItemID;
            public int PacketItemQty;
        }

        // Data fields for Door open state
        public class GameDoorData
        {
            public int DoorID;
            public int DoorState;
        }

        // Data fields for Oxygen obstruction fraction
        public class GameOxygenData
        {
            public int OxygenID;
            /// <summary>
            /// Each record pairs an OxygenID with one float OxygenLevel.
            /// </summary>
            public float OxygenLevel;
        }

        /// <summary>
        /// A sprite entry is found by SpriteType, SpriteID and SpriteSubType and points into an
        /// atlas through AtlasID and the three AtlasIndex fields.
        /// </summary>
        public class SpriteData
        {
            public int SpriteType;
            public int SpriteID;
            public int SpriteSubType;
            public int AtlasID;
            public int AtlasIndexStart;
            public int AtlasIndexNum;
            public int AtlasIndexRandomNum;
        };

        /// <summary>
        /// Apart from Seen, which starts false, every field is a byte, so each value must fit in 0
        /// to 255. Because NULL_VALUE is itself one of those bytes, a real value equal to it would
        /// look unset.
        /// </summary>
        public class GameGridData
        { 
            public bool Seen;
            /// <summary>
            /// Block positions are bytes, so a grid coordinate above 255 cannot be stored in this
            /// record.
            /// </summary>
            public byte BlockPosX = Consts.DB_INFO.NULL_VALUE;
            public byte BlockPosY = Consts.DB_INFO.NULL_VALUE;
            public byte BlockID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteFaceID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeTopID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeBtmID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeSideLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeSideRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnTopOutLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnTopOutRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnTopInLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnTopInRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnBtmOutLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnBtmOutRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnBtmInLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnBtmInRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnDiagLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnDiagRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteCrackID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteItemID = Consts.DB_INFO.NULL_VALUE;
            public byte CrackStage = Consts.DB_INFO.NULL_VALUE;
            public byte ItemType = Consts.DB_INFO.NULL_VALUE;
            public byte ItemID = Consts.DB_INFO.NULL_VALUE;
            public byte FixtureType = Consts.DB_INFO.NULL_VALUE;
            public byte FixtureID = Consts.DB_INFO.NULL_VALUE;
            public byte PhysBlockType = Consts.DB_INFO.NULL_VALUE;
            public byte PhysBlockID = Consts.DB_INFO.NULL_VALUE;
            public byte WebType = Consts.DB_INFO.NULL_VALUE;
            public byte PhysBlockEmColorID = Consts.DB_INFO.NULL_VALUE;
            public byte DoorPathDecalFaceID = Consts.DB_INFO.NULL_VALUE;
            public byte DoorPathDecalRot = Consts.DB_INFO.NULL_VALUE;
            public byte MagneticPath = Consts.DB_INFO.NULL_VALUE;
            /// <summary>
            /// Each cell has five fixed spawn slots plus a multiplier and a jail byte, so it can
            /// hold no more than five spawn IDs.
            /// </summary>
            public byte EnemiesSpawnID1 = Consts.DB_INFO.NULL_VALUE;
            public byte EnemiesSpawnID2 = Consts.DB_INFO.NULL_VALUE;
            public byte EnemiesSpawnID3 = Consts.DB_INFO.NULL_VALUE;
            public byte EnemiesSpawnID4 = Consts.DB_INFO.NULL_VALUE;
            public byte EnemiesSpawnID5 = Consts.DB_INFO.NULL_VALUE;
            public byte EnemiesSpawnMultiplier = Consts.DB_INFO.NULL_VALUE;
            public byte EnemiesSpawnJail = Consts.DB_INFO.NULL_VALUE;
            public byte JaxerData = Consts.DB_INFO.NULL_VALUE;
        };

        // Data fields for Puzzle resetting
        public class GameGridPuzzleResetData
        {
            /// <summary>
            /// This record repeats the block and sprite fields of GameGridData and adds
            /// PuzzleGroupID, leaving out the item, fixture, web, enemy and path fields.
            /// </summary>
            public byte BlockPosX = Consts.DB_INFO.NULL_VALUE;
            public byte BlockPosY = Consts.DB_INFO.NULL_VALUE;
            public byte BlockID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteFaceID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeTopID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeBtmID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeSideLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeSideRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnTopOutLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnTopOutRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnTopInLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnTopInRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnBtmOutLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnBtmOutRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnBtmInLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnBtmInRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnDiagLID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteEdgeCrnDiagRID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteCrackID = Consts.DB_INFO.NULL_VALUE;
            public byte SpriteItemID = Consts.DB_INFO.NULL_VALUE;
            public byte PhysBlockType = Consts.DB_INFO.NULL_VALUE;
            public byte PhysBlockID = Consts.DB_INFO.NULL_VALUE;
            /// <summary>
            /// The Fields enum below numbers these 23 fields from 0 (BlockPosX) to 22
            /// (PuzzleGroupID) in declaration order. Adding or moving a field without the same
            /// change there shifts every number after it.
            /// </summary>
            public byte PuzzleGroupID = Consts.DB_INFO.NULL_VALUE;

            // Field numbers in record order
            public enum Fields { BlockPosX, BlockPosY, BlockID, SpriteFaceID, SpriteEdgeTopID, SpriteEdgeBtmID, SpriteEdgeSideLID, SpriteEdgeSideRID, SpriteEdgeCrnTopOutLID, SpriteEdgeCrnTopOutRID, SpriteEdgeCrnTopInLID, SpriteEdgeCrnTopInRID, SpriteEdgeCrnBtmOutLID, SpriteEdgeCrnBtmOutRID, SpriteEdgeCrnBtmInLID, SpriteEdgeCrnBtmInRID, SpriteEdgeCrnDiagLID, SpriteEdgeCrnDiagRID, SpriteCrackID, SpriteItemID, PhysBlockType, PhysBlockID, PuzzleGroupID }
        };
    }
    

    /// <summary>
    /// FixtureData sits directly in DataStoreDB rather than in DataFields and holds Color32 values,
    /// which are four bytes (RGBA).
    /// </summary>
    public class FixtureData
    {
        public Color32 LightColor;
        /// <summary>
        /// The intensity is a separate float, so it can scale the light beyond what the byte
        /// channels of LightColor can express.
        /// </summary>
        public float LightColorIntensity;
        public Color32 ParticleStartColor;
        public Color32 ParticleEndColor;
    }
}
