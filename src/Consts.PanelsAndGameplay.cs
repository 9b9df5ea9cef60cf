/*
 * Holds game-wide constants as nested static classes inside the partial Consts class. The
 * constants cover format specifiers and name prefixes for generated object names, GUI panel keys,
 * database table ids, Unity tags, key-binding slots, enemy and projectile tuning, screen-shake
 * timings and bit flags. Many groups are runs of consecutive integer ids closed by a count member
 * (MAX_NUM, MAX_KEYS, NUM_TYPES, TOTAL_ITEMS, NUM_TABLES), so that count must move whenever an id
 * is added. The helper-icon indices and the helper-icon flags describe the same seven icons, with
 * each flag equal to 1 shifted left by the matching index.
 */
using UnityEngine;



public static partial class Consts{

    /// <summary>
    /// The nine cells of a 3x3 neighbourhood in row-major order, with implicit values 0 to 8, so
    /// value / 3 gives the row and value % 3 the column; for example, CenterRight is 5, which gives
    /// row 1 and column 2.
    /// </summary>
    public enum NEIGHBOUR_POS {
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        CenterCenter,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
    

	#region Add static consts to this class using nested statics per class

	/// <summary>
	/// Standard .NET "D" format specifiers that pad an integer with leading zeros to a minimum
	/// width without ever truncating it: 7.ToString("D3") is "007", 1234.ToString("D3") stays
	/// "1234", and 42.ToString("D6") is "000042".
	/// </summary>
	public static class NUM_TO_STRING_SIZES{
		public const string world = "D3";
		public const string level = "D3";
		public const string block = "D6";

		public const string atlasBG = "D3";
		public const string BGF = "D3";
		public const string collider = "D3";
		public const string atlasMaterial = "D3";
		public const string atlasMesh = "D3";
	}

	public static class Log{
		public const string Filename = "SAMA_LogFile";
	}

	public static class MESHES_FG{
		public const int size = 1024;
		public const int spriteSize = 128;
	}

	/// <summary>
	/// Each value is the same text as its member name, so a key read back as a string or written to
	/// a log matches the constant exactly.
	/// </summary>
	public static class GUI_PANELS{
		public const string MAIN_MENU = "MAIN_MENU";
		public const string ESC_MENU = "ESC_MENU";
		public const string COMPUTER = "COMPUTER";
		public const string INFO_BOX = "INFO_BOX";
		public const string PACKET = "PACKET";
		public const string STATS = "STATS";
		public const string KEY_BINDINGS = "KEY_BINDINGS";
		public const string KEY_BIND_SET = "KEY_BIND_SET";
		public const string SERIAL_KEY = "SERIAL_KEY";
		public const string GDPR_TESTING = "GDPR_TESTING";
		public const string GDPR_DEMO = "GDPR_DEMO";
		public const string DEMO = "DEMO";
		public const string UPLOAD_BOX = "UPLOAD_BOX";
		public const string MSG_DIALOGUE = "MSG_DIALOGUE";
		public const string GAME_DIFFICULTY = "GAME_DIFFICULTY";
		public const string DEV_CONSOLE = "DEV_CONSOLE";
		public const string ACHIEVEMENTS = "ACHIEVEMENTS";
        public const string WORLD_MAP = "WORLD_MAP";
        public const string WORLD_MAP_HELP = "WORLD_MAP_HELP";
        public const string MINI_MAP_HELP = "MINI_MAP_HELP";
        public const string GAME_EDIT = "GAME_EDIT";

