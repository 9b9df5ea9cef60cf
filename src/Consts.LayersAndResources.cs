/*
 * Holds the game's shared constants: sorting-layer and physics-layer lookups, integer codes for
 * panels, tabs, cursors, pickups and achievements, save-file names and byte markers, and asset
 * path templates. Nothing here has methods, so callers read these values directly, and each string
 * template needs the right number of format arguments. The values in LAYERS.INDEX, LAYERS.MASKS
 * and LAYERS.SORTING_INDEX are resolved at run time from layer names in the project settings, when
 * their nested class is first touched. Every other member is a compile-time constant or a static
 * readonly array. Several groups run in parallel: the achievement arrays are indexed by
 * ACHIEVEMENTS.TYPE, and PICKUPS.TYPES lines up by name with BASE_VAL.
 */
using UnityEngine;

public static partial class Consts
{
    /// <summary>
    /// Three kinds of value live here and cannot be swapped for one another. SORTING_NAMES are
    /// renderer sorting-layer names, INDEX holds single layer numbers from 0 to 31 for comparing
    /// with a GameObject's layer, and MASKS holds bit masks for physics queries. Reading an index
    /// as a mask selects different layers: index 3 read as a mask is binary 11, which means layers
    /// 0 and 1.
    /// </summary>
    public static class LAYERS
    {
        /// <summary>
        /// These are plain string constants, so a typo or a sorting layer renamed in the project
        /// settings is not caught at compile time.
        /// </summary>
        public static class SORTING_NAMES
        {
            public const string ENEMY = "SortLayerTheEnemies";
            public const string ENEMY_SMALL = "SortLayerTheEnemiesSmall";
            public const string ENEMY_EXP = "SortLayerEnemyExp";
            public const string BACKGROUND = "Background";
            public const string BACKGROUND_FAR = "BackgroundFar";
            public const string TILES_FG = "TilesFG";
            public const string TERRATOR = "Terrator";
            public const string TERRATOR_INFRONT = "TerratorInFront";
            public const string ANIM_INFRONT_LIQUID = "SortLayerAnimationsInfrontLiquid";
            public const string ANIMS = "SortLayerAnimations";
            public const string PLAYER = "Player";
            public const string SORT_LAYER_FIXTURES = "SortLayerFixtures";
            public const string SORT_LAYER_PHYS_OBJECTS = "SortLayerPhysObjects";
            public const string SORT_LAYER_PHYS_OBJECTS_SMALL = "SortLayerPhysObjectsSmall";
        }
        public static class SORTING_INDEX
        {
            /// <summary>
            /// NameToID returns the sorting layer's unique ID, the form a renderer's sortingLayerID
            /// takes, not its position in the draw order. It is computed once, when SORTING_INDEX
            /// is first accessed.
            /// </summary>
            public static readonly int UI = SortingLayer.NameToID("UI");
        }
        /// <summary>
        /// Each value is looked up by name once, when this class is first accessed. A name the
        /// project does not define yields -1, and comparisons against -1 never match a real layer,
        /// which is always 0 to 31.
        /// </summary>
        public static class INDEX
        {
            public static readonly int ENEMIES = LayerMask.NameToLayer("LayerTheEnemies");
            public static readonly int ENEMIES_JAIL = LayerMask.NameToLayer("LayerTheEnemiesJail");
            /// <summary>
            /// This resolves to the same layer number as GEOM below, because both look up
            /// "LayerGeometry".
            /// </summary>
            public static readonly int ENEMIES_GEOM = LayerMask.NameToLayer("LayerGeometry");
            public static readonly int ENEMIES_GEOM_JAIL = LayerMask.NameToLayer("LayerGeometryJail");
            public static readonly int DOORS = LayerMask.NameToLayer("LayerTheDoors");
            public static readonly int NO_LIGHT_PLAYER_CLOSE = LayerMask.NameToLayer("LayerNoLightFromPlayerClose");
            public static readonly int BACKGROUND_CAMERA = LayerMask.NameToLayer("BackgroundCamera");
            public static readonly int BACKGROUND_CAMERA_NO_LIGHT = LayerMask.NameToLayer("BackgroundCameraNoLight");
            public static readonly int FLOAT_ENEMIES = LayerMask.NameToLayer("LayerFloatEnemies");
            public static readonly int PHYS_BLOCKS = LayerMask.NameToLayer("LayerThePhysBlocks");
            public static readonly int ENEMIES_TOUCH_TRIGGER = LayerMask.NameToLayer("LayerTheEnemiesTouchTrigger");
            public static readonly int GEOM = LayerMask.NameToLayer("LayerGeometry");
            public static readonly int THE_FIXTURES = LayerMask.NameToLayer("LayerTheFixtures");
        }
        /// <summary>
        /// GetMask sets one bit per named layer and ORs them, so each value can be passed straight
        /// to a physics query's layer-mask argument. For example, if LayerTheEnemies were layer 8
        /// and LayerTheEnemiesJail layer 9, ENEMY_COLLIDERS would be 256 | 512 = 768.
        /// </summary>
        public static class MASKS
        {
            public static readonly int ENEMY_COLLIDERS = LayerMask.GetMask("LayerTheEnemies", "LayerTheEnemiesJail");
            public static readonly int GEOM_COLLIDERS = LayerMask.GetMask("LayerGeometry");
            /// <summary>
            /// This is the union of ENEMY_COLLIDERS and GEOM_COLLIDERS plus the geometry jail
            /// layer, so it covers everything those two masks cover.
            /// </summary>
            public static readonly int REFRESH_COLLIDERS = LayerMask.GetMask("LayerTheEnemies", "LayerTheEnemiesJail", "LayerGeometry", "LayerGeometryJail");
            public static readonly int ENEMY_DONT_SPAWN_NEAR = LayerMask.GetMask("LayerTheEnemies", "LayerTheEnemiesJail", "LayerThePhysBlocks", "LayerThePhysObjects");
            public static readonly int LASER_GUN_HIT = LayerMask.GetMask("LayerTheEnemies", "LayerTheEnemiesJail", "LayerThePhysBlocks", "LayerTheDoors");
            /// <summary>
            /// PUZZLE_ZONE_KILL is a subset of ENEMY_DONT_SPAWN_NEAR, which also includes the
            /// physics-block layer. LASER_GUN_HIT keeps the physics-block layer but swaps the
            /// physics-object layer for the doors layer.
            /// </summary>
            public static readonly int PUZZLE_ZONE_KILL = LayerMask.GetMask("LayerTheEnemies", "LayerTheEnemiesJail", "LayerThePhysObjects");
            public static readonly int PHYS_OBJECTS = LayerMask.GetMask("LayerThePhysObjects");
            public static readonly int THE_PLAYER = LayerMask.GetMask("LayerThePlayer");
            /// <summary>
            /// AOE_DAMAGE_MASK and ENEMIES_TOUCH_TRIGGER name the same single layer and so hold
            /// equal values. AOE_PLAYER_DAMAGE_MASK adds the player layer's bit to that value.
            /// </summary>
            public static readonly int AOE_DAMAGE_MASK = LayerMask.GetMask("LayerTheEnemiesTouchTrigger");
            public static readonly int AOE_PLAYER_DAMAGE_MASK = LayerMask.GetMask("LayerTheEnemiesTouchTrigger", "LayerThePlayer");
            public static readonly int ENEMIES_TOUCH_TRIGGER = LayerMask.GetMask("LayerTheEnemiesTouchTrigger");
        }
    }
    public static class COMPUTER
    {
        /// <summary>
        /// Both defaults resolve to PANELS.TELEPORTER, which is 0, so a new game and the general
        /// case open the same panel.
        /// </summary>
        public const int DEFAULT_PANEL_NEW_GAME = PANELS.TELEPORTER;
        public const int DEFAULT_PANEL = PANELS.TELEPORTER;
        /// <summary>
        /// Real panels are numbered 0 to 3 without gaps, so they can index a four-slot array. NONE
        /// is -1, outside that range, so it cannot be used as an index and has to be handled apart.
        /// </summary>
        public static class PANELS
        {
            public const int NONE = -1;
            public const int TELEPORTER = 0;
            public const int INVENTORY = 1;
            public const int NETWORK = 2;
            public const int CUSTOMIZATION = 3;
        }
    }

