/*
 * Keeps game-wide constant tables as nested static classes of the partial Consts class. These
 * include per-liquid parallel arrays, portal aura points, sprite-atlas geometry with UV sizes
 * derived from it, and UI colors plus rich-text message strings. No methods are shown, but several
 * readonly arrays are computed during static initialization. The derived sprite arrays are built
 * in declaration order from ATLAS_SIZE and BLOCK_SPRITE_SIZE, so those two must come first. Many
 * strings carry numbered slots such as {0} that callers fill before display.
 */
using UnityEngine;

public static partial class Consts
{
    public static partial class LIQUIDS {

        /// <summary>
        /// Names of the four liquid kinds. A liquid's position here is the index every array below
        /// is read with, so each of them holds exactly four entries, and all must be extended in
        /// step when a liquid is added.
        /// </summary>
        public static readonly string[] TYPES = { "Ice Water", "Lava", "Water", "Toxic Slime" };

        /// <summary>
        /// Per-liquid damage value, named as per second, one entry per liquid index; all four
        /// liquids currently share the same value.
        /// </summary>
        public static readonly int[] DAMAGE_PER_SEC = { 4, 4, 4, 4 };

        // when in suit, how long until poison effects
        public static readonly int[] SUIT_PROTECTION_TIME = { 5, 5, 5, 5 };


        /// <summary>
        /// Per-liquid poison settings are read together by liquid index. Water at index 2 is zero
        /// in type, amount and duration, so that liquid carries no poison values. The type numbers
        /// are opaque here and only meaningful to the code that reads them.
        /// </summary>
        public static readonly int[] POISON_TYPE = { 3, 1, 0, 0 };
        public static readonly int[] POISON_AMT = { 2, 2, 0, 2 };
        public static readonly int[] POISON_DUR = { 4, 4, 0, 4 };
        /// <summary>
        /// Zero only for Water at index 2 and 3 for the other three liquids, matching the poison
        /// pattern above.
        /// </summary>
        public static readonly int[] DAMAGE_DROP = { 3, 3, 0, 3 };

        /// <summary>
        /// Drop geometry per liquid index. Ice Water at index 0 uses a lower sprite offset (-0.05
        /// against 0.38) and a taller collider (0.1 by 0.5 centred 0.22 up). The other three
        /// liquids share a 0.1 by 0.1 collider centred 0.4 up.
        /// </summary>
        public static readonly float[] DROP_OFFSET_TO_BOTTOM_OF_SPRITE = { -0.05f, 0.38f, 0.38f, 0.38f };
        public static readonly Vector2[] DROP_COLLIDER_OFFSET = { new Vector2(0, 0.22f), new Vector2(0, 0.4f), new Vector2(0, 0.4f), new Vector2(0, 0.4f) };
        public static readonly Vector2[] DROP_COLLIDER_SIZE = { new Vector2(0.1f, 0.5f), new Vector2(0.1f, 0.1f), new Vector2(0.1f, 0.1f), new Vector2(0.1f, 0.1f) };
        /// <summary>
        /// Fall speed of a drop per liquid index: Ice Water falls fastest at 5.5 and Lava slowest
        /// at 2.5.
        /// </summary>
        public static readonly float[] DROP_SPEED = { 5.5f, 2.5f, 3.5f, 3.5f };
        /// <summary>
        /// Multiplier paired with DROP_SPEED by the same index; the first two liquids use 1.8 and
        /// the last two use 1.
        /// </summary>
        public static readonly float[] DROP_SPEED_ANIM_MUL = { 1.8f, 1.8f, 1f, 1f };

    }

    /// <summary>
    /// NUM_PAIR_LELANTOS is a compile-time const, while AURA_END_POINTS has to be a static readonly
    /// array because Vector2 values cannot be const.
    /// </summary>
    public static class PORTALS
    {
        public const int NUM_PAIR_LELANTOS = 11;
        /// <summary>
        /// Ten fixed points with whole-number coordinates, read by index. The array reference is
        /// readonly, but its elements can still be overwritten at run time by any caller.
        /// </summary>
        public static readonly Vector2[] AURA_END_POINTS = { new Vector2(137, 47), new Vector2(25, 50), new Vector2(93, 77), new Vector2(119, 77), new Vector2(41, 3),
                                                             new Vector2(54, 66), new Vector2(86, 56), new Vector2(104, 17), new Vector2(29, 32), new Vector2(18, 60) };

    }

    /// <summary>
    /// Atlas geometry tables, indexed by SPRITE_ATLAS values cast to int. The leading consts pin
    /// enum members to ints so they can be used where constants are required. The readonly arrays
    /// after ATLAS_SIZE and BLOCK_SPRITE_SIZE are computed from those two when the class is first
    /// initialized.
    /// </summary>
    public static class SPRITES
    {
        /// <summary>
        /// A cast of a constant enum member is itself a constant expression, which is what allows
        /// these three fields to be declared const instead of static readonly.
        /// </summary>
        public const int ITEM_ICONS_ATLAS = (int) SPRITE_ATLAS.BLOCK_EXTRAS3;
        public const int TILE_EMIS_ATLAS = (int)SPRITE_ATLAS.BLOCK_EMIS;
        public const int TILE_MAX_BORDER_RANDOM_AURA = (int) UnityAtlasEnums.Ground.Border_8;
        /// <summary>
        /// A value of 128, the same as most entries of BLOCK_SPRITE_SIZE.
        /// </summary>
        public const int SPRITE_ANIMATATE_MESH_UNIT = 128;