        /// <summary>
        /// Unlike the panel keys above, these are display strings shown to the player.
        /// </summary>
        public static class ESC_MENU_EXIT {
			public const string SAVE_GAME = "Save & Exit";
			public const string QUIT_GAME = "Quit Game";
		}
		/// <summary>
		/// Each option has a label in TEXT and an integer in VALUES; the values start at 0 and run
		/// contiguously in the same order as the labels, so the two nested classes must be changed
		/// together.
		/// </summary>
		public static class SETTINGS_TEXTURES_QUAL {
			public static class TEXT {
				public const string OPTION_TEXTURES_NORMAL = "Normal";
				public const string OPTION_TEXTURES_LOW = "Low";
			}
			public static class VALUES {
				public const int OPTION_TEXTURES_NORMAL = 0;
				public const int OPTION_TEXTURES_LOW = 1;
			}
		}
		public static class SETTINGS_WINDOW_MODE {
			public static class TEXT {
				public const string OPTION_FULLSCREEN = "Fullscreen";
				public const string OPTION_WINDOWED = "Windowed";
				public const string OPTION_BORDERLESS = "Borderless";
			}
			public static class VALUES {
				public const int OPTION_FULLSCREEN = 0;
				public const int OPTION_WINDOWED = 1;
				public const int OPTION_BORDERLESS = 2;
			}
		}
	}

	public static partial class DB_INFO{
		/// <summary>
		/// Explicit values pin parts of the numbering: 2, 11 and 25 are skipped, so NUM_TABLES
		/// comes out as 31 and is one past the highest id rather than the count of named tables
		/// (28). Inserting a member before an explicit value shifts the implicit members that
		/// follow and can make one collide with that explicit value (for example,
		/// GamePhysObjPackItemData would move from 10 onto 12 if two members were inserted ahead of
		/// it); appending just before NUM_TABLES keeps every existing number.
		/// </summary>
		public enum Tables {
			GameGridData,
		    FixtureData,
		    SpriteData = 3,
		    GameDoorData,
		    GameOxygenData,
		    GameTeleporterData,
		    GamePuzzleChestData,
		    GamePacketItemData,
		    GamePhysObjData,
		    GamePhysObjPackItemData,
		    GameItemStatsData = 12,
		    GamePirateMessageData,
		    GamePirateListData,
		    GameInventoryData,
		    SettingsData,
		    SettingsKeyBindData,
		    GameData,
			NOTUSED1,
		    LiquidData,
		    LevelData,
		    ItemWorldCounts,
			GameGridPuzzleResetData,
			GameWorldData,
			GameMiscStatsData = 26,
            EnemySpawnTemplates,
            ItemData,
            ChestData,
            AchievementData,
            NUM_TABLES
		}
	}

	/// <summary>
	/// These prefixes share member names with NUM_TO_STRING_SIZES, so a name can be built as a
	/// prefix plus a padded id, for example "Collider_" + 5.ToString("D3") gives "Collider_005".
	/// </summary>
	public static class GAME_OBJECT_PREFIX{
		public const string collider = "Collider_";
		public const string atlasMesh = "TileMesh_";
		public const string atlasBG = "Atlas_";
		public const string BGF = "BGF_";
	}

	public static class HELPER_ICONS{
		/// <summary>
		/// Indices 0 to 6, with MAX_NUM one past the last; each index n matches the bit 1 &lt;&lt;
		/// n in FLAGS.HELPER_ICON.
		/// </summary>
		public static class TYPES {
			public const int CLOSEST_OXYGEN = 0;
			public const int CLOSEST_TELEPORTER = 1;
			public const int CLOSEST_PUZZLE = 2;
			public const int CLOSEST_TERRATOR0 = 3;
			public const int CLOSEST_TERRATOR1 = 4;
			public const int CLOSEST_TELEPORTER_TERRATOR = 5;
			public const int CLOSEST_GRAVE = 6;

			public const int MAX_NUM = 7;
		}

		public const int BORDER_OFFSET = 16;
	}

	public static class GAME_TEXT{
		/// <summary>
		/// Composite format strings: string.Format(GAME_DESC_TEXT, 40, GAME_DESC_COMPLETE) gives
		/// "(Ransom: 40%, Game Completed)", and passing an empty string as the second argument
		/// gives "(Ransom: 40%)".
		/// </summary>
		public const string GAME_DESC_DEFAULT_NAME = "Game {0}";
		public const string GAME_DESC_TEXT = "(Ransom: {0}%{1})";
		public const string GAME_DESC_COMPLETE = ", Game Completed";
	}