    /// <summary>
    /// The values 0, 1 and 2 are distinct codes rather than bit flags, so exactly one start mode is
    /// picked at a time.
    /// </summary>
    public static class ANIM_START
    {
        public const int IMMEDIATE = 0;
        public const int HIDDEN = 1;
        public const int FIRST_FRAME = 2;
    }
    public static class NETWORK
    {
        public const int PIRATE_NUM_MESSAGES = 50;
        /// <summary>
        /// TAB_TYPES and TAB_GROUPS are non-static classes that hold only constants, so their
        /// values are reached through the class name and no instance is ever needed.
        /// </summary>
        public class TAB_TYPES
        {
            public const int MESSAGES = 0;
        }
        public class TAB_GROUPS
        {
            public const int TABS = 0;
            public const int ITEMS = 1;
        }
        public static class PIRATE_LIST
        {
            public static class ADD_TYPES
            {
                public const int MGG = 0;
                public const int ARTEFACT = 1;
            }
            /// <summary>
            /// Six distinct codes run from 0 to 5. Codes 2 and 3 use the same words in swapped
            /// order in their names, yet they are separate values.
            /// </summary>
            public static class GROUP_TYPES
            {
                public const int MSS_RARITY = 0;
                public const int MSS_PLANET = 1;
                public const int ARTEFACT_PLANET_TYPE = 2;
                public const int ARTEFACT_TYPE_PLANET = 3;
                public const int FOSSIL_ANIMAL = 4; // present the Animal in the fossils list, requires too many items at once
                public const int SINGLE_ITEM = 5;
            }
            public static class NAG
            {
                public const int METIS_02_ARTEFACTS_TOTAL = 10;
                public const int METIS_04_NETIUM_TOTAL = 30;
                public const int TARTARUS_01_STATUES = 2;
                public const int TARTARUS_02_DIED_TIMES = 2;
                public const int TARTARUS_04_BATTIUM = 20;
                public const int TARTARUS_05_NIGHTOM = 30;
                public const int LELANTOS_02_GASIUM = 10;
                public const int LELANTOS_03_EATEN_TIMES = 2;
                public const int LELANTOS_04_WEAPON = 3; // >3, for the floater weapons, aerodum
                public const int LELANTOS_06_CRISTILLA = 15;
                public const int AURA_01_DERANIUM = 10;
                public const int AURA_02_ARTEFACTS_TOTAL = 6;
                public const int AURA_03_TELEPORTS = 4; // after spending this amount of time on Aura, send msg to say that there are 2 aliens to find
                public const int ANIOM_NEEDED = 4;
                public const int ROSIUM_NEEDED_FOR_SECOND_MSG = 6;
                public const int TARTARUS_LAVA_SUIT_TIMES = 1; // >= 1, to trigger second msg that Tartarus has something in the magma pools
                public const int LELANTOS_PORTAL_TIMES = 3; // after this number of times entering a portal, send msg to say that Lelantos has something under the poison
                public const int LELANTOS_07_PINTUM_NEEDED = 20; // collect this amount of Pintum, then Vintum needed to build Up_04_ShipTrans
                public const int LELANTOS_07_VINTUM_NEEDED = 10; // collect this amount of Vintum, then Pintum needed to build Up_04_ShipTrans
                public const int TARTARUS_07_HELLIUM_TIMES = 3; // collect helium this amount of times, then suggest that the player should try to cook all the hellium to find out what it is.
                public const int TARTARUS_09_KATOR_HIT_TIMES = 1;
            }
        }
    }