        /// <summary>
        /// Atlas texture edge length in pixels for each of the ten atlas indices; every value is a
        /// power of two. Every derived array down to ATLAS_ONE_UV_UNIT_INC_BORDER must keep ten
        /// entries in this same order.
        /// </summary>
        public static readonly int[] ATLAS_SIZE = { 4096, 4096, 4096, 2048, 4096, 2048, 2048, 2048, 2048, 4096 };
        /// <summary>
        /// Edge length of one sprite cell per atlas. Index 2 uses 256, so its 4096 atlas holds 16
        /// cells across instead of 32.
        /// </summary>
        public static readonly int[] BLOCK_SPRITE_SIZE = { 128, 128, 256, 128, 128, 128, 128, 128, 128, 128 };
        /// <summary>
        /// Cells per row minus one, using integer division before the subtraction and then stored
        /// as float. Examples: 4096 / 128 - 1 = 31, 2048 / 128 - 1 = 15, and index 2 gives 4096 /
        /// 256 - 1 = 15. A sprite size that did not divide its atlas evenly would have its
        /// remainder truncated.
        /// </summary>
        public static readonly float[] ATLAS_SIZE_IN_SPRITES = {   ATLAS_SIZE[0] / BLOCK_SPRITE_SIZE[0] -1,
                                                                   ATLAS_SIZE[1] / BLOCK_SPRITE_SIZE[1] -1,
                                                                   ATLAS_SIZE[2] / BLOCK_SPRITE_SIZE[2] -1,
                                                                   ATLAS_SIZE[3] / BLOCK_SPRITE_SIZE[3] -1,
                                                                   ATLAS_SIZE[4] / BLOCK_SPRITE_SIZE[4] -1,
                                                                   ATLAS_SIZE[5] / BLOCK_SPRITE_SIZE[5] -1,
                                                                   ATLAS_SIZE[6] / BLOCK_SPRITE_SIZE[6] -1,
                                                                   ATLAS_SIZE[7] / BLOCK_SPRITE_SIZE[7] -1,
                                                                   ATLAS_SIZE[8] / BLOCK_SPRITE_SIZE[8] -1,
                                                                   ATLAS_SIZE[9] / BLOCK_SPRITE_SIZE[9] -1 };
        /// <summary>
        /// Width of one texel in UV space, 1 / atlas size: 1 / 4096 ≈ 0.000244 and 1 / 2048 ≈
        /// 0.000488. The 1f literal forces float division; 1 / ATLAS_SIZE[i] would be integer
        /// division and give 0.
        /// </summary>
        public static readonly float[] ATLAS_ONE_PIXEL_UV_SIZE =  { 1f / ATLAS_SIZE[0], 1f / ATLAS_SIZE[1], 1f / ATLAS_SIZE[2], 1f /
                                                               ATLAS_SIZE[3], 1f / ATLAS_SIZE[4], 1f / ATLAS_SIZE[5], 1f / ATLAS_SIZE[6],
                                                                   1f / ATLAS_SIZE[7], 1f / ATLAS_SIZE[8], 1f / ATLAS_SIZE[9]};

        /// <summary>
        /// UV width of one sprite cell. The inner division is integer (4096 / 128 = 32), then 1f /
        /// 32 = 0.03125; a 2048 atlas with 128 cells gives 1f / 16 = 0.0625. If a sprite size ever
        /// exceeded its atlas size, the inner result would be 0 and the float division would yield
        /// infinity rather than throw.
        /// </summary>
        public static readonly float[] ATLAS_ONE_UV_UNIT = { 1f / (ATLAS_SIZE[0] / BLOCK_SPRITE_SIZE[0]),
                                                               1f / (ATLAS_SIZE[1] / BLOCK_SPRITE_SIZE[1]),
                                                               1f / (ATLAS_SIZE[2] / BLOCK_SPRITE_SIZE[2]),
                                                               1f / (ATLAS_SIZE[3] / BLOCK_SPRITE_SIZE[3]),
                                                               1f / (ATLAS_SIZE[4] / BLOCK_SPRITE_SIZE[4]),
                                                               1f / (ATLAS_SIZE[5] / BLOCK_SPRITE_SIZE[5]),
                                                               1f / (ATLAS_SIZE[6] / BLOCK_SPRITE_SIZE[6]),
                                                               1f / (ATLAS_SIZE[7] / BLOCK_SPRITE_SIZE[7]),
                                                               1f / (ATLAS_SIZE[8] / BLOCK_SPRITE_SIZE[8]),
                                                               1f / (ATLAS_SIZE[9] / BLOCK_SPRITE_SIZE[9])
        };
        /// <summary>
        /// Cell UV width widened by two texels, one per side, to cover the one-pixel border:
        /// 0.03125 + 2 × 0.000244 ≈ 0.031738 for a 4096 atlas with 128 cells. Static readonly
        /// fields initialize in textual order, so this must stay after ATLAS_ONE_UV_UNIT and
        /// ATLAS_ONE_PIXEL_UV_SIZE. Reading either array before its initializer ran would hit null.
        /// </summary>
        public static readonly float[] ATLAS_ONE_UV_UNIT_INC_BORDER =  {    ATLAS_ONE_UV_UNIT[0] + ATLAS_ONE_PIXEL_UV_SIZE[0] * 2, ATLAS_ONE_UV_UNIT[1] + ATLAS_ONE_PIXEL_UV_SIZE[1] * 2, ATLAS_ONE_UV_UNIT[2] + ATLAS_ONE_PIXEL_UV_SIZE[2] * 2,
                                                                    ATLAS_ONE_UV_UNIT[3] + ATLAS_ONE_PIXEL_UV_SIZE[3] * 2, ATLAS_ONE_UV_UNIT[4] + ATLAS_ONE_PIXEL_UV_SIZE[4] * 2, ATLAS_ONE_UV_UNIT[5] + ATLAS_ONE_PIXEL_UV_SIZE[5] * 2,
                                                                    ATLAS_ONE_UV_UNIT[6] + ATLAS_ONE_PIXEL_UV_SIZE[6] * 2, ATLAS_ONE_UV_UNIT[7] + ATLAS_ONE_PIXEL_UV_SIZE[7] * 2, ATLAS_ONE_UV_UNIT[8] + ATLAS_ONE_PIXEL_UV_SIZE[8] * 2,
                                                                    ATLAS_ONE_UV_UNIT[9] + ATLAS_ONE_PIXEL_UV_SIZE[9] * 2 };

