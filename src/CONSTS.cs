using System.Collections.Generic;

public static partial class Consts
{
    /// <summary>
    /// This is a float, so 1.011 is stored approximately; comparing versions with == can miss a
    /// match.
    /// </summary>
    public const float VERSION_NUM = 1.011f;

    /// <summary>
    /// These two are static and writable rather than readonly, so they can change at run time; code
    /// reading them can't treat them as fixed.
    /// </summary>
    public static bool ENV_ALPHA = false;
    public static bool ATARI_VCS = false;
    public static readonly bool ENV_DEMO = false;
    public static readonly bool ENV_ACHIEVEMENTS_ENABLED = true;
    public static readonly bool ENV_DEBUG_DISABLE_STEAM = false;

    public const string BAD_ERROR = "*** Please contact us for help with this error: <link=\"mailto:info@studio.example\">info@studio.example</link> ***";

    /// <summary>
    /// The alpha file names below are relative to this base, for example ALPHA_URL +
    /// ALPHA_VERSION_FILE gives ".../alpha/currversion.txt".
    /// </summary>
    public const string ALPHA_URL = "http://www.game-site.example/alpha/";
    public const string ALPHA_VERSION_FILE = "currversion.txt";
    public const string ALPHA_DOWNLOAD = "download/SAMA_Installer.exe";
    public const string ALPHA_SEND = "send.php";
    public const string ALPHA_KEYCHK = "keychk.php";

    public static string[] DEMO_LINKS = { "https://video.example/watch?v=trailer", "social.example/GamePage/", "https://microblog.example/GameAccount" };



    /// <summary>
    /// Empty string, so a check that this switch appears among the command-line args cannot match
    /// it the way it matches the dash-prefixed switches.
    /// </summary>
    public const string COMMAND_LINE_ARG_DISABLE_STEAM = "";

    public const string COMMAND_LINE_ARG_DISABLE_GC_CHK = "-nogc";
    public const string COMMAND_LINE_ARG_CONTROLLER_FORCE_XBOX = "-xbox";
    public const string COMMAND_LINE_ARG_CONTROLLER_FORCE_PS4 = "-ps4";
    public const string COMMAND_LINE_ARG_CONTROLLER_FORCE_AGC = "-agc";
    /// <summary>
    /// Selects the trigger-axis mode, separate from the -ps4 switch.
    /// </summary>
    public const string COMMAND_LINE_ARG_CONTROLLER_FORCE_TRIG_AXIS = "-ps4ta"; // slang for playstation 4 trigger axis
    /// <summary>
    /// Empty like the Steam switch above, so it stays distinct from the real switches below.
    /// </summary>
    public const string COMMAND_LINE_ARG_DEV_CONSOLE = "";
    public const string COMMAND_LINE_ARG_CONTROLLER_TESTER = "-controllertester";    
    public const string COMMAND_LINE_ARG_CONTROLLER_TESTER2 = "-controllertester2";
    public const string COMMAND_LINE_ARG_CONTROLLER_OFF = "-setcontrolleroff";
    public const string COMMAND_LINE_ARG_CONTROLLER_ON = "-setcontrolleron";



    /// <summary>
    /// Equals one frame at 60 fps, about 0.0167 s.
    /// </summary>
    public const float GAME_LOADING_MIN_YIELD_TIME = 1f/60f;

    public const int OBJ_CREATE_YIELD = 5;
    public const int GEN_YIELD = 100;
    public const int MIN_TELEPORT_TIME = 3;
    public const int AURA_SECRET_TELEPORTER_NUM = 6;
    public const float MIN_TIME_ON_PLANET = 1;

    public const bool TRACE_ONLY_WORLD = false;
    /// <summary>
    /// These are const bools, so branches on them are settled when the code is compiled.
    /// </summary>
    public const bool TRACE_NO_LOADING = true;

    public const int START_BLOCK_ACCESS_LEVEL = 8;
    public const int NUM_OF_PLANETS = 4;
    public const int MAX_DOORS = 25;
    public const int PHYS_OBJECTS_POOL = 30;
    public const int MAX_PUZZLES = 10;
    /// <summary>
    /// Alongside MAX_PUZZLES (10) and MAX_PUZZLES_DEMO (3), these are separate caps on puzzle
    /// count.
    /// </summary>
    public const int MAX_PUZZLES_AURA_T = 7;
    public const int MAX_PUZZLES_DEMO = 3;

    /// <summary>
    /// Set to 99, well above the MAX_PUZZLES range of 0..9, so it can't collide with a normal
    /// puzzle index.
    /// </summary>
    public const int AURA_CENTRAL_AREAD_PUZZLE_ID = 99;
    /// <summary>
    /// Both this and MINABLE_TYPE0 are 0, but they belong to separate id spaces; changing one does
    /// not change the other.
    /// </summary>
    public const int MINABLE_BLOCK_ID = 0;
    public const int UNMINABLE_BLOCK_ID = 3;
    public const int CRACKABLE_BLOCK_ID = 4;
    public const int MINABLE_TYPE0 = 0;