	public static class NON_ALLOC_COROUTINES{
		public static class TYPES {
			public const int FLASH_IT = 0;
			public const int DOOR_PATH = 1;
			public const int SOUND_FADE = 2;
		}
	}

	public static class PROJECTILES{
		public const int MAGNACER = 0;
		public const int NETGUN = 1;
		public const int SNIPER_TIGER = 2;
		public const int GLOB_SPITTER = 3;
		public const int BOMB_LAUNCHER = 4;
	}

	public static class POISON_TYPES{
		public const int POISON = 0;
		public const int HEAT = 1;
		public const int COLD = 2;
		public const int COLD_WATER =3;
	}

	public static class GEN_COLLIDER{
		public const int NORMAL = 0;
		public const int SIMPLE = 1; // no holes boolean algebra
		public const int PROJECTILES = 2; // used for enemies that shoot projectiles

		public const float ONBLOCK_ENEMIES_SKIN = 0.04f;
		// used for enemies that are on top of blocks (only smooths edges of onlyTerrain, i.e.edges as boundaries)
		// anything else is done using UV's on top of the atlas
	}

	public static class ENEMY_ON_BLOCKS_TYPE{
		public const int NONE = 0;
		public const int HARD_BLOCKS = 1;
		public const int SOFT_BLOCKS = 2;
		public const int BOTH_BLOCKS = 3;
	}

	/// <summary>
	/// Six contiguous door states, from 0 to 5.
	/// </summary>
	public static class FIXTURE_DOOR_STATES {
		public const int CLOSED = 0;
		public const int OPEN = 1;
		public const int OPENING = 2;
		public const int CLOSING = 3;
		public const int LOCKED = 4;
		public const int UNLOCKING = 5;
	}

	/// <summary>
	/// Value 2 is not assigned here, so these states are not a dense range starting at 0.
	/// </summary>
	public static class FIXTURE_CHEST_STATES {
		public const int HIDDEN = 0;
		public const int SPAWNED = 1;
		public const int FROZEN = 3;
	}

	/// <summary>
	/// Action slots 0 to 23 with MAX_KEYS one past the last; a new action takes the next free slot
	/// and MAX_KEYS must grow by one, or anything sized by MAX_KEYS will not cover it.
	/// </summary>
	public static class KEY_BINDINGS{
		public const int KEY_LEFT = 0;
		public const int KEY_RIGHT = 1;
		public const int KEY_BOOST = 2;
		public const int KEY_ACTIVATE_OBJECTS = 3;
		public const int KEY_USE = 4;
		public const int KEY_HOLD = 5;
		public const int KEY_SELECT_MINING = 6;
		public const int KEY_SELECT_PRIMARY = 7;
		public const int KEY_SELECT_SECONDARY = 8;
		public const int KEY_CYCLE_DEVICE = 9;
		public const int KEY_STAT_WINDOW = 10;
		public const int KEY_PUZZLE_RESET = 11;
		public const int KEY_MINIMAP_ZOOM_PLUS = 12;
		public const int KEY_MINIMAP_ZOOM_MINUS = 13;
        public const int KEY_MINIMAP_SIZE_PLUS = 14;
        public const int KEY_MINIMAP_SIZE_MINUS = 15;
        public const int KEY_TOGGLE_HUD = 16;
        public const int KEY_TOGGLE_BACKPACK = 17;
        public const int KEY_TOGGLE_DEV_INFO = 18;
		public const int KEY_TOGGLE_MESSAGES = 19;
        public const int KEY_CURSOR = 20;
        public const int KEY_CONTROLLER_HOLD_POSITION = 21;
        public const int KEY_CONTROLLER_HUD_FOCUS = 22;
        public const int KEY_LOCK_MOUSE = 23;
        public const int MAX_KEYS = 24;