        /**
         * Subsuquent world sprites are placed in 1 atlas (Currently only for FG/Base Tiles (Not switches) )
         * Add a one pixel border to the sprite as it avoids the subpxiel UV border issue (oring pixel is duplicated)
         */
        // How many pixels to add to left hand side and top of Spirte Atlas
        public static readonly int MESH_FG_TILES_BORDER = 1;
        // ie Sprite = 128, + 1+1 = 130
        public static readonly int MESH_FG_TILES_SPIRTE_WITH_BORDER = BLOCK_SPRITE_SIZE[(int)SPRITE_ATLAS.TILES_FG] + MESH_FG_TILES_BORDER * 2; // 128 + 1 + 1 (130)
        // ie 4096  / 130 = 31
        public static readonly int MESH_FG_TILES_ALTAS_SIZE_IN_SPIRTES = ATLAS_SIZE[(int)SPRITE_ATLAS.TILES_FG] / MESH_FG_TILES_SPIRTE_WITH_BORDER;
    }

    public static partial class UI_INFO
    {
        /// <summary>
        /// Byte alpha levels out of 255 for the modal backdrop: 100 is about 39 percent opacity and
        /// 150 about 59 percent. They are const ints but pass straight into Color32's byte
        /// parameters, because constant values within 0 to 255 convert implicitly. A value above
        /// 255 would stop compiling.
        /// </summary>
        public const int MODAL_FADE_ALPHA_1 = 100;
        public const int MODAL_FADE_ALPHA_2 = 150;
        /// <summary>
        /// The alpha here is MODAL_FADE_ALPHA_1, and the one below is MODAL_FADE_ALPHA_2.
        /// </summary>
        public static readonly Color32 MODAL_FADE_ALPHA_COLOR_1 = new Color32(0, 0, 0, MODAL_FADE_ALPHA_1);
        /// <summary>
        /// Both backdrop colors are pure black, so the two differ only in alpha.
        /// </summary>
        public static readonly Color32 MODAL_FADE_ALPHA_COLOR_2 = new Color32(0, 0, 0, MODAL_FADE_ALPHA_2);

        /// <summary>
        /// Opening and closing no-break tags; text between them is kept on one line by the
        /// rich-text renderer, so the two must be used as a pair.
        /// </summary>
        public const string WHITE_SPACE1 = "<nobr>";
        public const string WHITE_SPACE2 = "</nobr>";

        /// <summary>
        /// Each TEXT_BOLD_* prefix opens a color tag and then a relative size tag (+10 or +2 on the
        /// current size). TEXT_BOLD_OFF closes them in reverse order, so any new prefix must open
        /// exactly color, then size, to stay balanced with it.
        /// </summary>
        public const string TEXT_BOLD_RELIC = "<color=#fbb622><size=+10>";      // Orange / Yellow
        public const string TEXT_BOLD_AI = "<color=#ff7823><size=+2>";          // Orange
        public const string TEXT_BOLD_PIRATE = "<color=#fc462e><size=+2>";      // Red
        public const string TEXT_BOLD_OFF = "</size></color>";

        /// <summary>
        /// Descriptions for the difficulty selector, five entries read by position in the order
        /// Easy, Normal, Hard, Insane, Zen. The &lt;br&gt; tags produce the paragraph breaks.
        /// </summary>
        public static string[] GAME_DIFFICULTY_TEXT =
        {
                // Easy
                "For a chill puzzle experience, try this level.<br><br>Ransom demand is decreased and enemies spawn less. They have less health and don't deal as much damage.<br><br>Enemies will also drop more health, oxygen & energy pickups when killed.",
                // Normal
                "More enemies and HP than Easy mode. Ransom demand is standard difficulty.<br><br>Killing enemies has a chance to drop health, oxygen or energy pickups.",
                // Hard
                "Normal too easy? Try Hard mode.<br><br>Ransom demand is higher, enemies will deal out more pain and will be harder to kill and many more of them.<br><br>There will be less chance that they drop pickups when you kill them.",
                // Insane
                "You're an enemy killing monster and have no fear of anything.<br><br>Ransom demand is brutal, enemies have a huge amount of armour and deal painfully hard blows.<br><br>Lots more enemies & they don't drop health or oxygen, because that's just too easy.",
                //Zen
                "Tired of shooting things? Then Zen is the way to go!<br><br>For players who just want to explore, collect & solve puzzles without having to battle lots of enemies.<br><br>Normal ransom & oxygen lasts longer. Very few enemies & super-charged weapons that kill in 1-shot."
        };