    /// <summary>
    /// The four arrays below are parallel: a TYPE value from 0 to 30 indexes every one of them, and
    /// each holds 31 entries. For example, TYPE.NEVER_GET_EATEN is 16, so ACHIEVE_API_NAME[16] is
    /// "NEVER_GET_EATEN", ACHIEVE_ENABLED[16] is false and ACHIEVE_NAME[16] is "Something's
    /// hungry". A new achievement needs a TYPE constant and an entry at that same position in all
    /// four arrays; otherwise lookups run out of bounds or pick up a neighbour's text.
    /// </summary>
    public static class ACHIEVEMENTS
    {
        /// <summary>
        /// Values run from 0 to 30 with no gaps, in the same order as the array entries below.
        /// </summary>
        public static class TYPE
        {
            public const int MINE_ALL_BLOCKS = 0;
            public const int COLLECT_ALL_MINERALS = 1;
            public const int COLLECT_ALL_GEMS = 2;
            public const int COLLECT_ALL_GASES = 3;
            public const int COLLECT_ALL_ARTEFACTS = 4;
            public const int COLLECT_ALL_FOSSILS = 5;
            public const int DEFEAT_SOMETHING_METIS = 6;
            public const int DEFEAT_SOMETHING_TARTARUS = 7;
            public const int DEFEAT_SOMETHING_LELANTOS = 8;
            public const int DEFEAT_SOMETHING_AURA = 9;
            public const int COLLECT_ALL_MINING_MADNESS = 10;
            public const int COLLECT_ALL_HEARTS = 11;
            public const int COMPLETE_MAGNACER = 12;
            public const int BUILD_ALL_WEAPONS = 13;
            public const int PUSH_ALL_BUTTONS = 14;
            public const int MINE_ALL_ONE_WORLD = 15;
            public const int NEVER_GET_EATEN = 16;
            public const int COMPLETE_GAME = 17;
            public const int PUZZLES_NUMERICAL = 18;
            public const int PUZZLES_NO_RESET = 19;
            public const int ALL_ROKABIUM = 20;
            public const int BUILD_EVERYTHING = 21;
            public const int KILL_SOMETHING_NO_DIE = 22; // kill a Something on your first battle and don't die during it
            public const int ROBINIUM_10 = 23; // get 10 Robiniums to the ship
            public const int ROBINIUM_100 = 24; // get 30 Robiniums to the ship
            public const int KILL_ENEMIES_500 = 25; // kill 500 enemies
            public const int KILL_ENEMIES_1000 = 26; // kill 1000 enemies
            public const int KILL_ENEMIES_5000 = 27; // kill 1500 enemies
            public const int KILL_ENEMIES_10000 = 28; // kill 2000 enemies
            public const int COLLECT_ALL_RELICS = 29; // collect all relics
            public const int EATEN_10 = 30; // get eaten 10 times
        }
        /// <summary>
        /// Each entry spells its TYPE constant's identifier, but lookups go by position, not by
        /// matching text. Reordering one array without the others therefore mislabels achievements.
        /// </summary>
        public static readonly string[] ACHIEVE_API_NAME = {
            "MINE_ALL_BLOCKS",
            "COLLECT_ALL_MINERALS",
            "COLLECT_ALL_GEMS",
            "COLLECT_ALL_GASES",
            "COLLECT_ALL_ARTEFACTS",
            "COLLECT_ALL_FOSSILS",
            "DEFEAT_SOMETHING_METIS",
            "DEFEAT_SOMETHING_TARTARUS",
            "DEFEAT_SOMETHING_LELANTOS",
            "DEFEAT_SOMETHING_AURA",
            "COLLECT_ALL_MINING_MADNESS",
            "COLLECT_ALL_HEARTS",
            "COMPLETE_MAGNACER",
            "BUILD_ALL_WEAPONS",
            "PUSH_ALL_BUTTONS",
            "MINE_ALL_ONE_WORLD",
            "NEVER_GET_EATEN",
            "COMPLETE_GAME",
            "PUZZLES_NUMERICAL",
            "PUZZLES_NO_RESET",
            "ALL_ROKABIUM",
            "BUILD_EVERYTHING",
            "KILL_SOMETHING_NO_DIE",
            "ROBINIUM_10",
            "ROBINIUM_100",
            "KILL_ENEMIES_500",
            "KILL_ENEMIES_1000",
            "KILL_ENEMIES_5000",
            "KILL_ENEMIES_10000",
            "COLLECT_ALL_RELICS",
            "EATEN_10"
        };
        /// <summary>
        /// Only indexes 16 and 19 are false, and every other entry is true. The readonly modifier
        /// fixes only the array reference, so an element can still be changed at run time.
        /// </summary>
        public static readonly bool[] ACHIEVE_ENABLED = {
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            false, // NEVER_GET_EATEN
            true,
            true, 
            false, // PUZZLES_NO_RESET
            true, // ALL_ROKABIUM
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true,
        };
        /// <summary>
        /// Display titles are stored by TYPE index and need not match the identifier:
        /// TYPE.COMPLETE_MAGNACER, which is 12, shows as "Magnacer warrior".
        /// </summary>
        public static readonly string[] ACHIEVE_NAME = {
            "Block miner",
            "Mineral enthusiast",
            "Gem enthusiast",
            "Gas enthusiast",
            "Artefact enthusiast",
            "Fossil enthusiast",
            "Defeat Metis Something",
            "Defeat Tartarus Something",
            "Defeat Lelantos Something",
            "Defeat Aura Somethings",
            "Madness enthusiast",
            "Heart enthusiast",
            "Magnacer warrior",
            "Weapon specialist",
            "Button lover",
            "Part time block miner",
            "Something's hungry",
            "Game completer",
            "Numerical puzzles",
            "Puzzle ace",
            "Rokabium champ",
            "Build it all",
            "Something slayer",
            "Robinium collector",
            "Robinium hoarder",
            "Enemy killer",
            "Enemy murderer",
            "Enemy slaughterer",
            "Enemy liquidator",
            "Relic seeker",
            "Aliens are yummy"
        };
        /// <summary>
        /// Descriptions are stored by TYPE index. The trailing comma in the initializer is legal C#
        /// and adds no element, so the array still has 31 entries.
        /// </summary>
        public static readonly string[] ACHIEVE_DESC = {
            "Dig all digable blocks",
            "Get all Minerals to the ship",
            "Get all Gems to the ship",
            "Get all Gases to the ship",
            "Get all Artefacts to the ship",
            "Get all Fossils to the ship",
            "Kill the Something on Metis",
            "Kill the Something on Tartarus",
            "Kill the Something on Lelantos",
            "Kill the Somethings on Aura",
            "Collect all Mining Madness",
            "Collect all Hearts",
            "Complete the game with just the Magnacer weapon",
            "Build all weapons",
            "Push all buttons",
            "Dig all digable blocks on at least 1 planet",
            "Complete the game and never get eaten",
            "Complete the game",
            "Solve all the puzzles in numerical order",
            "Complete the game and never reset any puzzle",
            "Find all Rokabium crystals",
            "Build all upgrades and weapons",
            "Kill any Something on first go without dying during the battle",
            "Get 10 Robiniums to the ship",
            "Get 30 Robiniums to the ship",
            "Kill 500 enemies",
            "Kill 1000 enemies",
            "Kill 1500 enemies",
            "Kill 2000 enemies",
            "Get all Relics to the ship",
            "Get eaten 10 times",
        };
    }