    public const int PLAYER_LIGHT_RADIUS = 5;
    public const float DOUBLE_CLICK_TIME = 0.5f;
    public const int PLAYER_FALL_WITH_NO_DAMAGE = 5;
    /// <summary>
    /// Each row has five entries in the order none, disarm, aggression, reflex, bruiser, so a
    /// lookup needs a column index from 0 to 4. The row picks the reward state; the last row is all
    /// 1s, meaning no slowdown.
    /// </summary>
    public static readonly float[][] BODY_SPEED_MOD = {

    // break down by speed module in the following order: none, disarm, aggression, reflex and bruiser for reward locations

    new float[]{ 0.6f, 0.5f, 0.4f, 0.3f, 0.3f },     // player uses minimum multiplyer (first 8)

    new float[]{ 0.4f, 0.5f, 0.65f, 0.8f, 0.8f },      // reward for getting aggression
    new float[]{ 0.3f, 0.35f, 0.5f, 0.65f, 0.65f },    // reward for getting aggression2

    new float[]{ 0.65f, 0.6f, 0.65f, 0.9f, 0.9f }, // reward for getting reflex

    new float[]{ 0.5f, 0.55f, 0.4f, 0.3f, 0.75f },  // reward for getting bruiser
    new float[]{ 0.4f, 0.45f, 0.3f, 0.2f, 0.70f },  // reward for getting bruiser 2

    new float[]{ 0.45f, 0.40f, 0.40f, 0.5f, 0.4f },    // reward for getting disarmer
    new float[]{ 0.35f, 0.35f, 0.30f, 0.4f, 0.30f },    // reward for getting disarmer 2

    new float[]{ 1, 0.8f, 0.9f, 0.9f, 0.8f },
    new float[]{ 1, 1, 0.8f, 0.7f, 0.9f },
    new float[]{ 1, 1, 1, 1, 1 }   // max mods  

    };
    public const float DOOR_COLLIDER_WIDTH_UNLOCKED = 0.4f;
    /// <summary>
    /// Fixture id used for the boss chest.
    /// </summary>
    public const int FIXTURE_PUZZLE_CHEST_BOSS = 6;        

    /// <summary>
    /// Three levels of nesting: outer index is the chest group (0 = planet variants, 1 = boss),
    /// middle index picks a tier within the group, inner list is every packet granted together.
    /// Group 2 is empty, so any lookup into it by tier index throws ArgumentOutOfRangeException.
    /// </summary>
    public static readonly List<List<List<PACKET_CONTENTS_DATA>>> PUZZLE_CHEST_CONTENTS = new List<List<List<PACKET_CONTENTS_DATA>>>()
    {
        // slot 0 planetvar
        new List<List<PACKET_CONTENTS_DATA>>()
        {
            // slot 1 = every time
            new List<PACKET_CONTENTS_DATA>()
            {
                // The entry comments number the tiers from 1, but the list indices start at 0, so
                // "slot 1 = every time" is index 0 and "slot 5 = best" is index 4.
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.KEYS, quantity=10},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=40},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=100}
            },
            // slot 2 = basic
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.KEYS, quantity=4},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=8},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=20}
            },
            // slot 3 = info
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.KEYS, quantity=4},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=8},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=20},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.INFO_GROUP_1, quantity=1}
            },
            // slot 4 = mid
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.KEYS, quantity=4},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=8},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=20},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.UPGRADE_MATERIALS_1, quantity=1}
            },
            // slot 5 = best
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.UPGRADE_MATERIALS_2, quantity=1},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=200}
            }
        },

        // slot 1 heavily armored and shielded = boss
        new List<List<PACKET_CONTENTS_DATA>>()
        {
            // slot 1=first boss meeting
            new List<PACKET_CONTENTS_DATA>()
            {
                // The boss group has a single tier, so only middle index 0 is valid here. Only
                // these entries set weaponType; the others leave it at its default value.
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.WEAPON, quantity=1, weaponType=WEAPON_TYPE.BEAM},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.WEAPON, quantity=1, weaponType=WEAPON_TYPE.MINE},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.UPGRADE_MATERIALS_2, quantity=2},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.KEYS, quantity=10},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=20},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=200}
            }
        },

        // slot 2
        new List<List<PACKET_CONTENTS_DATA>>()
        {
        }
    };

    /// <summary>
    /// Same three-level shape as the chest table. Outer index 0..2 is the grave group (the key
    /// labels overlap at 3 between groups 0 and 1), middle index 0..2 is the enviro/basic/snack
    /// variant.
    /// </summary>
    public static readonly List<List<List<PACKET_CONTENTS_DATA>>> UNKNOWN_GRAVE_CONTENTS = new List<List<List<PACKET_CONTENTS_DATA>>>()
    {
        // slot 0 (key 1,2,3)
        new List<List<PACKET_CONTENTS_DATA>>()
        {
            // slot 1, enviro
            new List<PACKET_CONTENTS_DATA>()
            {
                // The grave tiers are fixed lists with no random quantities, so each visit grants
                // exactly these amounts.
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=10},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=20},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.INFO_GROUP_1, quantity=1}
            },
            // slot 2, basic
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=4},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=10}
            },
            // slot 3, a snack
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.HEALTH, quantity=1},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=6}
            }
        },

        // slot 1 (key 3,4)
        new List<List<PACKET_CONTENTS_DATA>>()
        {
            // slot 1, enviro
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=10},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=30}
            },
            // slot 2, basic
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=10},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=60}
            },
            // slot 3, a snack
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=10},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=100}
            }
        },

        // slot 2 (key 5,6)
        new List<List<PACKET_CONTENTS_DATA>>()
        {
            // slot 1, enviro
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=20},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=200},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.INFO_GROUP_2, quantity=1}
            },
            // slot 2, basic
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=12},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=100}
            },
            // slot 3, a snack
            new List<PACKET_CONTENTS_DATA>()
            {
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.HEALTH, quantity=1},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.COINS, quantity=8},
                new PACKET_CONTENTS_DATA{packetType=PACKET_CONTENT_TYPE.EXO_PARTS, quantity=20}
            }

        },
    };

}