        /// <summary>
        /// The same five difficulties in the same order as GAME_DIFFICULTY_TEXT, with every mention
        /// of the ransom demand removed; the two arrays must stay index-aligned.
        /// </summary>
        public static string[] GAME_DIFFICULTY_TEXT_MOD =
        {
                // Easy
                "For a chill puzzle experience, try this level.<br><br>Enemies spawn less and they have less health and don't deal as much damage.<br><br>Enemies will also drop more health, oxygen & energy pickups when killed.",
                // Normal
                "More enemies and HP than Easy mode.<br><br>Killing enemies has a chance to drop health, oxygen or energy pickups.",
                // Hard
                "Normal too easy? Try Hard mode.<br><br>Enemies will deal out more pain and will be harder to kill and many more of them.<br><br>There will be less chance that they drop pickups when you kill them.",
                // Insane
                "You're an enemy killing monster and have no fear of anything.<br><br>Enemies have a huge amount of armour and deal painfully hard blows.<br><br>Lots more enemies & they don't drop health or oxygen, because that's just too easy.",
                //Zen
                "Tired of shooting things? Then Zen is the way to go!<br><br>For players who just want to explore, collect & solve puzzles without having to battle lots of enemies.<br><br>Oxygen lasts longer. Very few enemies & super-charged weapons that kill in 1-shot."
        };

        /// <summary>
        /// Per-world UI colors, four fully opaque entries in the order given by the comment below.
        /// WORLDS_TOGGLE_HI at the same index is a lighter shade of the WORLDS_INPUTS color; for
        /// the first world that is 113,84,140 against 73,53,92.
        /// </summary>
        public static class BACKGROUND_IMG_COLORS
        {
            // Purple, Delta Red, Theta Blue, Xi Yellow
            public static readonly Color32[] WORLDS_INPUTS = { new Color32(73, 53, 92, 255), new Color32(82, 45, 45, 255), new Color32(45, 67, 82, 255), new Color32(68, 63, 38, 255) };
            public static readonly Color32[] WORLDS_TOGGLE_HI = { new Color32(113, 84, 140, 255), new Color32(130, 73, 73, 255), new Color32(72, 104, 126, 255), new Color32(102, 94, 57, 255) };
        }

        public static class BACKGROUND_IMG_ALPHA_PANELS
        {
            /// <summary>
            /// Panel alpha as a 0 to 1 float, 100 / 255f ≈ 0.392, the float form of the byte alpha
            /// in MODAL_FADE_ALPHA_1. The f suffix keeps the division from truncating to 0.
            /// </summary>
            public static readonly float[] ALPHA_VAL = { 100 / 255f, 100 / 255f, 100 / 255f, 100 / 255f };
        }

        /// <summary>
        /// Dialog and tooltip strings. When one with numbered slots is passed to string.Format, it
        /// needs at least as many arguments as its highest slot index plus one, or a
        /// FormatException is thrown. Tags such as &lt;br&gt;, &lt;link&gt;, &lt;color&gt;,
        /// &lt;size&gt; and &lt;sprite&gt; are rich-text markup, not literal text.
        /// </summary>
        public static class MSG_TEXT
        {
            /// <summary>
            /// Two slots: {0} receives the asset path and {1} the type, as the labels in the text
            /// show.
            /// </summary>
            public const string ASSET_BUNDLE_ERROR = "Problems loading assets.<br><br>This indicates that there are missing or damaged files. Please check disk space and reinstall/re-extract.<br><br>If the problem persists, please contact us at <link=\"mailto:info@studio.example\">info@studio.example</link><br><br>Asset Path: {0}<br>Type: {1}";
            /// <summary>
            /// One slot, {0}, shown in parentheses after the internal card wording, for the
            /// detected graphics card name.
            /// </summary>
            public const string INTERNAL_INTEL_GC = "We have detected that the game is trying to run on your Internal Graphics Card ({0}).<br><br>This will probably cause it to run slowly (FPS) as this is not a gaming graphics card. Most likely this is because you are on a Laptop and windows has automatically chosen the lowest graphics card in the system.<br><br>You can read about swapping to your dedicated card here and the game will run better: <link=\"https://www.howtogeek.com/351522/how-to-choose-which-gpu-a-game-uses-on-windows-10/\">https://www.howtogeek.com/351522/how-to-choose-which-gpu-a-game-uses-on-windows-10/</link><br><br>You could also try starting the game with the parameter -gpu 0 or -gpu 1 to select different cards.<br><br>ie 'sama.exe -gpu 0'";
            public const string ALPHA_TESTING_MSG1 = "This game save was created from an old Alpha test version and may have problems in this version. You should create a new game.<br>Are you sure you want to play with this save?";
            public const string AYS = "Are you sure?";

            public const string PUZZLE_RESET = "This will reset this puzzle room to its original setup.";
            public const string PUZZLE_COMPLETED = "Cannot reset, puzzle is complete.<br>Is the Alien stuck in the room and needs to exit?";
            public const string QUIT_GAME_ON_PLANET = "If you quit now, you will lose any progress since teleporting onto the planet!<br>Are you sure?";
            public const string QUIT_GAME_IN_AI = "Do you wish to save your progress before quitting?";