		/// <summary>
		/// Capitalised labels for the binding list, while MOUSE_TEXT below holds lowercase phrases
		/// for running text; the {0} slot takes a button number, so string.Format(MOUSE_BUTTON, 4)
		/// gives "Mouse Button 4".
		/// </summary>
		public static class MOUSE_LABEL {
			public const string MOUSE_WHEEL = "Mouse Wheel";
			public const string MOUSE = "Mouse";
			public const string MOUSE_LEFT = "Mouse Left";
			public const string MOUSE_RIGHT = "Mouse Right";
			public const string MOUSE_MIDDLE = "Mouse Middle";
			public const string MOUSE_BUTTON = "Mouse Button {0}";
		}
		public static class MOUSE_TEXT {
			public const string MOUSE_WHEEL = "mouse wheel";
			public const string MOUSE = "mouse";
			public const string MOUSE_LEFT = "left mouse button";
			public const string MOUSE_RIGHT = "right mouse button";
			public const string MOUSE_MIDDLE = "middle mouse button";
			public const string MOUSE_BUTTON = "mouse button {0}";
		}


		/// <summary>
		/// Single words naming the kind of input, one for mouse bindings and one for keyboard
		/// bindings.
		/// </summary>
		public const string EXTEND_DESC_MOUSE = "button";
		public const string EXTEND_DESC_KEY = "key";
		public const string SETTINGS_CONTROLLER_TITLE = "Controller ({0})";

		public const string UNBOUND = "<UNBOUND>";
	}

	public static class UI{
		/// <summary>
		/// With these values, a held input repeats first 0.5 after the press and then every 0.1
		/// after that, which is ten repeats per unit of time once repeating has started.
		/// </summary>
		public const float KEYBOARD_AUTO_REPEAT_DELAY = 0.5f;
		public const float KEYBOARD_AUTO_REPEAT_SPEED = 0.1f;

		public const float MOUSE_AUTO_REPEAT_DELAY = 0.5f;
		public const float MOUSE_AUTO_REPEAT_SPEED = 0.1f;

		public const float OVERLAY_SIZE_OFFSET = 35f; // used in info box dialogue

		/// <summary>
		/// MIN and MAX bound a range of 2 to 3, so any value picked from it lies between those two
		/// numbers.
		/// </summary>
		public const float MAIN_BACKGROUND_CHANGE_TIME_MIN = 2f;
		public const float MAIN_BACKGROUND_CHANGE_TIME_MAX = 3f;
		public const float MAIN_BACKGROUND_CHANGE_SPEED = 0.5f;

		public const float AI_BACKGROUND_CHANGE_SPEED = 2f;

		public static class INFOBOX{
			public const bool CHAIN = true;
			public const bool VAR_WIDTH = true;

			public const float FIXED_SIZE = 1500;
		}

	}

	public static class ENEMIES{
		
		public const float JAXER_SPIKE_DAMAGE = 5f;
		public const float JAXER_SPIKE_KNOCKBACK = 3f;

        /// <summary>
        /// Three Jaxer states numbered 0 to 2.
        /// </summary>
        public static class JAXER_STATUS
        {
            public const int JAXER_HIDE = 0;
            public const int JAXER_SHOOT = 1;
            public const int JAXER_BURROW = 2;
        }

        /// <summary>
        /// A delay range from 0 to 0.5; a MIN of zero allows no delay at all.
        /// </summary>
        public const float JAXER_SHOOT_DELAY_MIN = 0f;
		public const float JAXER_SHOOT_DELAY_MAX = 0.5f;

		public const float JAXER_SHOOT_SPEED = 1.5f;

		public const float JAXER_SHOOT_BURROW_SPEED = 0.5f;

		public const float JAXER_BURROW_DAMAGE_MOD = 20f;

		public const float DURATION_TEMPLATE_ENEMIES_DONT_RESPAWN = 180f;
	}

