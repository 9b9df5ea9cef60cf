/*
 * Fixed settings for the program, held as constants in one static partial class: a version number,
 * a support error message, alpha server paths, command-line switches, loading and generation
 * limits, block and puzzle ids, player tuning values and the key binding window's ids. Nothing
 * here keeps state or runs code, and each const value is copied into every place that reads it, so
 * changing one means rebuilding those readers.
 */
using System.Collections.Generic;

public static partial class Consts
{
    public const float VERSION_NUM = 1.011f;


    public const string BAD_ERROR = "*** Please contact us for help with this error: <link=\"mailto:info@studio.example\">info@studio.example</link> ***";

    /// <summary>
    /// ALPHA_URL ends with a slash and the file names below start without one, so plain
    /// concatenation gives a single separator.
    /// </summary>
    public const string ALPHA_URL = "http://www.game-site.example/alpha/";
    public const string ALPHA_VERSION_FILE = "currversion.txt";
    public const string ALPHA_DOWNLOAD = "download/SAMA_Installer.exe";
    public const string ALPHA_SEND = "send.php";
    public const string ALPHA_KEYCHK = "keychk.php";




    public const string COMMAND_LINE_ARG_DISABLE_STEAM = "";

    public const string COMMAND_LINE_ARG_DISABLE_GC_CHK = "-nogc";
    public const string COMMAND_LINE_ARG_CONTROLLER_FORCE_XBOX = "-xbox";
    /// <summary>
    /// "-ps4" is a prefix of "-ps4ta", and "-controllertester" is a prefix of "-controllertester2",
    /// so a prefix or substring match on arguments would hit both of a pair, while exact comparison
    /// keeps them apart.
    /// </summary>
    public const string COMMAND_LINE_ARG_CONTROLLER_FORCE_PS4 = "-ps4";
    public const string COMMAND_LINE_ARG_CONTROLLER_FORCE_AGC = "-agc";
    public const string COMMAND_LINE_ARG_CONTROLLER_FORCE_TRIG_AXIS = "-ps4ta"; // slang for playstation 4 trigger axis
    public const string COMMAND_LINE_ARG_DEV_CONSOLE = "";
    public const string COMMAND_LINE_ARG_CONTROLLER_TESTER = "-controllertester";    
    public const string COMMAND_LINE_ARG_CONTROLLER_TESTER2 = "-controllertester2";
    public const string COMMAND_LINE_ARG_CONTROLLER_OFF = "-setcontrolleroff";
    public const string COMMAND_LINE_ARG_CONTROLLER_ON = "-setcontrolleron";



    /// <summary>
    /// One sixtieth, about 0.0167.
    /// </summary>
    public const float GAME_LOADING_MIN_YIELD_TIME = 1f/60f;

    public const int OBJ_CREATE_YIELD = 5;
    public const int GEN_YIELD = 100;
    public const int MIN_TELEPORT_TIME = 3;
    public const int AURA_SECRET_TELEPORTER_NUM = 6;
    public const float MIN_TIME_ON_PLANET = 1;

    public const bool TRACE_ONLY_WORLD = false;
    public const bool TRACE_NO_LOADING = true;

    public const int START_BLOCK_ACCESS_LEVEL = 8;
    public const int NUM_OF_PLANETS = 4;
    public const int MAX_DOORS = 25;
    public const int PHYS_OBJECTS_POOL = 30;
    public const int MAX_PUZZLES = 10;
    public const int MAX_PUZZLES_AURA_T = 7;
    public const int MAX_PUZZLES_DEMO = 3;

    public const int AURA_CENTRAL_AREAD_PUZZLE_ID = 99;
    public const int MINABLE_BLOCK_ID = 0;
    public const int UNMINABLE_BLOCK_ID = 3;
    public const int CRACKABLE_BLOCK_ID = 4;
    public const int MINABLE_TYPE0 = 0;

    public const int PLAYER_LIGHT_RADIUS = 5;
    public const float DOUBLE_CLICK_TIME = 0.5f;
    public const int PLAYER_FALL_WITH_NO_DAMAGE = 5;
    public const float DOOR_COLLIDER_WIDTH_UNLOCKED = 0.4f;
    public const int FIXTURE_PUZZLE_CHEST_BOSS = 6;        

    // Ids past the key binding rows: the bind window's buttons and its controller version line
    public static class SETTINGS_KEY_BINDING
    {
        /// <summary>
        /// Values count up from MAX_KEYS: with MAX_KEYS of 20, BIND_OK is 20, BIND_CLOSE 21,
        /// BIND_CANCEL 22 and CONTROLLER_VERSION 23, so none equals an id below MAX_KEYS.
        /// </summary>
        public enum IDS { BIND_OK = KEY_BINDINGS.MAX_KEYS, BIND_CLOSE, BIND_CANCEL, CONTROLLER_VERSION }
    }

    public static class Misc
    {
        // Win32 ERROR_SHARING_VIOLATION, the low word of an IOException's HResult
        public const int ERROR_SHARING_VIOLATION = 32;
    }        


}