            public const string CUSTOMIZE_ITEMBUILD_CONFIRM = "Are you sure you wish to build this?";
            public const string EXIT_GAME = "Are you sure you want to EXIT the game?";

            public const string DIFFICULTY_HARD = "You have selected 'Hard' difficulty.<br><br>Please be aware, if you haven't played on 'Normal' difficulty, this level makes the enemies and bosses harder to kill. It is not a chill and relaxing experience on this level, you have to fight for your existence!<br><br>We would recommend a first play through on 'Normal'.";

            public const string DIFFICULTY_INSANE = "You have selected 'Insane' difficulty.<br><br>Please be aware, this level is 'Insane'!<br><br>Enemies and bosses have very large amounts of HP and require constant attention or you will die.<br><br>We would recommend a first play through on 'Normal'.";

            /// <summary>
            /// Each of these two messages takes one quoted slot, {0}, for the input or action being
            /// rejected.
            /// </summary>
            public const string CANT_ASSIGN_KEY = "'{0}' is for controllers only.";
            public const string CANT_ASSIGN_CONTROLLER = "'{0}' is for keyboard/mouse only.";
            public const string CONTROLLER_ONLY_HOLD_ONE = "Only 1 button can be held and used as a modifier.";
            public const string CONTROLLER_ONLY_PRESS_ONE = "Only 1 button can be pressed at a time.";
            public const string UNBIND_KEY = "Are you sure you want to Unbind this key?";
            /// <summary>
            /// The DUPLICATE_* messages take three slots: {0} is the conflicting input, and {1} and
            /// {2} are the two activities it is bound to. The keyboard and mouse forms quote all
            /// three values; the controller forms quote none.
            /// </summary>
            public const string DUPLICATE_KEY = "Invalid. The key '{0}' is assigned to 2 activities.<br>('{1}' , '{2}')";
            public const string DUPLICATE_MOUSE = "Invalid. The Button '{0}' is assigned to 2 activities.<br>('{1}' , '{2}')";
            public const string DUPLICATE_CONTROLLER = "Invalid. Controller {0} is assigned to 2 activities.<br>({1} , {2})";
            public const string DUPLICATE_CONTROLLER_MOD = "Invalid. Controller {0} is assigned as a Modifier button and a single button.<br>({1} , {2})";

            public const string NO_GUN_SELECTED = "You can't send down a poor Alien without a weapon.<br>Please select one before teleporting.";
            public const string BUILD_WEAPON_FIRST = "You need to build the weapon before you can use it.";
            /// <summary>
            /// {0} names the planet whose Teleporter tokens must all be collected to unlock this
            /// one.
            /// </summary>
            public const string PLANET_LOCKED = "This planet is not available to teleport to. We need to collect all the Teleporter tokens on {0} before this planet is unlocked.";

            public const string ALPHA_UPGRADE = "There is a new version to download.<br> Please click the button below to download.";

            /// <summary>
            /// Each of these three server messages wraps a mail link in a link tag. The tag's
            /// target and its displayed text are written separately, so both must be changed
            /// together.
            /// </summary>
            public const string ALPHA_COMMS_ERR = "There was an error communicating with the server.<br>Please try again or contact support.<br><link=\"mailto:info@studio.example\">info@studio.example</link>";
            public const string ALPHA_INVALID_KEY = "Invalid Key. Please contact support.<br><link=\"mailto:info@studio.example\">info@studio.example</link>";
            public const string ALPHA_OLD_KEY = "This key has expired.<br>Please contact support for a new one.<br><link=\"mailto:info@studio.example\">info@studio.example</link>";

            public const string GAME_NAME_DUP = "That name is used for another game, please enter a different one.";
            public const string GAME_NAME_BLANK = "Game name cannot be blank.";

            public const string EMPTY_BACKPACK = "There is nothing in the Alien's backpack for me!<br>Does it really want to return to the ship?";
            public const string TELEPORT_BOSS_FIGHT = "Is the Alien scared?<br>Does it really want to return to the ship?";
            /// <summary>
            /// {0} and {1} are filled from one matching pair below. TELEPORT_BACKPACK_ITEMS_PLURAL1
            /// and PLURAL2 give "items" and "them". The SINGLE1 and SINGLE2 pair gives the singular
            /// wording ending in "it".
            /// </summary>
            public const string TELEPORT_BACKPACK_ITEMS = "I'll teleport the item{0} in the backpack up to the ship to keep {1} safe, since this teleporter seems a bit unstable.<br>Should we proceed with teleporting?";
            public const string PIRATE_BLOCK_TELEPORT_WOWIUM = "Not happening! That blob needs to get that item from the chest back up here right now!";
            public const string TELEPORT_BACKPACK_ITEMS_SINGLE1 = "";
            public const string TELEPORT_BACKPACK_ITEMS_SINGLE2 = "it";
            public const string TELEPORT_BACKPACK_ITEMS_PLURAL1 = "s";
            public const string TELEPORT_BACKPACK_ITEMS_PLURAL2 = "them";
            /// <summary>
            /// The limit of 3 is written into the text itself, so changing the scanner's item limit
            /// anywhere else will not update this message.
            /// </summary>
            public const string MINI_MAP_MAX_ICON_ITEMS = "The scanner can only handle a maximum of 3 items at a time.";
            public const string MINI_MAP_NO_SCANNER = "The mini-map doesn't have the item scanner. Upgrade it on the ship in the customization screen.";
            public const string PLAYER_CRUSH = "The puzzle rooms seem to have some kind of special time reversal system for when the Alien gets squished... that's lucky!";
            public const string TELEPORT_TERRATOR_EXPLODE = "It's certainly not safe to teleport while that Something is exploding!";