	public static class SHAKE{
		// fall through ground animations
		public const float FALL_DUR = 0.2f;
		/// <summary>
		/// Every effect in this class is a duration and strength pair; the three Terrator effects
		/// share the same 1.5 and 0.07 values.
		/// </summary>
		public const float FALL_STRENGTH = 0.1f;

		public const float PHYS_BLOCK_FALL_DUR = 0.2f;
		public const float PHYS_BLOCK_FALL_STRENGTH = 0.1f;

		public const float PUZZLE_RESET_DUR = 0.2f;
		public const float PUZZLE_RESET_STRENGTH = 0.1f;

		public const float ENEMY_DIE_DUR = 0.2f;
		public const float ENEMY_DIE_STRENGTH = 0.05f;

		public const float TERRATOR_ROAR_DUR = 1.5f;
		public const float TERRATOR_ROAR_STRENGTH = 0.07f;

		public const float TERRATOR_ROCKS_FALL_DUR = 1.5f;
		public const float TERRATOR_ROCKS_FALL_STRENGTH = 0.07f;

		public const float TERRATOR_ICICLE_FALL_DUR = 1.5f;
		public const float TERRATOR_ICICLE_FALL_STRENGTH = 0.07f;

		public const float TARTARUS_EARTHQUAKE_DUR = 5f;
		public const float TARTARUS_EARTHQUAKE_STRENGTH = 0.05f;
	}

	public static class FADE {
		/// <summary>
		/// The two directions have opposite signs, so either one can scale a step to set its
		/// direction, for example 0.1 * IN is -0.1 and 0.1 * OUT is 0.1.
		/// </summary>
		public const int IN = -1;
		public const int OUT = 1;
	}

	public static class FREEZER {
		public const int NUM_ACTIVATORS = 3;
		public const float SECONDS_BEFORE_SWITCH_RESET = 10f;
		public const float SECONDS_TO_FREEZE_TERRATOR = 7f;

		/// <summary>
		/// The stage numbers start at 1, not 0.
		/// </summary>
		public static class STAGES {
			public const int WAITING_FOR_MORE = 1;
			public const int CIRCLING = 2;
			public const int LERP_TO_TERRATOR = 3;
			public const int FREEZING = 4;
			public const int STOPPING = 5;
		}

		public const float CIRCLE_RADIUS = 1f;
		public const float CIRCLE_MIN_TIME = 3f;
		public const float CIRCLE_LERP_SPEED = 1f;
		public const float MAX_TERRATOR_DISTANCE = 7f;
		public const float TERRATOR_LERP_SPEED = 2f;
	}

	public static class ENEMY_PROJECTILES{
		/// <summary>
		/// Eleven projectile types numbered 0 to 10, with NUM_TYPES one past the last.
		/// </summary>
		public const int TYPE_0 = 0;
		public const int TYPE_1 = 1;
		public const int TYPE_2 = 2;
		public const int TYPE_3 = 3;
		public const int TYPE_4 = 4;
		public const int TYPE_5 = 5;
		public const int TYPE_6 = 6;
		public const int TYPE_7 = 7;
		public const int TYPE_8 = 8;
		public const int TYPE_9 = 9;
		public const int TYPE_10 = 10;

	    public const int NUM_TYPES = 11;

	    /// <summary>
	    /// Sub-type numbering starts again at 0 for each main type, so TYPE_2_RED and TYPE_3_YELLOW
	    /// both equal 2; a sub-type value only has meaning when paired with its main type.
	    /// </summary>
	    public static class SUB_TYPES {

	        public const int TYPE_0_RED = 0;
	        public const int TYPE_0_PURPLE = 1;

	        public const int TYPE_1_YELLOW = 0;
	        public const int TYPE_1_PURPLE = 1;

	        public const int TYPE_2_BLUE = 0;
	        public const int TYPE_2_YELLOW = 1;
	        public const int TYPE_2_RED = 2;
	        public const int TYPE_2_PURPLE = 3;