    public static class CONSUMABLES
    {
        public const float MINING_MADNESS_DUR1 = 10;
    }
    /// <summary>
    /// Seven cursor codes run from 0 to 6 without gaps, so they can index a seven-slot table.
    /// </summary>
    public static class CURSORS
    {
        public const int ARROW = 0;
        public const int TARGET = 1;
        public const int HAND = 2;
        public const int RESIZE_H = 3;
        public const int RESIZE_V = 4;
        public const int RESIZE_B = 5;
        public const int MINING = 6;
    }
    public static class HUD
    {
        /// <summary>
        /// Groups are numbered 0 to 13 without gaps, and NUM_GROUPS, which is 14, is one past the
        /// last, so it serves as a count or loop bound. Adding a group means giving it 14 and
        /// raising NUM_GROUPS to 15.
        /// </summary>
        public class TAB_GROUPS
        {
            public const int BACKPACK = 0;
            public const int ZOOM = 1;
            public const int MESSAGES = 2;
            public const int MM_MAP = 3;
            public const int MM_ZOOM_IN = 4;
            public const int MM_ZOOM_OUT = 5;
            public const int MM_FOLLOW = 6;
            public const int MM_ITEM_SCANNER = 7;
            public const int MM_IS_PUZZLES = 8;
            public const int MM_IS_MISC = 9;
            public const int MM_IS_PORTALS = 10;
            public const int MM_IS_ITEMS = 11;
            public const int MM_IS_ITEMS_LB = 12;
            public const int MM_HELP = 13;
            public const int NUM_GROUPS = 14;
        }
        public const int NEW_MSG_PULSATE_CYCLES = 5;
        public const float ACTIVATE_DELAY_AFTER_FIRE = 0.5f;
    }
    public static class PICKUPS
    {
        /// <summary>
        /// Codes 0 to 4 line up by name with the arrays in BASE_VAL. They do not match by position,
        /// because BASE_VAL holds separate fields rather than one array.
        /// </summary>
        public static class TYPES
        {
            public const int HEALTH_10 = 0;
            public const int HEALTH_20 = 1;
            public const int HEALTH_30 = 2;
            public const int MINI_OXYGEN = 3;
            public const int MINI_HEALTH = 4;
        }
        public static class PICKUP_DROPPED_FROM
        {
            public const int ENEMIES = 0;
            public const int TERRATORS = 1;
            public const int OTHER = 2;
        }
        /// <summary>
        /// Each array has four entries, and all four are equal, so whichever position a caller
        /// picks gives the same amount: HEALTH_20[0] and HEALTH_20[3] are both 20. The fields are
        /// readonly references only, so their elements can still be changed at run time.
        /// </summary>
        public static class BASE_VAL
        {
            public readonly static int[] HEALTH_10 = new int[] { 10, 10, 10, 10 };
            public readonly static int[] HEALTH_20 = new int[] { 20, 20, 20, 20 };
            public readonly static int[] HEALTH_30 = new int[] { 30, 30, 30, 30 };
            public readonly static int[] MINI_OXYGEN = new int[] { 4, 4, 4, 4 };
            public readonly static int[] MINI_HEALTH = new int[] { 4, 4, 4, 4 };
        }
    }
    public static class CUSTOMIZATION
    {
        /// <summary>
        /// END_TAB aliases MINING_LASER, which is 4 and the highest tab, so a loop from SUIT to
        /// END_TAB inclusive covers all five tabs. A tab added after MINING_LASER needs END_TAB
        /// moved to it.
        /// </summary>
        public class TAB_GROUPS
        {
            public const int SUIT = 0;
            public const int BIOMETRICS = 1;
            public const int EQUIPMENT = 2;
            public const int WEAPONS = 3;
            public const int MINING_LASER = 4;
            public const int END_TAB = MINING_LASER;
        }
        /// <summary>
        /// These share names with TAB_GROUPS but have no WEAPONS entry, so MINING_LASER is 3 here
        /// and 4 there. The two sets of codes cannot be swapped for each other.
        /// </summary>
        public class GRID_BOX_TYPES
        {
            public const int SUIT = 0;
            public const int BIOMETRICS = 1;
            public const int EQUIPMENT = 2;
            public const int MINING_LASER = 3;
        }
    }
    /// <summary>
    /// A span of 2048 pixels at 128 pixels per unit covers 2048 / 128 = 16 world units.
    /// </summary>
    public static class BGF
    {
        public const int size = 2048;
        public const int pixelsPerUnit = 128;
    }
    public static partial class DB_INFO
    {
        public static class MESSAGES
        {
            /// <summary>
            /// These are composite-format strings: string.Format fills {0} and {1}, and
            /// "&lt;br&gt;" stays as literal text in the result.
            /// </summary>
            public const string MISSING_FOLDER1 = "Cant run game, the folder below does not exist.<br>{0}";
            public const string MISSING_FOLDER2 = "Cant run game, error creating main game folder.<br>{0}.<br>Got error - {1}";
            public const string MISSING_FOLDER3 = "Cant run game, error creating sub game folder.<br>{0}.<br>Got error - {1}";
            public const string DELETE_OLD_GAMES = "You have old games and settings saved. This version cannot work with these settings and old games.<br>Please close the game and delete the following folder:<br><br>{0}";
        }
        public const string GAME_SAVE_PATH = "GameSaves";
        public const string GAME_DATA_PATH = "GameData";
        public const string GAME_SAVE_FOLDER_PREFIX = "GameSave_";
        /// <summary>
        /// The number is zero-padded to five digits, so save 3 gives "GameSave_00003". Numbers
        /// above 99999 simply grow wider: 123456 gives "GameSave_123456". The prefix is also
        /// exposed on its own above.
        /// </summary>
        public const string GAME_SAVE_FOLDER = GAME_SAVE_FOLDER_PREFIX + "{0:D5}";
        /// <summary>
        /// These base names carry no extension. GAME_DATA has the same text, "GameData", as
        /// GAME_DATA_PATH above.
        /// </summary>
        public static class FILENAMES
        {
            public const string GAME_GRID_DATA = "GameGridData";
            public const string FIXTURE_DATA = "FixtureData";
            public const string SPRITE_DATA = "SpriteData";
            public const string GAME_DOOR_DATA = "GameDoorData";
            public const string GAME_OXYGEN_DATA = "GameOxygenData";
            public const string GAME_TELEPORTER_DATA = "GameTeleporterData";
            public const string GAME_PUZZLE_CHEST_DATA = "GamePuzzleChestData";
            public const string GAME_PACKET_ITEM_DATA = "GamePacketItemData";
            public const string GAME_PHYS_OBJ_DATA = "GamePhysObjData";
            public const string GAME_PHYS_OBJ_PACKET_ITEM_DATA = "GamePhysObjPacketItemData";
            public const string GAME_ITEM_STATS_DATA = "GameItemStatsData";
            public const string GAME_PIRATE_MESSAGE_DATA = "GamePirateMessageData";
            public const string GAME_PIRATE_LIST_DATA = "GamePirateListData";
            public const string GAME_INVENTORY_DATA = "GameInventoryData";
            public const string SETTINGS_DATA = "SettingsData";
            public const string SETTINGS_KEY_BIND_DATA = "SettingsKeyBindData";
            public const string GAME_DATA = "GameData";
            public const string LIQUID_DATA = "LiquidData";
            public const string LEVEL_DATA = "LevelData";
            public const string ITEM_WORLD_COUNTS_DATA = "ItemWorldCountsData";
            public const string GAME_GRID_PUZZLE_RESET_DATA = "GameGridPuzzleResetData";
            public const string GAME_WORLD_DATA = "GameWorldData";
            public const string GAME_MISC_STATS_DATA = "GameMiscStatsData";
            public const string ENEMY_SPAWN_TEMPLATES = "EnemySpawnTemplates";
            public const string ITEM_DATA = "ItemData";
            public const string CHEST_DATA = "ChestData";
            public const string ACHIEVMENT_DATA = "AchievementData";
            /// <summary>
            /// This is the bare "GameMM" stem, while GAME_SAVE_MINIMAP_PNG below adds an index and
            /// the .png extension.
            /// </summary>
            public const string MINI_MAP_PNG = "GameMM";
        }
        public static class OS_TYPES
        {
            public const int WINDOWS = 0;
            public const int LINUX = 1;
            public const int MACOS = 2;
        }
        /// <summary>
        /// Entries line up by name with OS_TYPES. The Windows literal is a single backslash
        /// character once escaped, and LINUX and MACOS share the forward slash.
        /// </summary>
        public static class OS_TYPES_PATH_SEP
        {
            public const string WINDOWS = "\\";
            public const string LINUX = "/";
            public const string MACOS = "/";
        }
        /// <summary>
        /// No padding is applied here, unlike GAME_SAVE_FOLDER, so filling {0} with 2 gives
        /// "GameMM_2.png".
        /// </summary>
        public const string GAME_SAVE_MINIMAP_PNG = "GameMM_{0}.png";
        /// <summary>
        /// The reserved byte markers take the three highest byte values, 255, 254 and 253, which
        /// are distinct from one another.
        /// </summary>
        public const byte NULL_VALUE = 255;
        public const byte EOR_VALUE = 254; // end of record, in lists of data this is the null value
        public const byte PUZZLE_RESET_NO_RESET = 253;
        public const char FIELD_SEP = '|';
        public const int RECORDS_YIELD = 50; // yield out every X records saved
        public const int MAX_PREC = 5; // max length of field allowed
    }
    public static class RESOURCES
    {
        /// <summary>
        /// These paths are relative and carry neither an "Assets/" root nor a file extension,
        /// unlike the TEXTURES paths. Entries with {0} are format templates: ENEMY_PROJECTILES
        /// takes an unpadded number, so 3 gives "Prefabs/EnemyProjectiles_Type3", while
        /// PARTICLE_SCREEN_EFFECTS pads to three digits, so 7 gives
        /// "Prefabs/Particles/Particles_Screen_Effect_007".
        /// </summary>
        public static class PREFABS
        {
            public const string SPRITE_ANIMATION = "Prefabs/SpriteAnimation";
            public const string ITEM_LIGHT = "Prefabs/ItemLights/ItemLight_H";
            public const string ENEMY = "Prefabs/Enemy";
            public const string ENEMY_EXPANIM = "Prefabs/EnemyExpAnim";
            public const string ENEMY_PROJECTILES_CONTROLLER = "Prefabs/EnemyProjectilesController";
            public const string ENEMY_PROJECTILES = "Prefabs/EnemyProjectiles_Type{0}";
            public const string ENEMY_WEB = "Prefabs/EnemyWeb";
            public const string FLOATING_TEXT = "Prefabs/FloatingText";
            public const string UI_COMPUTER = "Prefabs/Computer";
            public const string THE_LEVEL = "Prefabs/TheLevel";
            public const string FIXTURE_OXYGEN_STATION = "Prefabs/Fixtures/FixtureOxygenStation";
            public const string FIXTURE_TELEPORTER = "Prefabs/Fixtures/FixtureTeleporter";
            public const string FIXTURE_LIGHT = "Prefabs/Fixtures/FixtureLight";
            public const string FIXTURE_DOOR = "Prefabs/Fixtures/FixtureDoor";
            public const string FIXTURE_DOOR_BUTTON = "Prefabs/Fixtures/FixtureDoorButton";
            public const string FIXTURE_PUZZLE_CHEST = "Prefabs/Fixtures/FixturePuzzleChest";
            public const string FIXTURE_PUZZLE_CHEST_BOSS = "Prefabs/Fixtures/FixturePuzzleChestBoss";
            public const string FIXTURE_MAG_BLOCK_ATTRACT = "Prefabs/Fixtures/FixtureMagBlockAttract";
            public const string FIXTURE_MAG_BLOCK_REPEL = "Prefabs/Fixtures/FixtureMagBlockRepel";
            public const string FIXTURE_TELEPORTER_SECRET = "Prefabs/Fixtures/FixtureTeleporterSecret";
            public const string FIXTURE_PUZZLEID1 = "Prefabs/Fixtures/FixturePuzzleID1";
            public const string FIXTURE_PUZZLEID2 = "Prefabs/Fixtures/FixturePuzzleID2";
            public const string FIXTURE_PUZZLEID3 = "Prefabs/Fixtures/FixturePuzzleID3";
            public const string FIXTURE_PUZZLEID4 = "Prefabs/Fixtures/FixturePuzzleID4";
            public const string FIXTURE_PUZZLEID5 = "Prefabs/Fixtures/FixturePuzzleID5";
            public const string FIXTURE_PUZZLEID6 = "Prefabs/Fixtures/FixturePuzzleID6";
            public const string FIXTURE_PUZZLEID7 = "Prefabs/Fixtures/FixturePuzzleID7";
            public const string FIXTURE_PUZZLEID8 = "Prefabs/Fixtures/FixturePuzzleID8";
            public const string FIXTURE_PUZZLEID9 = "Prefabs/Fixtures/FixturePuzzleID9";
            public const string FIXTURE_PUZZLEID10 = "Prefabs/Fixtures/FixturePuzzleID10";
            public const string FIXTURE_PORTAL = "Prefabs/Fixtures/FixturePortal";
            public const string FIXTURE_FREEZER = "Prefabs/Fixtures/FixtureFreezer";
            public const string FIXTURE_FREEZER_EFFECT_MAIN = "Prefabs/Fixtures/FixtureFreezerMain";
            public const string FIXTURE_FREEZER_EFFECT_BEAM = "Prefabs/Fixtures/FixtureFreezerBeam";
            /// <summary>
            /// This path sits directly under Prefabs, not under Prefabs/Fixtures like the fixture
            /// paths around it.
            /// </summary>
            public const string FIXTURE_AURAT_FROZEN_ITEM = "Prefabs/AuraTFrozenItem";
            public const string FIXTURE_UNKNOWN_GRAVE = "Prefabs/Fixtures/FixtureUnknownGrave";
            public const string LIQUID = "Prefabs/Liquid";
            public const string LIQUID_SPLASH = "Prefabs/LiquidSplash";
            public const string PHYS_OBJECT = "Prefabs/PhysObject";
            public const string PHYS_BLOCK = "Prefabs/PhysBlock";
            public const string PHYS_BLOCK_COL = "Prefabs/PhysBlockCol";
            public const string PHYS_OBJ_GRAVE = "Prefabs/Particles/Particle_Grave";
            public const string BLOCK_MINERALS = "Prefabs/Particles/Particle_Minerals";
            public const string BLOCK_GEMS = "Prefabs/Particles/Particle_Gems";
            public const string BLOCK_GASES = "Prefabs/Particles/Particle_Gases";
            public const string PHYS_BLOCK_PARTICLES = "Prefabs/Particles/Particle_PhysBlock_Stockwaves";
            public const string PARTICLE_SCREEN_EFFECTS = "Prefabs/Particles/Particles_Screen_Effect_{0:D3}";
            /// <summary>
            /// This array is read by position: slot 0 is an empty string and slots 1 to 6 hold
            /// paths, so the first usable path is at index 1.
            /// </summary>
            public static readonly string[] PLAYER_PROJECTILES = {
                "",
                "Prefabs/PlayerProjectiles/Magnacer",
                "Prefabs/PlayerProjectiles/Netgun",
                "Prefabs/PlayerProjectiles/FlameThrower",
                "Prefabs/PlayerProjectiles/BombLauncher",
                "Prefabs/PlayerProjectiles/GlobSpitter",
                "Prefabs/PlayerProjectiles/SniperTiger",
            };
            public const string TERRATOR_BASE = "Prefabs/Terrator/TerratorBase";
            /// <summary>
            /// D1 pads to at least one digit, which changes nothing for non-negative numbers: 2
            /// gives "Prefabs/Terrator/SegmentHead_2" and 12 gives
            /// "Prefabs/Terrator/SegmentHead_12". The other {0:D1} templates below behave the same
            /// way.
            /// </summary>
            public const string TERRATOR_HEAD = "Prefabs/Terrator/SegmentHead_{0:D1}";
            public const string TERRATOR_SEG = "Prefabs/Terrator/SegmentSeg";
            public const string TERRATOR_PROJECTILES = "Prefabs/Terrator/TerratorProjectiles_{0:D1}";
            public const string LIQUID_ABOVE = "Prefabs/LiquidAbove_{0:D1}";
            public const string PLANET_EFFECTS_AURA = "Prefabs/PlanetEffectsAura";
            public const string TERRATOR_EXPLODING_ROCKS = "Prefabs/Terrator/TerratorExplodingRocks{0:D1}";
            public const string JAXER_SPIKE_COLLIDERS = "Prefabs/JaxerSpike";
            public const string JAXER_SPAWNERS = "Prefabs/JaxerSpawner";
        }
        public static class MATS
        {
            /// <summary>
            /// {0:D3} pads the number to three digits, so 5 gives "Materials/VerticalWater_2D_005".
            /// The ATLAS_FG templates below share that slot and differ only by suffix, so
            /// ATLAS_FG_EMIS with 5 gives "Materials/AtlasMatFG_005_Emis".
            /// </summary>
            public const string LIQUID_2D = "Materials/VerticalWater_2D_{0:D3}";
            public const string LIQUID_2D_2 = "Materials/VerticalWater_2D_2_{0:D3}";
            public const string ATLAS_BGF = "Materials/AtlasMatBGF";
            public const string ATLAS_BG = "Materials/AtlasMatBG";
            public const string ATLAS_FG = "Materials/AtlasMatFG_{0:D3}";
            public const string ATLAS_FG_UNLIT = "Materials/AtlasMatFG_{0:D3}_Unlit";
            public const string ATLAS_FG_EMIS = "Materials/AtlasMatFG_{0:D3}_Emis";
            public const string ATLAS_FG_COLOR = "Materials/AtlasMatFG_{0:D3}_Color";
            public const string ATLAS_FG_FLASH = "Materials/AtlasMatFG_{0:D3}_Flash";
            public const string ATLAS_FG_UNLITCOLOR = "Materials/AtlasMatFG_{0:D3}_UnlitColor";
            /// <summary>
            /// The three-argument Color constructor sets alpha to 1. Worked out, entry 0 is about
            /// 0.0628 per channel, entries 1 and 3 are both about 0.188, and entry 2 is about
            /// 0.0941. Each colour has three equal channels, so each is a shade of grey.
            /// </summary>
            public static readonly Color[] ATLAS_FG_EMIS_COLOR = {
                new Color(0.3765f / 6f, 0.3765f / 6f, 0.3765f / 6f), // bronze
                new Color(0.3765f / 2f, 0.3765f / 2.0f, 0.3765f / 2.0f), // silver
                new Color(0.5647f / 6f, 0.5647f / 6.0f, 0.5647f / 6.0f),// gold
                new Color(0.3765f / 2f, 0.3765f / 2.0f, 0.3765f / 2.0f) //// platinum
            };
        }
        public static class MESHES
        {
            /// <summary>
            /// D2 pads to two digits, so type 4 gives "Meshes/PhysBlock_Type_04".
            /// </summary>
            public const string PHYS_BLOCK = "Meshes/PhysBlock_Type_{0:D2}";
        }
        /// <summary>
        /// These paths start at "Assets/" and end in .png. ATLAS_FG_SPRITES takes four arguments,
        /// with {3} placed just before the extension, and string.Format throws a FormatException if
        /// given fewer arguments than a template uses. For example, the arguments ("A", 2, 7, "")
        /// give "Assets/Atlas/AW_002_FG_Sprites_007.png".
        /// </summary>
        public static class TEXTURES
        {
            // 0  world code, 1 world ID, 2 chunk ID
            public const string ATLAS_FG_SPRITES = "Assets/Atlas/{0}W_{1:D3}_FG_Sprites_{2:D3}{3}.png"; // weird that we have to use the actual path
            /// <summary>
            /// The argument order differs from the FG template: here {1} is a suffix right after
            /// the three-digit {0}, and {2} is the padded atlas number, so (2, "", 7) gives
            /// "Assets/Atlas/W_002_BG_Atlas_007.png".
            /// </summary>
            public const string ATLAS_BG_SPRITES = "Assets/Atlas/W_{0:D3}{1}_BG_Atlas_{2:D3}.png"; // weird that we have to use the actual path
            /// <summary>
            /// This template takes a single argument, and its trailing number is fixed at 000.
            /// </summary>
            public const string ATLAS_BGF_SPRITES = "Assets/Atlas/W_{0:D3}_BGF_000.png";
        }
    }
    /// <summary>
    /// These are float speeds with no unit stated in code. Each is a const, so it is compiled into
    /// the code that reads it.
    /// </summary>
    public static class ANIMATIONS
    {
        public const float PHYS_OBJECT_INTERACT_ANIM_SPEED = 0.15f;
        public const float FIXTURES_TELEPORTER_ANIM_SPEED = 0.05f;
        public const float FIXTURES_OXYGEN_ANIM_SPEED = 0.10f;
        public const float FIXTURES_LIGHT_ANIM_SPEED = 0.10f;
        public const float FIXTURES_PUZZLEID_ANIM_SPEED = 0.10f;
        public const float FIXTURES_MAGBLOCK_ANIM_SPEED = 0.10f;
        public const float FIXTURES_DOOR_IDLE_LOCKED_ANIM_SPEED = 0.05f;
        public const float FIXTURES_DOOR_UNLOCKING_ANIM_SPEED = 0.10f;
        public const float FIXTURES_DOOR_OPEN_ANIM_SPEED = 0.05f;
        public const float FIXTURES_DOOR_BUTTON_ANIM_SPEED = 0.10f;
        public const float FIXTURES_DOOR_BUTTON_PRESS_ANIM_SPEED = 0.035f;
        public const float FIXTURES_PUZZLE_CHEST_ANIM_SPEED = 0.10f;
        public const float FIXTURES_PORTAL_ANIM_SPEED = 0.05f;
        public const float FIXTURES_FREEZER_ANIM_SPEED = 0.10f;
        public const float FIXTURES_UNKNOWN_GRAVE_AMIN_SPEED = 0.05f;
        public const float FIXTURE_CURSOR_SPEED = 0.15f;
        public const float LASER_EXP_SPEED = 0.035f;
        /// <summary>
        /// This value is negative while MINE_EXP_SIZE_INC below is positive, so the two size steps
        /// move in opposite directions.
        /// </summary>
        public const float LASER_EXP_SIZE_INC = -0.5f;
        public const float GEM_ANIM_SPEED = 0.10f;
        /// <summary>
        /// The MIN and MAX pairs for gems and meshes both bound the range 0.0 to 0.7, and MIN has
        /// to stay no greater than MAX for that range to hold.
        /// </summary>
        public const float GEM_START_DELAY_MIN = 0.0f;
        public const float GEM_START_DELAY_MAX = 0.7f;
        public const float GAS_ANIM_SPEED = 0.05f;
        public const float MESH_START_DELAY_MIN = 0.0f;
        public const float MESH_START_DELAY_MAX = 0.7f;
        public const float MINIG_CURSOR_SPEED = 0.15f;
        public const float MINE_EXP_SIZE_INC = 0.4f;
        public const float MINE_EXP_SPEED = 0.035f;
        public const float EMENY_EXP_SPEED = 0.035f;
        public const float PLAYER_TAKEOFF_SPEED = 0.06f;
        public const float PLAYER_TAKEOFF_SMOKE_SPEED = 0.05f;
        public const float PLAYER_IDLE_SPEED = 0.10f;
        public const float PLAYER_WALK_SPEED = 0.03f;
        public const float PLAYER_FLY_SPEED = 0.06f;
        public const float PLAYER_FREEZE_CREATE_SPEED = 0.10f;
        public const float PLAYER_FREEZE_IDLE_SPEED = 0.10f;
        public const float PLAYER_FREEZE_DESTROY_SPEED = 0.048f;
        public const float PLAYER_ITEM_FREEZE_IDLE_SPEED = 0.10f;
        public const float PLAYER_ITEM_FREEZE_DESTROY_SPEED = 0.048f;
        public const float WEAPON_SPEED = 0.30f;
        public const float WEAPON_UPGRADE1_SPEED = 0.03f;
        public const float WEB_SPAWN_SPEED = 0.1f;
        public const float WEB_IDLE_SPEED = 0.1f;
        public const float WEB_DESTROY_SPEED = 0.1f;
        public const float PHYS_BLOCK_DUST_SPEED = 0.04f;
        public const float CONSUMABLE_ANIM_SPEED = 0.05f;
        public const float PHYS_OBJECT_AMIN_SPEED = 0.05f;
        public const float PHYS_OBJECT_IDLE_SPEED = 0.1f;
        public const float PHYS_OBJECT_DRAKER_EGG_IDLE_SPEED = 0.05f;
        public const float LIQUID_DROP_AMIN_SPEED = 0.05f;
        public const float TERRATOR_OPEN_ANIM_SPEED = 0.05f;
    }

    public static class ATLAS_BG
    {
        /// <summary>
        /// A 1024-pixel atlas of 128-pixel sprites holds 1024 / 128 = 8 sprites per side, 64 in
        /// all.
        /// </summary>
        public const int size = 1024;
        public const int spriteSize = 128;
    }
    /// <summary>
    /// These are object names. Level and World end in an underscore, unlike the rest, so any text
    /// appended to them follows that underscore.
    /// </summary>
    public static class CONTAINERS
    {
        public const string planeForeground = "Foreground";
        public const string planeBackground = "Background";
        public const string planeBackgroundFar = "BackgroundFar";
        public const string Blocks = "Blocks";
        public const string Edges = "Edges";
        public const string Atlas = "Atlas";
        public const string Decals = "Decals";
        public const string Colliders = "Colliders";
        public const string Lights = "Lights";
        public const string Level = "Level_";
        public const string World = "World_";
    }
}