            public const string COLOR_BLIND_FLAG = "Symbols will be placed on the colour puzzle blocks and at the location of where they need to be placed.";

            /// <summary>
            /// Rebinding prompts, one per accepted input set: keyboard and mouse, any device
            /// including controllers, controller only, and stick only.
            /// </summary>
            public const string KEY_BINDING_TEXT = "Press the key or mouse button you wish to bind to this action.";
            public const string KEY_BINDING_TEXT_CONTROLLER = "Press the key, mouse or controller button you wish to bind to this action.";
            public const string KEY_BINDING_TEXT_CONTROLLER_ONLY = "Press the controller button you wish to bind to this action.";
            public const string KEY_BINDING_TEXT_CURSOR = "Click the controller Stick that you wish to bind to this action.";

            /// <summary>
            /// The three CONTROLLER_CHECKBOX_HELP variants each take sprite indices in {0}, {1} and
            /// {2}. They differ only in a line break and in whether sliders are mentioned.
            /// </summary>
            public const string CONTROLLER_CHECKBOX_HELP = "Change fields with <sprite={0}> & <sprite={1}>. Toggle checkboxes with <sprite={2}> left/right.";
            public const string CONTROLLER_CHECKBOX_HELP2 = "Change fields with <sprite={0}> & <sprite={1}>.<br>Toggle checkboxes & sliders with <sprite={2}> left/right.";
            public const string CONTROLLER_CHECKBOX_HELP3 = "Change fields with <sprite={0}> & <sprite={1}>. Toggle checkboxes & sliders with <sprite={2}> left/right.";
            public const string RUN_IN_BACKGROUND = "The game will continue to run when it loses focus to another window.";
            public const string RESET_SETTINGS = "This will reset all settings to default.<br>Are You Sure?";
            public const string RESET_SETTINGS_KEY_BIND = "This will reset all key bind settings to default.<br>Are You Sure?";
            public const string KEY_BIND_TWIN_STICK = "Do you want to set controller bindings to Twin Stick setup?";

            public const string FOG_FLAG = "Turning off Fog will help with FPS and performance. It will remove the Fog that is in the background of the caves.";
            public const string TEXTURE_LEVEL = "Setting Textures to 'Low' will use reduced texture quality to help performance.<br>This should only be needed for graphics cards with<br>1GB VRAM or less.";
            public const string TEXTURE_LEVEL_RESTART = "Please restart the game to activate the new Textures setting.";
            public const string WORLD_MAP_ITEM_SCANNER_DISABLED = "The Item Scanner Upgrade needs to be built in the Customization panel before this can be used.";

            public const string DEMO_COMPLETED = "Well done! You've completed all 3 of the puzzles that are available in the Demo version.<br><br>You can return to the planet and continue to explore the content available. The automatic Netgun, one of several additional weapons in Something Ate my Alien, has been unlocked for you.<br><br>Why not give it a test and blast those enemies?<br><br>If you enjoyed the game, get the <color=#ff0000>full version</color> on Steam:<br><br><color=#9AC171><size=55><link=\"https://store.example/app/000000/\">https://store.example/app/000000/</link></color></size>";
            /// <summary>
            /// Of the four demo messages, this is the one with a slot; {0} names the input that
            /// opens the stats view.
            /// </summary>
            public const string DEMO_COMPLETED_2 = "Congratulations, you have found all collectable items in this demo!<br><br>You can keep playing this run to max out your other stats (pressing the {0} for stats) or start a new run.<br><br>Thank you for playing \"Something Ate My Alien\"!<br><br><color=#ff0000>Get the full version on Steam:</color><br><br><color=#9AC171><size=55><link=\"https://store.example/app/000000/\">https://store.example/app/000000/</link></color></size>";
            /// <summary>
            /// The two welcome texts match except for the purchase line; the second variant drops
            /// the store link and says to buy in Store.
            /// </summary>
            public const string DEMO_WELCOME = "Welcome to the demo of our game \"Something Ate My Alien\".<br><br>In this demo, you will get to explore a small area of Metis, the first of four planets, and solve 3 of the many puzzle rooms that the full game will contain.<br><br>We hope you enjoy the demo.<br>The full game is avaiable now to <color=#ff0000>buy on Steam:</color><br><br><color=#9AC171><size=55> <link=\"https://store.example/app/000000\">https://store.example/app/000000</link></color></size><br><br>Also, why not join our Discord Server:<br><color=#9AC171><size=55> <link=\"https://chat.example/invite\">https://chat.example/invite</link></color></size><br><br><br>You can contact us here:<color=#9AC171> <link=\"mailto:info@studio.example\">info@studio.example</link></color>";
            public const string DEMO_WELCOME_ATARI = "Welcome to the demo of our game \"Something Ate My Alien\".<br><br>In this demo, you will get to explore a small area of Metis, the first of four planets, and solve 3 of the many puzzle rooms that the full game will contain.<br><br>We hope you enjoy the demo.<br>The full game is avaiable now to <color=#ff0000>buy in Store.</color><br><br>Also, why not join our Discord Server:<br><color=#9AC171><size=55> <link=\"https://chat.example/invite\">https://chat.example/invite</link></color></size><br><br><br>You can contact us here:<color=#9AC171> <link=\"mailto:info@studio.example\">info@studio.example</link></color>";