	        public const int TYPE_3_GREEN = 0;
	        public const int TYPE_3_PURPLE = 1;
	        public const int TYPE_3_YELLOW = 2;
	        public const int TYPE_3_RED = 3;

	        public const int TYPE_4_PURPLE = 0;
	        public const int TYPE_4_GREEN = 1;

	        public const int TYPE_5_PURPLE = 0;
	        public const int TYPE_5_BLUE = 1;

	        public const int TYPE_6_GREEN = 0;

	        public const int TYPE_7_BLUE = 0;

	        public const int TYPE_8_YELLOW = 0;

	        public const int TYPE_9_YELLOW = 0;

	        public const int TYPE_10_BLUE = 0;
	    }

	    /// <summary>
	    /// Only types 0, 5 and 6 have an entry here.
	    /// </summary>
	    public static class HIT_RADIUS {

	        public const float TYPE_0 = 0.8f;
	        public const float TYPE_5 = 0.8f;
	        public const float TYPE_6 = 0.8f;
	    }

        public static class TYPE_8_DATA{
            public const float TYPE_8_COUNT_DOWN_TIME = 2f;
            public const float TYPE_8_IMPACT_RADIUS = 1.5f;
            public const float TYPE_8_DAMAGE_RANGE_MAX = 0.5f;
            public const float TYPE_8_DAMAGE_RANGE_MIN = 1.5f;
            public const int TYPE_8_FRAME_TO_PLAY_SOUND = 4;

            public const float TYPE_8_PULSE_SPEED_MUL = 8f;
        }

		public static class TYPE_9_DATA {
	        public const float TYPE_9_START_DELAY = 0.1f;
	        public const float TYPE_9_ACTIVE_TIME = 1f;
	        public const float TYPE_9_SPEED = 4f;
	    }
	}

    public static class TAGS{
        /// <summary>
        /// Each value must exist in the Unity project's tag list to be usable as a tag; several
        /// values differ from their member names, for example PLAYER is "ThePlayerTag".
        /// </summary>
        public const string PLAYER = "ThePlayerTag";
        public const string ENEMY = "EnemyTag";
        public const string ENEMY_WEB = "EnemyWeb";
        public const string PHYS_OBJECT = "PhysObjectTag";
        public const string PLAYER_PROJECTILE = "PlayerProjectileTag";
        public const string TERRATOR_SEGMENT_TAG = "TerratorSegmentTag";
        public const string LIQUID_TAG = "LiquidTag";
        public const string ENEMY_PROJECTILE = "EnemyProjectileTag";
        public const string JAXER_SPIKE = "JaxerSpikeTag";
        public const string LIQUID_DROP = "LiquidDropTag";
        public const string THE_LEVEL_TAG = "TheLevelTag";
        public const string PHYS_BLOCK = "PhysBlockTag";
        public const string PLAYER_GEOM = "PlayerGeomTag";
        public const string TERRATOR_PROJECTILE = "TerratorProjectileTag";
    }

    public static class MINI_MAP{
		/// <summary>
		/// The scaled world-map block size below is computed at compile time: 5 * 2.5f gives 12.5f,
		/// since the int is promoted to float.
		/// </summary>
		public const int BLOCK_PIXEL_SIZE = 5;

		public const float DEFAULT_SCALE = 18f;
		/// <summary>
		/// The default size of 500 by 500 lies inside the allowed range of 370 to 3690 in width and
		/// 370 to 2040 in height.
		/// </summary>
		public const float WIDTH = 500f;
		public const float HEIGHT = 500f;
		public const float MIN_WIDTH = 370f;
		public const float MIN_HEIGHT = 370f;
		public const float MAX_WIDTH = 3690f;
		public const float MAX_HEIGHT = 2040f;

		public static class BUTTONS{
			/// <summary>
			/// Five mini-map button indices, numbered 0 to 4.
			/// </summary>
			public const int ZOOM_IN = 0;
			public const int ZOOM_OUT = 1;
			public const int FOLLOW = 2;
			public const int ICONS = 3;
			public const int HELP = 4;
		}