            /// <summary>
            /// Keyboard and controller forms of the same hint. The controller form takes a sprite
            /// index in {0} and ends with an extra line break.
            /// </summary>
            public const string WORLD_MAP_HELP2 = "Hold the <ctrl> key to highlight unseen blocks.";
            public const string WORLD_MAP_HELP2_CONTROLLER = "Hold <sprite={0}> to highlight unseen blocks.<br>";

            /// <summary>
            /// Tutorial strings, with one nested class per stage whose messages are numbered from
            /// MESSAGE_00 upward.
            /// </summary>
            public class TUTORIAL
            {
                public const string PANEL_DISABLED1 = "Let's teleport to Metis first.";
                public const string PANEL_DISABLED2 = "Not yet, let's head to the teleporter for now.";
                public const string PANEL_DISABLED4 = "Press the <b>'Build'</b> button on the right to build the Mining Upgrade.";
                public const string PANEL_DISABLED5 = "Let's teleport down to the planet first.";

                public const string BUTTON_DISABLED = "Let's teleport up to the ship before continuing.";

                /// <summary>
                /// Each later TELEPORTER_UP_DISABLED variant adds one extra condition to the shared
                /// first sentence, except the fifth, which is a standalone reminder about graves
                /// and the chest.
                /// </summary>
                public const string TELEPORTER_UP_DISABLED = "No point in returning to the ship yet, keep digging and collect more loot.";
                public const string TELEPORTER_UP_DISABLED2 = "No point in returning to the ship yet, keep digging and collect more loot, also check what's in the grave from when the previous Alien died.";
                public const string TELEPORTER_UP_DISABLED3 = "No point in returning to the ship yet, keep digging and collect more loot, also get that puzzle solved.";
                public const string TELEPORTER_UP_DISABLED4 = "No point in returning to the ship yet, keep digging and collect more loot, also check what's in the chest in the puzzle room.";
                public const string TELEPORTER_UP_DISABLED5 = "Make sure to check any unclaimed graves and in the chest before teleporting back up.";

                public const string TERRATOR_BLOCK_BUTTON = "Stay in the room until the creature disappears, I need to <b>scan</b> it!";
                public const string MESSAGES_SCREEN = "I'll <b>log</b> everything myself and the pirate says here.";

                public const string FINISH_FIRST_PUZZLE = "We shouldn't go further until this puzzle is solved.";

                /// <summary>
                /// Two aiming-device names, the stick for suffix _0 and the mouse for suffix _1.
                /// </summary>
                public const string STAGE_00_MESSAGE_01_CTRL_DEV_0 = "Controller Stick";
                public const string STAGE_00_MESSAGE_01_CTRL_DEV_1= "Mouse";
                /// <summary>
                /// {0} takes the input that freezes movement and {1} the aiming device.
                /// </summary>
                public const string STAGE_01_MESSAGE_01_CTRL_DEV_2 = "Press and hold <b>{0}</b> to freeze movement and help device aiming with the <b>{1}.</b>";

                /// <summary>
                /// {1} is the input to hold and {2} the device to aim with. The many-fire form
                /// below uses {0} and {1} in those same two roles.
                /// </summary>
                public const string TUTORIAL_CONTROLLER_LB = "You didn't seem to use the <b>{0}</b> to help aim your weapon.<br><br>If you hold the <b>{1}</b> this will freeze the Alien at its current position and allows you to aim the weapon/mining laser with the <b>{2}.</b>";
                public const string TUTORIAL_CONTROLLER_LB_MANY_FIRE = "Having problems aiming?<br><br>Try holding the <b>{0}</b> to freeze the player position and then use the <b>{1}</b> to aim the weapon.";

                /// <summary>
                /// Integer threshold kept beside the many-fire message it is named after; it is the
                /// only non-string member declared directly in TUTORIAL.
                /// </summary>
                public const int TUTORIAL_CONTROLLER_LB_MANY_FIRE_MAX = 10;

                /// <summary>
                /// Four slots: {0} is the input that gives the HUD focus, {1} and {2} are
                /// navigation inputs, and {3} is the select input.
                /// </summary>
                public const string STAGE_00_MESSAGE_03_CTRL_HUD = "You can access the HUD / Backpack by pressing {0} to give the HUD focus. Then use {1} & {2} to navigate, and {3} to select items.";

                /// <summary>
                /// The second version drops the opening keyboard-and-mouse recommendation and the
                /// sentence about controller support; the rest of the text is identical.
                /// </summary>
                public const string TUTORIAL_TWIN_STICK = "For the best experience we recommend Keyboard / Mouse input for this game.<br><br>We do support Controllers and there are 2 settings for controllers, 'Default' setup or 'Twin Stick' setup.<br><br>If you find it difficult with the default setup, then go into Settings / Controls and press the 'Twin Stick' button to automatically change controls / buttons to a 'Twin Stick' setup.<br>Or setup your own bindings.";
                public const string TUTORIAL_TWIN_STICK_ATARI_VCS = "There are 2 settings for controllers, 'Default' setup or 'Twin Stick' setup.<br><br>If you find it difficult with the default setup, then go into Settings / Controls and press the 'Twin Stick' button to automatically change controls / buttons to a 'Twin Stick' setup.<br>Or setup your own bindings.";
        