		public const int FLASHING_GRAVES_POOL = 5;

		public const int MAX_ICON_ITEMS = 3;

		/// <summary>
		/// The trailing " - " leaves room for a name to be appended straight after the title.
		/// </summary>
		public const string WORLD_MAP_TITLE = "Planet Map - ";
		public const float WORLD_MAP_SCALE = 2.5f;

		public const float WORLD_MAP_BLOCK_SIZE_SCALLED = BLOCK_PIXEL_SIZE * WORLD_MAP_SCALE;


        /// <summary>
        /// For example, string.Format(WORLD_MAP_PUZZLES_SOLVED, 3, 10) gives "Puzzles Solved 3/10".
        /// </summary>
        public const string WORLD_MAP_PUZZLES_SOLVED = "Puzzles Solved {0}/{1}";
	}

	public static class SOUND_FX_GLOB_SPITTER {
		public const float SPIT_DELAY = 0.5f;
	    public const float SPLAT_DELAY = 1f;
	    public const int NUMBER_OF_FRAMES = 3;
	}

	public static class INTERACTABLE_OBJECTS{
		/// <summary>
		/// Interactable kinds numbered 0 to 7, with TOTAL_ITEMS one past the last.
		/// </summary>
		public const int DOOR_BUTTON = 0;
		public const int OXYGEN_STATION = 1;
		public const int TELEPORTER = 2;
		public const int PHYS_OBJECT = 3;
		public const int PUZZLE_CHEST = 4;
        public const int PORTAL = 5;
        public const int FREEZER = 6;
        public const int UNKNOWN_GRAVE = 7;

        public const int TOTAL_ITEMS = 8;
	}

	public static class SETTINGS_DIFFICULTY_LEVEL{
		public static class INITIAL{
			/// <summary>
			/// Four difficulty levels in ascending order, from 0 to 3.
			/// </summary>
			public const int STORY_MODE = 0;
			public const int EASY = 1;
			public const int NORMAL = 2;
			public const int HARD = 3;
		}
	}

	public static class FLAGS{
		public static class HELPER_ICON{
			/// <summary>
			/// Each flag is a distinct power of two, so a mask can hold any mix and be tested with
			/// (mask &amp; flag) != 0; ALL sums them to 127, which has all seven low bits set.
			/// </summary>
			public const int CLOSEST_OXYGEN = 1;
			public const int CLOSEST_TELEPORTER = 2;
			public const int CLOSEST_PUZZLE = 4;
			public const int CLOSEST_TERRATOR0 = 8;
			public const int CLOSEST_TERRATOR1 = 16;
			public const int CLOSEST_TELEPORTER_TERRATOR = 32;
			public const int CLOSEST_GRAVE = 64;

			public const int ALL = 
				CLOSEST_OXYGEN |
				CLOSEST_TELEPORTER |
				CLOSEST_PUZZLE |
				CLOSEST_TERRATOR0 |
				CLOSEST_TERRATOR1 |
				CLOSEST_TELEPORTER_TERRATOR |
            	CLOSEST_GRAVE;
		}
	}

    public static class PLANET_INFO_BOXES {
        public static class TYPES {
            /// <summary>
            /// The plain info-box types use 0 to 3, and ITEMS continues from 4 to 9, so all ten
            /// kinds share one range without overlap; a new plain type would have to avoid 4 to 9.
            /// </summary>
            public const int TELEPORTER = 0;
            public const int DOOR_ZAP = 1;
            public const int PHYS_BLOCK = 2;
            public const int PUZZLE_RESET = 3;

            public static class ITEMS {
                public const int OXYGEN_STATION = 4;
                public const int DOOR_BUTTON = 5;
                public const int TELEPORTER = 6;
                public const int PUZZLE_CHEST = 7;
                public const int GRAVE = 8;
                public const int PORTAL = 9;
            }
        }
    }

	#endregion
}