                /// <summary>
                /// Slots in this stage: MESSAGE_01 takes the mining tool in {0} and the mining
                /// input in {1}. MESSAGE_03 appends extra text at {0}. MESSAGE_04, 07 and 09 each
                /// take one input name. MESSAGE_05 takes the fall-damage threshold in blocks.
                /// </summary>
                public class STAGE_00
                {
                    public const string MESSAGE_00 = "A log of everything I say will be displayed at the bottom part of the screen in the <b>Messages Tab.</b>";
                    public const string MESSAGE_01 = "Stand next to a block and aim your {0} at it while pressing the <b>{1}</b> to mine it. Blocks that are soft enough to mine are shown with a <b>white</b> outline but those that can't be mined are <b>red.</b>";
                    public const string MESSAGE_02 = "I will keep mapping the areas that are being mined so if my Aliens ever feel lost, they can keep an eye on the <b>mini-map</b> in the top right corner to find their way.";
                    public const string MESSAGE_03 = "Items collected are displayed in the <b>backpack.</b> More details of how this mineral is used can be seen by clicking on it.{0}";
                    public const string MESSAGE_04 = "Use the <b>jetpack</b> by pressing the <b>{0}</b> to boost upwards.";
                    public const string MESSAGE_05 = "Keep an eye on the jetpack <b>fuel-bar,</b> once depleted the Alien will fall and if it is more than {0} blocks it will take damage. It will <b>automatically recharge</b> when standing on the ground.";
                    public const string MESSAGE_06 = "The corrosive pools here will cause damage. Health can be restored by mining <b>heart crystals.</b>";
                    public const string MESSAGE_07 = "Don't forget to top-up oxygen from <b>Oxygen stations</b> by pressing the <b>{0}.</b>";
                    public const string MESSAGE_08 = "The <b>oxygen</b> level is low, my Alien needs to find an Oxygen station quickly!";
                    public const string MESSAGE_09 = "Let's get back up to the ship by pressing the <b>{0}</b> when near to a teleporter.";  
                }

                /// <summary>
                /// In this stage MESSAGE_01 takes four slots, with {3} at the very end for trailing
                /// text. MESSAGE_03 takes three slots, and MESSAGE_00, 06 and 12 take one each.
                /// </summary>
                public class STAGE_01
                {
                    public const string MESSAGE_00 = "The Alien can activate <b>buttons</b> with the <b>{0}</b> to open locked doors.";
                    public const string MESSAGE_01 = "The caves are full of aggressive wildlife.<br><br>Quickly swap between the mining laser and the weapon by pressing the <b>{0}</b> or by pressing the <b>{1}</b> and <b>{2}.</b>{3}";
                    public const string MESSAGE_02 = "These kinds of <b>blocks</b> are everywhere in these caves. They must have been left behind by some ancient alien race that mined here a long time ago.";
                    public const string MESSAGE_03 = "These blocks can be <b>pushed</b> and <b>pulled</b> by standing next to them while holding <b>{0}</b> and walking with the <b>{1}</b> or the <b>{2}.</b>";
                    public const string MESSAGE_04 = "The Alien found a <b>puzzle room!</b> I wonder what the purpose of it is?";
                    public const string MESSAGE_05 = "<b>Oxygen</b> seems stable inside this room so the Alien can take its time without needing to rush to find any refill.";
                    public const string MESSAGE_06 = "Great, the Alien did it! Solving it revealed a hidden <b>chest.</b> It seems that the ancient miners hid whatever is in that chest by locking it into a puzzle room like this one. Let's have a look at what's inside by pressing the <b>{0}</b> close to the chest.";
                    public const string MESSAGE_07 = "That <b>token</b> the Alien found has an imprinted number sequence on it. It seems to be part of the <b>code</b> I need to activate the teleporters on the <b>next planet.</b> Great work, we need to find more of these.";
                    public const string MESSAGE_08 = "Oh wait, what is happening? Taking the token has disturbed <b>something huge</b> that is coming right for the Alien!";
                    public const string MESSAGE_09 = "Wow, that was close! I don't know what that thing was, but it seemed very angered.";
                    public const string MESSAGE_10 = "My scanner indicates that it was protected by a very strong <b>force field.</b> Removing the token from that chest <b>weakened</b> it slightly. If we can find enough tokens, then that force field can be weakened enough for the weapons to damage it.";
                    public const string MESSAGE_11 = "My Alien needs to use the teleporter to return to the ship with all this loot.";
                    public const string MESSAGE_12 = "If the Alien gets stuck, the puzzles can be <b>reset</b> by pressing the <b>{0}</b> when it's inside the puzzle room.";
                }

                public class STAGE_EXTRA
                {
                    /// <summary>
                    /// {0} at the end takes a trailing hint. MESSAGE_00_CONTROLLER has its own {0}
                    /// for the HUD input, separate from this slot, so it needs its own formatting
                    /// step.
                    /// </summary>
                    public const string MESSAGE_00 = "Now you have the <b>item scanner,</b> you can choose up to 3 items to display on the <b>mini-map.</b> {0}";
                    public const string MESSAGE_00_KEY = "Click the '=' button to the left of the mini-map to display options.";
                    public const string MESSAGE_00_CONTROLLER = "Access the HUD with {0}, and select the '=' button to the left of the mini-map to display options.";
                }
            }
        }
    }
}
