/*
 * Holds the game's fixed tuning numbers, id tables and display strings, grouped into nested static
 * classes under Consts so callers reach them by paths such as Consts.ENEMY.ENEMY_TYPES.EFF. No
 * logic runs here. The only derived values are ids chained from the previous id with + 1 and one
 * backpack threshold computed from another, all fixed at compile time. Arrays labelled by planet
 * (teleporter names, planet text, token ranges) follow the TELEPORTER.PLANETS order AURA,
 * TARTARUS, METIS, LELANTOS. Several id groups restart at 0, so a number only means something
 * together with the class it came from.
 */
using UnityEngine;

public static partial class Consts
{
    //////////////
    // LEVELS
    //////////////
    public static class LEVELS
    {
        // used to determine which maps are for territor lelvels
        public readonly static bool[] TERRATOR_LEVEL = new bool[] { true, false, false, false };

        /// <summary>
        /// Four sizes, all 150 by 80. The tutorial positions in INVENT.TUTORIAL.POSITIONS all lie
        /// inside this range.
        /// </summary>
        public readonly static Vector2[] LEVEL_SIZE = new Vector2[] { new Vector2(150, 80), new Vector2(150, 80), new Vector2 (150, 80), new Vector2(150, 80) };

        /// <summary>
        /// Index 0 is the only non-zero size, and it is also the only true entry in TERRATOR_LEVEL,
        /// so the two arrays agree entry for entry. The four AURA_T_NON_FROZEN_ITEMS positions all
        /// fall inside this 50 by 30 size.
        /// </summary>
        public readonly static Vector2[] TERRATOR_LEVEL_SIZE = new Vector2[] { new Vector2(50,30), Vector2.zero, Vector2.zero, Vector2.zero };
    }

    //////////////
    // BLOCK_CRACK
    //////////////
    public static class BLOCK_CRACK
    {
        /// <summary>
        /// SPEED is a const, so its value is copied into every referencing site at compile time. A
        /// change here needs those sites rebuilt.
        /// </summary>
        public const float SPEED = 0.27f;

        /// <summary>
        /// A four-row by three-column table read as LEVEL[row, column]. Rows 0 and 3 hold the same
        /// values, so changing one row does not change the other. A column index of 3 or more
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static readonly int[,] LEVEL = { {5, 6, 3}, {4, 5, 2}, {3, 5, 1}, { 5,6,3} };
    }

    //////////////
    // Terratory Level / Frozen Lair / Aura
    //////////////
    public static class AURA_T_NON_FROZEN_ITEMS
    {
        /// <summary>
        /// Four positions, all inside the 50 by 30 TERRATOR_LEVEL_SIZE[0]. For example, (48, 19)
        /// has x under 50 and y under 30.
        /// </summary>
        public readonly static Vector2[] POSITION = new Vector2[] { new Vector2(21, 27), new Vector2(10, 19), new Vector2(48, 19), new Vector2(46, 4) };
    }

    //////////////
    // PLANET_ENV
    //////////////
    public static class PLANET_ENV
    {
        /// <summary>
        /// START_DELAY_MIN pairs by index with START_DELAY_MAX. Each minimum is no greater than its
        /// maximum (90 and 180, 60 and 180), and indices 2 and 3 are zero in both arrays.
        /// </summary>
        public readonly static float[] START_DELAY_MIN = new float[] { 90, 60, 0, 0 };
        public readonly static float[] START_DELAY_MAX = new float[] { 180, 180, 0, 0 };
        /// <summary>
        /// Each MIN/MAX pair in this class keeps min no greater than max: aura duration 10 to 30,
        /// firestream delay 0.7 to 1.3, firestream duration 5 to 12, spawn delay 1 to 4, spawn
        /// count 2 to 5.
        /// </summary>
        public const float AURA_DURATION_MIN = 10;
        public const float AURA_DURATION_MAX = 30;
        public const float AURA_EDGE_START_DELAY = 2;
        public const float AURA_EDGE_END_DELAY = 10;
        public const float AURA_EDGE_SPEED = 3f;
        public const float AURA_FADE_SPEED = 3f;
        /// <summary>
        /// Color32 bytes convert implicitly to Color by dividing by 255. 16/255 gives about 0.063
        /// per channel here, and 69/255 gives about 0.27 for AURA_EDGE_ICED. The alpha byte 255
        /// becomes 1.
        /// </summary>
        public static readonly Color AURA_EDGE_NORMAL = new Color32(16, 16, 16, 255);
        public static readonly Color AURA_EDGE_ICED = new Color32(69, 69, 69, 255);

        /// <summary>
        /// The firestream and enemy-spawn values below are grouped under a TARTARUS prefix inside
        /// PLANET_ENV and are kept separate from the AURA_ values above.
        /// </summary>
        public const float TARTARUS_FIRESTREAM_DELAY_MIN = 0.7f;
        public const float TARTARUS_FIRESTREAM_DELAY_MAX = 1.3f;
        public const float TARTARUS_FIRESTREAM_DUR_MIN = 5f;
        public const float TARTARUS_FIRESTREAM_DUR_MAX = 12f;
        public const float TARTARUS_FIRESTREAM_FLAME_RECHARGE = 1;
        /// <summary>
        /// Damage is an int, while every duration and delay in this class is a float.
        /// </summary>
        public const int TARTARUS_FIRESTREAM_DAMAGE = 4;
        public const float TARTARUS_FIRESTREAM_DAMAGE_DUR = 2;

        public const float TARTARUS_ENEMY_SPAWN_DELAY_MIN = 1f;
        public const float TARTARUS_ENEMY_SPAWN_DELAY_MAX = 4f;
        public const int TARTARUS_ENEMY_SPAWN_MIN = 2;
        public const int TARTARUS_ENEMY_SPAWN_MAX = 5;
    }

    //////////////
    // ENEMIES
    //////////////
    public static class ENEMY
    {
        /// <summary>
        /// An int const next to float timings. Changing it changes a compile-time value copied into
        /// callers.
        /// </summary>
        public const int NUM_SPAWN_TEMPLATES = 5;

        public const float POOL_REUSE_PAUSE = 1f;

        public const float DRAG_DOWN_AMT = 15f;
        public const float CHARGE_COOLDOWN = 1f;
        public const float ROLL_COOLDOWN = 1f;
        public const float HOVER_COOLDOWN = 1f;

        /// <summary>
        /// A small float tolerance kept beside the movement cooldowns. Its unit is not stated in
        /// this class.
        /// </summary>
        public const float ALLOWABLE_OVERHANG = 0.05f;

        /// <summary>
        /// DAMAGE_FLASH_MAX_ALPHA and DAMAGE_FLASH_SPEED each hold two entries that pair by index:
        /// entry 0 is 0.8 alpha with speed 8, entry 1 is 0.4 alpha with speed 5. readonly fixes
        /// only the array reference; elements can still be written.
        /// </summary>
        public static readonly float[] DAMAGE_FLASH_MAX_ALPHA = new float[] { 0.8f, 0.4f };
        public static readonly float[] DAMAGE_FLASH_SPEED = new float[] { 8f, 5f };
        public readonly static Color DAMAGE_FLASH_COLOR = new Color(0.8f, 0.8f, 0.8f, 1);
        /// <summary>
        /// Uses the float Color constructor directly, so channels are already in the 0–1 range with
        /// no byte conversion.
        /// </summary>
        public readonly static Color PULSE_COLOR = new Color(0.6f, 0, 0, 1);

        public static class THREAT_LEVEL
        {
            /// <summary>
            /// Four descriptions indexed 0 to 3. An index of 4 or more throws
            /// IndexOutOfRangeException.
            /// </summary>
            public readonly static string[] DESC = { "Minimal Threat", "Medium Threat", "High Threat", "Deadly Threat" };
        }

        public static class ENEMY_CLASS
        {
            /// <summary>
            /// These two are mutable static int fields, not const. They cannot appear in switch
            /// case labels or other constant expressions, and any code can reassign them.
            /// </summary>
            public static int NORMAL = 0;
            public static int TERRATOR = 1;
        }

        public static class ENEMY_SPAWN_RATES
        {
            // all sttic values
            public const int LEVEL_TOTAL_VAL_FINAL = 2;

            /// <summary>
            /// LEVEL_MAX_DEMO has four entries. The two DEMO_ total-value arrays have five entries
            /// each and start at 0. LEVEL_TOTAL_VAL_DEMO_2 equals row 2 of LEVEL_TOTAL_VAL.
            /// </summary>
            public readonly static int[] LEVEL_MAX_DEMO  = new int[] { 300, 1000, 2000, 3000 }; 
            public readonly static int[] LEVEL_TOTAL_VAL_DEMO_1 = new int[] { 0, 5, 6, 8, 10 }; 
            public readonly static int[] LEVEL_TOTAL_VAL_DEMO_2 = new int[] { 0, 5, 7, 9, 12 };

            /// <summary>
            /// Jagged array of four rows, each { 300, 2000, 4000, 6000 }. The rows are separate
            /// arrays, so editing one row leaves the others unchanged.
            /// </summary>
            public readonly static int[][] LEVEL_MAX = new int[][] {
                new int[] { 300, 2000, 4000, 6000 },
                new int[] { 300, 2000, 4000, 6000 },
                new int[] { 300, 2000, 4000, 6000 },
                new int[] { 300, 2000, 4000, 6000 }
            };            
            
            /// <summary>
            /// Four identical rows of four entries. Each row holds the same numbers as
            /// LEVEL_MAX_DEMO, but they are distinct arrays.
            /// </summary>
            public readonly static int[][] LEVEL_TOTAL_MAX = new int[][] {
                new int[] { 300, 1000, 2000, 3000 },
                new int[] { 300, 1000, 2000, 3000 },
                new int[] { 300, 1000, 2000, 3000 },
                new int[] { 300, 1000, 2000, 3000 }
            };

            /// <summary>
            /// Four rows of five entries, one more per row than LEVEL_MAX. Every row starts 0, 5,
            /// 7, 9, and the rows differ only in their last value (15, 13, 12, 15).
            /// </summary>
            public readonly static int[][] LEVEL_TOTAL_VAL = new int[][] {
                new int[] { 0, 5, 7, 9, 15 },
                new int[] { 0, 5, 7, 9, 13 },
                new int[] { 0, 5, 7, 9, 12 },
                new int[] { 0, 5, 7, 9, 15 },
            };
        }
        
        /// <summary>
        /// Each POINTS array holds two six-vertex outlines. The second outline is the first
        /// mirrored across the y axis (every x negated, same vertex order), so its winding runs the
        /// opposite way.
        /// </summary>
        public static class POLYGON_COLLIDERS
        {
            public static class EFF
            {
                /// <summary>
                /// Both EFF and UFF use the same offset of (0.5, -0.125).
                /// </summary>
                public static readonly Vector2 OFFSET = new Vector2(0.5f, -0.125f);
                /// <summary>
                /// EFF outline: half-width 0.575, top vertex at y 0.47, flat bottom at y -0.375.
                /// For example, (-0.135, 0.47) in the first outline becomes (0.135, 0.47) in the
                /// second.
                /// </summary>
                public static readonly Vector2[][] POINTS = {
                new Vector2[]{
                new Vector2(-0.135f, 0.47f),
                new Vector2(0.292f, 0.27f),
                new Vector2(0.575f, 0),
                new Vector2(0.575f, -0.375f),
                new Vector2(-0.575f, -0.375f),
                new Vector2(-0.575f, 0.14f)
            }, new Vector2[]{
                new Vector2(0.135f, 0.47f),
                new Vector2(-0.292f, 0.27f),
                new Vector2(-0.575f, 0),
                new Vector2(-0.575f, -0.375f),
                new Vector2(0.575f, -0.375f),
                new Vector2(0.575f, 0.14f)
            }
        };
            }
            public static class UFF
            {
                public static readonly Vector2 OFFSET = new Vector2(0.5f, -0.125f);
        /// <summary>
        /// UFF outline: narrower and lower than EFF, with half-width 0.5 and top at y 0.34. It
        /// shares the -0.375 bottom edge.
        /// </summary>
        public static readonly Vector2[][] POINTS = {
                new Vector2[]{
                new Vector2(-0.1f, 0.34f),
                new Vector2(0.26f, 0.24f),
                new Vector2(0.5f, 0),
                new Vector2(0.5f, -0.375f),
                new Vector2(-0.5f, -0.375f),
                new Vector2(-0.5f, 0.14f)
            }, new Vector2[]{
                new Vector2(0.1f, 0.34f),
                new Vector2(-0.26f, 0.24f),
                new Vector2(-0.5f, 0),
                new Vector2(-0.5f, -0.375f),
                new Vector2(0.5f, -0.375f),
                new Vector2(0.5f, 0.14f)
            }
        };
            }
        }

        /// <summary>
        /// Sources are numbered 0 through 12 with no gaps. FREEZER at 99 sits apart from that run,
        /// so a new source can take 13 without colliding with it.
        /// </summary>
        public static class DAMAGE_SOURCE
        {
            public const int PLAYER_PROJECTILE = 0;
            public const int PLAYER_AOE = 1;
            public const int PHYS_BLOCK = 2;
            public const int PLAYER_FLAME_THROWER = 3;
            public const int DOOR = 4;
            public const int LIQUID = 5;
            public const int STATIC_BLOCK = 6;
            public const int ON_BLOCK_REMOVED = 7;
            public const int PUZZLE_RESTORE = 8;
            public const int TARTARUS_PLANET_EFFECT = 9;
            public const int TERRATOR = 10;
            public const int EXPLODE = 11;
            public const int PLAYER_INVINCIBLE_SHIELD = 12;
            // FREEZER is used to keep frozen 1hp enemies alive
            public const int FREEZER = 99;
        }

        /// <summary>
        /// A separate numbering from ENEMY_TYPES. Some names share a value (EFF is 8 in both), but
        /// most do not (OYSE is 13 here and 1 in ENEMY_TYPES), so the two must not be interchanged.
        /// </summary>
        public static class ENEMY_FAMILY_TYPE
        {
            public const int NONE = 0;
            public const int OVALINE = 1;
            public const int ARROG = 2;
            public const int HATTER = 3;
            public const int CREEBLE = 4;
            public const int DAMIDON = 5;
            public const int WALLSTAR = 6;
            public const int BAGICE = 7;
            public const int EFF = 8;
            public const int NIBBLER = 9;
            public const int STINGER = 10;
            public const int VOLAVI = 11;
            public const int INIT = 12;
            public const int OYSE = 13;
            public const int PHANTUS = 14;
            public const int DRAKER = 15;
        }

        /// <summary>
        /// NONE is -1, outside the 0-based state run.
        /// </summary>
        public static class ENEMY_STATES
        {
            public const int NONE = -1;
            public const int IDLE = 0;    // all
            public const int WALK = 1;
            public const int RUN = 2;     // strank, eff, outlier
            public const int FLY = 3;     // butons, inits
            public const int JUMP = 4;
            public const int CRAWL = 5;   // mail slots
            public const int ATTACK = 6;  // ribbets
            public const int PREATTACK = 7;  // ribbets
            public const int POSTATTCK = 8;  // ribbets
            public const int FALLING = 9;    //rivarine
            public const int RAISING = 10;
            public const int GROW = 11;
            public const int HIDE = 12;       //rivarine
            public const int ROLL = 13;       //Oyse //not using currently, left out of config as dont want to confuse level designers, if added for future, just add a field and put it between idle and crawl, make sure the anim is defined (except for if there is no blah_roll, that will make the UFF/oyse as thats teh invinvibility of the roll)
            public const int ROLLUP = 14;       //Oyse
            public const int FLY_LAND = 15;       //Volavi, un-crawlable, this will cover fist stage of FLY_LAND
            public const int FLY_LAUNCH = 16;    // will cover launch...   
            /// <summary>
            /// Equals the count of states from IDLE (0) through FLY_LAUNCH (16), so an array sized
            /// NUM_STATES can be indexed directly by a state id. A new state appended after
            /// FLY_LAUNCH needs this raised to match.
            /// </summary>
            public const int NUM_STATES = 17;

        }

        /// <summary>
        /// Ids run from 0 to 42 with no gaps. Inserting a name mid-list would need every later
        /// value renumbered to keep the sequence.
        /// </summary>
        public static class ENEMY_TYPES     // THESE ARE THE INDEX IN THE TEMPLATES AND GOOD TO HAVE SAME VALUE AS BELOW IN MONSTER DATA!!!
        {
            public const int STRANK = 0;
            public const int OYSE = 1;
            public const int DAMIDON = 2;
            public const int RIBBET = 3;
            public const int HATTER = 4;
            public const int ARROG = 5;
            public const int OVALINE = 6;
            public const int GROWLY = 7;
            public const int EFF = 8;
            public const int RIVERINE = 9;
            public const int DRAKER = 10;
            public const int CREEBLE = 11;
            public const int OCTIDON = 12;
            public const int GORRA = 13;
            public const int ELYTRON = 14;
            public const int KATOR = 15;
            public const int WALLSTAR = 16;
            public const int GREEBLE = 17;
            public const int FANOR = 18;
            public const int MONODON = 19;
            public const int GULD = 20;
            public const int BUTON = 21;
            public const int HATCAP = 22;
            public const int GOOALINE = 23;
            public const int NIBBLER = 24;
            public const int PHANTUS = 25;
            public const int BEEBLE = 26;
            public const int HEEBLE = 27;
            public const int LILLIAC = 28;
            public const int BAGICE = 29;
            public const int MURDERIA = 30;
            public const int CAWN = 31;
            public const int STINGER = 32;
            public const int SPEKT = 33;
            public const int UFF = 34;
            public const int PORTIS = 35;
            public const int INIT = 36;
            public const int VOLAVI = 37;
            public const int JAXER = 38;
            /// <summary>
            /// The four TERRATOR_ entries take the highest ids, 39 to 42, in the same planet order
            /// as TELEPORTER.PLANETS.
            /// </summary>
            public const int TERRATOR_AURA = 39;
            public const int TERRATOR_TARTARUS = 40;
            public const int TERRATOR_METIS = 41;
            public const int TERRATOR_LELANTOS = 42;
        }

        public static class SPECIAL_EFFECT
        {
            /// <summary>
            /// NONE is -1, so the real effects can begin at 0.
            /// </summary>
            public const int NONE = -1;
            // this class doesnt use special effects, but think it would be useful to have it so they begin on same index
            public const int CHARGE = 0;
            public const int ROLL = 1;
            public const int HOVER = 2;
        }

    }

    //////////////
    // TELEPORTER
    //////////////
    public static class TELEPORTER
    {
        /// <summary>
        /// Layout numbers for item boxes, mixing int (columns, padding) with float (spacing,
        /// sizes). ITEM_BOX_ICONSIZE 128 is smaller than ITEM_BOX_SIZE 172.
        /// </summary>
        public const int ITEM_BOX_COLS = 4;
        public const int ITEM_BOX_PADDING = 20;
        public const float ITEM_BOX_SPACE = 16;
        public const float ITEM_BOX_SIZE = 172;
        public const float ITEM_BOX_ICONSIZE = 128;
        /// <summary>
        /// PLANETS.METIS is a byte const. It widens implicitly to int here, giving 2.
        /// </summary>
        public const int DEFAULT_PLANET = PLANETS.METIS;

        public const string TELEPORTER_NAMES_AURAT = "Frozen Lair";

        /// <summary>
        /// Four rows in planet order, with lengths 6, 6, 13 and 7. A location id is only valid
        /// below its own row's length: 5 works in every row, but 6 or more does not work for AURA
        /// or TARTARUS.
        /// </summary>
        public readonly static string[][] TELEPORTER_NAMES = new string[][] { 
            /* AURA*/ new string[] { "Winter Hide", "Faded Blind", "Crystal Summit", "Jaxer's Rest", "Southern Cloak", "Junit's Graveyard" }, // JAXERS ID = 3, JUNIT ID = 5
            /* TARTARUS */ new string[] {"Oris' Arena", "The Underbelly", "Flame Deep", "Cool Gate", "Fury Bounds", "Red Grief"}, // NO NAMES IN TER
            /* METIS */ new string[] {"The Overlook", "Throne Village", "Upper Adust", "Feared Chasm", "Mist Basin", "Parpuin's Well", "Mould Corner", "Temple Grounds", "West End", "Terra Gate", "Terra Close", "East Mesic", "Lower Adust"}, //PARPUIN ID 5
            /* LELANTOS */ new string[] {"Putrid Point", "Lowlands", "Caper Swamp", "Bleak Peak", "Mitania Entry", "Blotted Bog", "Hive Crossing"}
        };
        /// <summary>
        /// Each value here is exactly 3 less than the same-named entry in TELEPORTER.TAB_GROUPS
        /// (MINERALS 0 versus 3, ENEMIES 5 versus 8). FOSSILS 3 and ARTEFACTS 4 are swapped
        /// relative to INVENT.TAB_TYPES, where ARTEFACTS is 3 and FOSSILS is 4.
        /// </summary>
        public static class ITEM_BOXES
        {
            public const int MINERALS = 0;
            public const int GEMS = 1;
            public const int GASES = 2;
            public const int FOSSILS = 3;
            public const int ARTEFACTS = 4;
            public const int ENEMIES = 5;
        }

        public class TAB_GROUPS
        {
            /// <summary>
            /// The first three groups take 0 to 2, so the six item-box groups follow from 3 to 8.
            /// </summary>
            public const int PLANETS = 0;
            public const int TOKENS = 1;
            public const int TELEPORT = 2;
            public const int MINERALS = 3;
            public const int GEMS = 4;
            public const int GASES = 5;
            public const int FOSSILS = 6;
            public const int ARTEFACTS = 7;
            public const int ENEMIES = 8;
        }
        public class PLANET_SIDE_STATUS
        {
            /// <summary>
            /// Three statuses in increasing order: 0 not seen, 1 seen, 2 used.
            /// </summary>
            public const int TELEPORTER_NOT_SEEN = 0;
            public const int TELEPORTER_SEEN = 1;
            public const int TELEPORTER_USED = 2;
        }
        public static class LOCK_REASONS
        {
            // hacky but simple, just make sure its not a - value
            public const int UNLOCKED = -1;
            /// <summary>
            /// UNLOCKED is -1 while the real reasons start at 0, so any reason other than UNLOCKED
            /// is non-negative.
            /// </summary>
            public const int PLANET_LOCKED = 0;
            public const int WOWIUM_ONBOARD = 1;
        }
        
        public static class TELEPORT_BUTTON
        {
            public const string TITLE = "Teleporter";
            public const string DESC = "Press the button to teleport an Alien down to this planet.";
            /// <summary>
            /// Carries a &lt;br&gt; rich-text line break and one {0} placeholder, so it must be
            /// formatted with exactly one argument.
            /// </summary>
            public const string BUTTON_TEXT = "Teleport To<br>{0}";
        }

        public static class PLANETS
        {
            /// <summary>
            /// byte consts: 0 to 3 in the order AURA, TARTARUS, METIS, LELANTOS.
            /// </summary>
            public const byte AURA = 0;
            public const byte TARTARUS = 1;
            public const byte METIS = 2;
            public const byte LELANTOS = 3;
        }

        public static class TELEPORT_FROM
        {
            /// <summary>
            /// Three origins, numbered 0 to 2.
            /// </summary>
            public const int SHIP = 0;
            public const int PLANET = 1;
            public const int TERRATOR_LEVEL = 2;
        }

        public static class TELE_TEXT
        {
            /// <summary>
            /// TO_PLANET is the only message in this class with a {0} placeholder. The others are
            /// used as they stand.
            /// </summary>
            public const string TO_PLANET = "Teleporting Alien to {0}.";
            public const string TO_SHIP = "Teleporting Alien to the ship.";
            public const string TO_TERRATOR_LEVEL = "Teleporting Alien somewhere.";
            public const string TO_PLANET_FROM_TERRATOR_LEVEL = "Teleporting Alien out of here.";
            public const string DEAD = "Convincing another Alien it's their turn.";
            public const string LAST_LOC = "Locking onto position, please wait.";
            public const string PLEASE_WAIT = "Please wait.";
        }
    }

    //////////////
    // DEATH
    //////////////
    public static class DEATH
    {
        public static class TYPE
        {
            /// <summary>
            /// NORMAL through CRUSHED run from 0 to 5 and line up with the six TEXT entries. NONE
            /// is -1 and has no entry, so TEXT[NONE] throws IndexOutOfRangeException.
            /// </summary>
            public const int NONE = -1;
            public const int NORMAL = 0;
            public const int EATEN = 1;
            public const int DROWN = 2;
            public const int OXYGEN = 3;
            public const int FALL = 4;
            public const int CRUSHED = 5;
        }

        /// <summary>
        /// Six messages indexed by TYPE. Entry 2 (DROWN) contains {0} and needs a format argument;
        /// the rest have no placeholders.
        /// </summary>
        public readonly static string[] TEXT = new string[] {
            "Oh no, I lost my Alien.",
            "Something ate my Alien!",
            "Oh no, my Alien drowned in {0}.",
            "Oh no, my Alien ran out of oxygen.",
            "Oh no, my Alien fell too far and died.",
            "Oh no, my Alien was crushed to death."
        };

        /// <summary>
        /// Each of these three suffixes begins with &lt;br&gt;, so it starts on a new line when
        /// appended after a TEXT message.
        /// </summary>
        public const string TEXT_EXTRA = "<br>Hopefully the next one will be more careful.";
        public const string TEXT_GRAVE = "<br>They should look around this area for any goodies that might have been dropped.";
        public const string TEXT_INVINCIBLE = "<br>Not even the invincibility force field could save it!";
    }

    //////////////
    // INVENT
    //////////////
    public static partial class INVENT
    {
        public class ITEM_GOT_FROM
        {
            /// <summary>
            /// Three packet sources sit at 3 to 5, each exactly 3 above the matching
            /// PACKET_INFO.PACKET_TYPE value (GRAVE 0 becomes 3, UNKNOWN_GRAVE 2 becomes 5).
            /// </summary>
            public const int BLOCK = 0;
            public const int PHYS_OBJ_PICKUP = 1;
            public const int TERRATOR_KILL = 2;
            public const int PACKET_GRAVE = 3;
            public const int PACKET_CHEST = 4;
            public const int PACKET_UNKNOWN_GRAVE = 5;
        }

        public class TUTORIAL
        {
            /// <summary>
            /// Four integer alpha levels. The STRONG variant, 150, is higher than the plain end
            /// alpha of 100.
            /// </summary>
            public const int MODAL_FADE_ALPHA_SEE_MORE = 120;
            public const int MODAL_FADE_ALPHA_SEE_MORE_HUD = 50;
            public const int HIGHLIGHTER_BACKGROUND_END_ALPHA = 100;
            public const int HIGHLIGHTER_BACKGROUND_END_ALPHA_STRONG = 150;
            /// <summary>
            /// 7 equals the number of positions declared in POSITIONS.STAGE_00.
            /// </summary>
            public const int STAGE_00_NUM_ITEMS = 7;
            public const int STAGE_01_NUM_ITEMS = 18;
            /// <summary>
            /// A separate count for the energy case, 12, next to the stage 01 count of 18.
            /// </summary>
            public const int STAGE_01_NUM_ITEMS_ENERGY = 12;

            public class POSITIONS
            {
                public POSITIONS()
                { }
                public class STAGE_00
                {
                    public STAGE_00()
                    { }
                    /// <summary>
                    /// Stage 00 coordinates all lie between x 7 and 25 and y 68 and 78, inside the
                    /// 150 by 80 LEVEL_SIZE.
                    /// </summary>
                    public readonly static Vector2 START_MINING = new Vector2(7, 77);
                    public readonly static Vector2 USE_JETPACK = new Vector2(10, 70);
                    public readonly static Vector2 FUEL_BAR = new Vector2(19, 73);
                    public readonly static Vector2 HEARTS = new Vector2(20.6f, 78);
                    public readonly static Vector2 OXYGEN_STATIONS = new Vector2(23.5f, 72);
                    public readonly static Vector2 RETURN_1 = new Vector2(25, 70);
                    public readonly static Vector2 RETURN_2 = new Vector2(25, 68);
                }
                public class STAGE_01
                {
                    public STAGE_01()
                    { }
                    /// <summary>
                    /// Stage 01 coordinates span x 24.5 to 65.5 and y 68 to 78.5. Fractional values
                    /// such as 38.5 sit halfway between whole numbers.
                    /// </summary>
                    public readonly static Vector2 FIRST_ENEMY = new Vector2(38.5f, 73.5f);
                    public readonly static Vector2 FIRST_ENEMY_CONSOLE = new Vector2(33.5f, 68.5f);
                    public readonly static Vector2 CONSOLE_LB_CHECK1 = new Vector2(35, 69);
                    public readonly static Vector2 CONSOLE_LB_CHECK2 = new Vector2(35, 70);
                    public readonly static Vector2 SECOND_ENEMY = new Vector2(48.5f, 74.5f);
                    public readonly static Vector2 THIRD_ENEMY = new Vector2(51.5f, 78.5f);

                    public readonly static Vector2 BUTTONS = new Vector2(24.5f, 68);
                    public readonly static Vector2 ENEMIES = new Vector2(29, 68);
                    public readonly static Vector2 ENEMIES2 = new Vector2(34, 78);
                    public readonly static Vector2 PHYS_BLOCKS = new Vector2(34.6f, 78);
                    public readonly static Vector2 PUZZLE_ROOM = new Vector2(54, 76);
                    public readonly static Vector2 TERRATOR_SPAWN = new Vector2(60, 77);
                    public readonly static Vector2 RETURN_1 = new Vector2(65.5f, 78);
                    /// <summary>
                    /// RETURN_2_BETWEEN_1 and RETURN_2_BETWEEN_2 share y 76 and differ only in x,
                    /// 53.5 versus 51.
                    /// </summary>
                    public readonly static Vector2 RETURN_2_BETWEEN_1 = new Vector2(53.5f, 76);
                    public readonly static Vector2 RETURN_2_BETWEEN_2 = new Vector2(51, 76);
                }
            }

            public class HIGHLIGHTS
            {
                /// <summary>
                /// SHOW is 0 and HIDE is 1.
                /// </summary>
                public const int SHOW = 0;
                public const int HIDE = 1;
            }

            public class STAGES
            {
                public STAGES() { }
                /// <summary>
                /// Stages run from 0 to 4. TUT_DONE is 99, well above the last stage, so it cannot
                /// clash with a stage number added later.
                /// </summary>
                public const int TUT_STAGE_0 = 0;
                public const int TUT_STAGE_1 = 1;
                public const int TUT_STAGE_2 = 2; // prolly not need
                public const int TUT_STAGE_3 = 3;
                public const int TUT_STAGE_4 = 4; // prolly not need
                public const int TUT_DONE = 99;
            }
            public class BUTTONS
            {
                public BUTTONS() { }
                /// <summary>
                /// The button ids are not sequential in declaration order (10, 0, 11, 12), so they
                /// cannot be looped as a range.
                /// </summary>
                public const int BUTTON_1 = 10;
                public const int BUTTON_FIRST_PUZZLE_ROOM = 0;
                public const int BUTTON_IN_FIRST_PUZZLE_ROOM = 11;
                public const int BUTTON_FINAL_TUTORIAL = 12;
            }
        }

        public class PULSING_SPEEDS
        {
            public PULSING_SPEEDS() { }
            /// <summary>
            /// Float speeds. OXYGEN_LOW at 1.8 is the largest value here.
            /// </summary>
            public const float WHEEL_BUTTON = 1.5f;
            public const float OXYGEN_LOW = 1.8f;
            public const float TUTORIA_FADE = 1.5f;
        }

        public class UNKNOWN_ICON_POS
        {
            /// <summary>
            /// Four positions, numbered 0 to 3.
            /// </summary>
            public const int TELEPORTER = 0;
            public const int INVENT = 1;
            public const int TOKENS = 2;
            public const int CENTER = 3;
        }

        public class BACKPACK
        {
            public const int WEIGHT_WARNING_LEVEL_1 = 60;
            /// <summary>
            /// Derived from level 1: 4f / 3 is about 1.3333334, times 60 gives about 80.000004, and
            /// the int cast truncates it to 80. Both warning levels (60 and 80) sit below
            /// START_MAX_WEIGHT of 100.
            /// </summary>
            public const int WEIGHT_WARNING_LEVEL_2 = (int)(WEIGHT_WARNING_LEVEL_1 * (4f / 3));
            /// <summary>
            /// Six-character hex colour strings with no leading #.
            /// </summary>
            public const string WEIGHT_WARNING_LEVEL_1_COLOR = "FF8702";
            public const string WEIGHT_WARNING_LEVEL_2_COLOR = "FF2333";
            public const int POOL_START_SIZE = 30;
            public const int START_MAX_WEIGHT = 100;
            /// <summary>
            /// ADD_FAIL_PACKET covers a partial take ("all items"). ADD_FAIL_PACKET_ANY covers
            /// nothing being taken at all.
            /// </summary>
            public const string ADD_FAIL_PACKET = "Can't get all items. Backpack is too heavy!";
            public const string ADD_FAIL_PACKET_ANY = "Can't get items. Backpack is too heavy!";

            public const string DESC_SELECTED = "  Selected: ";
            public const string DESC = "Backpack Weight: ";
        }

        public class UNKNOWN
        {
            /// <summary>
            /// LONG and SHORT give two lengths of the same placeholder label. SHORT and DESC hold
            /// the same text.
            /// </summary>
            public const string LONG = "Unknown";
            public const string SHORT = "???";
            public const string DESC = "???";
        }

        public class PACKET_INFO
        {
            public class PACKET_TYPE
            {
                /// <summary>
                /// Packet types are numbered 0 to 2. ITEM_GOT_FROM holds the same three kinds
                /// shifted up by 3.
                /// </summary>
                public const int GRAVE = 0;
                public const int CHEST = 1;
                public const int UNKNOWN_GRAVE = 2;
            }
            public class WINDOW_TITLE
            {
                public const string GRAVE = "Grave";
                public const string PUZZLE_CHEST = "Puzzle Chest";
                public const string UNKNOWN_GRAVE = "Unknown Grave";
            }

            /// <summary>
            /// One {0} placeholder followed by the kg unit.
            /// </summary>
            public const string WEIGHT_TEXT = "Weight: {0}kg";
        }

        //////////
        // TAB GROUPS - Backpack
        //////////
        public class TAB_GROUPS
        {
            /// <summary>
            /// Backpack tab groups, numbered 0 to 2. These restart at 0 and are separate from
            /// TELEPORTER.TAB_GROUPS.
            /// </summary>
            public const int TABS = 0;
            public const int ITEMS = 1;
            public const int RELICS = 2;
        }

        public class TAB_TYPES
        {
            /// <summary>
            /// ARTEFACTS is 3 and FOSSILS is 4 here, the reverse of TELEPORTER.ITEM_BOXES.
            /// </summary>
            public const int MINERALS = 0;
            public const int GEMS = 1;
            public const int GASES = 2;
            public const int ARTEFACTS = 3;
            public const int FOSSILS = 4;
        }


        public static class ITEM_DIST_BITS
        {
            /// <summary>
            /// Each entry is 1 shifted left by its index (1, 2, 4, 8), so each sets a distinct
            /// single bit. They can be combined into one byte with | and tested with &amp;. For
            /// example, 1 | 4 gives 5, which has entries 0 and 2 set and tests non-zero against
            /// BIT[2].
            /// </summary>
            public readonly static byte[] BIT = new byte[] { 1, 2, 4, 8 };
        }

        /// <summary>
        /// Four names, matching the civilization order in PLANET_INFO.LINE_3.
        /// </summary>
        public static readonly string[] PLANET_CIVIL = new string[] { "Junit Civilization", "Oris Civilization", "Parpiun Civilization", "Mitania Civilization" };

        public static class ITEM_RARITY_TEXT
        {
            /// <summary>
            /// Five rarity labels indexed 0 to 4.
            /// </summary>
            public readonly static string[] DESC = new string[] {"Very Common", "Common", "Rare", "Very Rare", "Extremely Rare" };
        }

        public static class ITEM_PLANET_TEXT
        {
            /// <summary>
            /// Four planet names in the same order as TELEPORTER.PLANETS: index 2 is Metis,
            /// matching PLANETS.METIS = 2.
            /// </summary>
            public readonly static string[] DESC = new string[] {"Aura", "Tartarus", "Metis", "Lelantos" };
        }

        public static class ITEM_TYPE_TEXT
        {
            public const string PLURAL = "s";
            /// <summary>
            /// 31 labels indexed directly by item type id, with "NotUsed" entries holding the gaps
            /// so later positions stay fixed. For example, DESC[8] is "Gem", DESC[14] is
            /// "Consumable" and DESC[30] is "Relic". Removing a placeholder would shift every later
            /// label.
            /// </summary>
            public readonly static string[] DESC = new string[] { "NotUsed", "NotUsed", "Mineral", "Fossil", "Artefact", "NotUsed", "NotUsed", "NotUsed", "Gem", "Gas", "NotUsed", "NotUsed", "NotUsed", "NotUsed", "Consumable", "NotUsed", "NotUsed", "Phys Object", "NotUsed", "NotUsed", "Fossilized Animal", "Enemy", "Package", "RemovedNow", "Gun", "Mining Laser", "Equipment", "Biometrics", "Suit", "Teleporter Token", "Relic" };
        }

        /// <summary>
        /// INFO_TEXT_TITLE takes two arguments, the other three take one. INFO_TEXT_BOTTOM and
        /// INFO_TEXT_BOTTOM_FOSSIL hold the same text but are separate constants.
        /// </summary>
        public const string INFO_TEXT_TITLE = "{0} ({1})";
        public const string INFO_TEXT_LOCATION = "Location: {0}";
        public const string INFO_TEXT_BOTTOM = "Unit Weight: {0}kg";
        public const string INFO_TEXT_BOTTOM_FOSSIL = "Unit Weight: {0}kg";

        public static class PLANET_INFO
        {
            /// <summary>
            /// Three lines of four entries each in planet order, so LINE_1[i], LINE_2[i] and
            /// LINE_3[i] together describe one planet.
            /// </summary>
            public static readonly string[] LINE_1 = new string[] { "Climate: Subarctic, glacial", "Climate: Semi arid, extreme heat", "Climate: Temperate", "Climate: Subtropical humid" };
            public static readonly string[] LINE_2 = new string[] { "Bedrock: 94% solid, 6% liquid, 0% gas", "Bedrock: 60% solid, 28% liquid, 12% gas", "Bedrock: 90% solid, 9% liquid, 1% gas", "Bedrock: 54% solid, 2% liquid, 44% gas" };
            public static readonly string[] LINE_3 = new string[] { "Civilization: Junit - advanced, extinct", "Civilization: Oris - advanced, emigrated into space", "Civilization: Parpuins - early development, extinct", "Civilization: Mitania - colonising, de-evolved" };
        }

        /// <summary>
        /// Two placeholders separated by a &lt;br&gt; line break, so it must be formatted with two
        /// arguments.
        /// </summary>
        public const string INFO_TEXT_QTY = "Quantity In Hold: {0}<br>Ransom Remaining: {1}";
        /// <summary>
        /// Wraps its single argument in a rich-text colour tag.
        /// </summary>
        public const string INFO_TEXT_QTY_RANSOM = "<color=#ba0000>{0}</color>";
        public const string INFO_TEXT_ROBINIUM = "Eff & Uff drops";
        /// <summary>
        /// Takes three arguments: two amounts and a percentage. The &lt;size=20&gt; tags shrink the
        /// spaces around the slash.
        /// </summary>
        public const string RANSOM_STATUS = "Ransom Status: {0}<size=20> </size>/<size=20> </size>{1} ({2}%)";

        /// <summary>
        /// Same layout as INFO_TEXT_QTY, worded for the ship hold.
        /// </summary>
        public const string BACKPACK_INFO_TEXT_QTY = "Quantity In Ship Hold: {0}<br>Ransom Remaining: {1}";
        public const string BACKPACK_INFO_TEXT_QTY_RANSOM = "<color=#ba0000>{0}</color>";
        /// <summary>
        /// The angle brackets here are literal text, not a recognised rich-text tag.
        /// </summary>
        public const string BACKPACK_INFO_NOTHING = "<Nothing>";
        public const string BACKPACK_INFO_EVERYTHING = "<Everything>";

        /// <summary>
        /// Equals the number of artefacts per planet in ITEM_NAMES.ARTEFACTS (ARMOUR through BOWL,
        /// seven ids).
        /// </summary>
        public const int ARTEFACT_TYPES = 7;


        // hacky hacky hacky
        public const int ITEMBOX_TITLE_FONT_SPACE = 4;
        /// <summary>
        /// Two integer spacing values. The ROKABIUM variant is 1 against the general 4.
        /// </summary>
        public const int ITEMBOX_TITLE_FONT_SPACE_ROKABIUM = 1;

        //////
        // TELEPORTER ITEMS
        //////
        public static partial class ITEM_NAMES
        {
            public static class TELEPORTER_TOKENS
            {
                /// <summary>
                /// One {0} placeholder. INFO_LINE_AURA starts with a space, so it reads correctly
                /// when substituted right after "to".
                /// </summary>
                public const string INFO_LINE = "Contains part of the code to unlock the teleporter to {0}";
                public const string INFO_LINE_AURA = " an unknown area";
                public const float TIME_TO_DISPLAY_TERRATOR_TOKEN = 3f;
                /// <summary>
                /// Matches TOKEN_0 through TOKEN_10 in each planet class. LAST_TOKEN[p] -
                /// FIRST_TOKEN[p] + 1 is 11 for every planet.
                /// </summary>
                public const int NUM_PER_PLANET = 11;
                /// <summary>
                /// Inside TELEPORTER_TOKENS, AURA and the other planet names resolve to the nested
                /// token classes below, not to TELEPORTER.PLANETS. This gives { 0, 11, 22, 33 }
                /// here and { 10, 21, 32, 43 } in LAST_TOKEN.
                /// </summary>
                public readonly static int[] FIRST_TOKEN = new int[] { AURA.TOKEN_0, TARTARUS.TOKEN_0, METIS.TOKEN_0, LELANTOS.TOKEN_0 };
                public readonly static int[] LAST_TOKEN = new int[] { AURA.TOKEN_10, TARTARUS.TOKEN_10, METIS.TOKEN_10, LELANTOS.TOKEN_10 };
                public static class AURA
                {
                    public const int TOKEN_0 = 0;
                    public const int TOKEN_1 = 1;
                    public const int TOKEN_2 = 2;
                    public const int TOKEN_3 = 3;
                    public const int TOKEN_4 = 4;
                    public const int TOKEN_5 = 5;
                    public const int TOKEN_6 = 6;
                    public const int TOKEN_7 = 7;
                    public const int TOKEN_8 = 8;
                    public const int TOKEN_9 = 9;
                    public const int TOKEN_10 = 10;
                }
                public static class TARTARUS
                {
                    /// <summary>
                    /// Each planet's tokens continue one past the previous planet's TOKEN_10.
                    /// TARTARUS runs from 11 to 21, so every token id is unique across all four
                    /// planets.
                    /// </summary>
                    public const int TOKEN_0 = AURA.TOKEN_10 + 1;
                    public const int TOKEN_1 = TARTARUS.TOKEN_0 + 1;
                    public const int TOKEN_2 = TARTARUS.TOKEN_1 + 1;
                    public const int TOKEN_3 = TARTARUS.TOKEN_2 + 1;
                    public const int TOKEN_4 = TARTARUS.TOKEN_3 + 1;
                    public const int TOKEN_5 = TARTARUS.TOKEN_4 + 1;
                    public const int TOKEN_6 = TARTARUS.TOKEN_5 + 1;
                    public const int TOKEN_7 = TARTARUS.TOKEN_6 + 1;
                    public const int TOKEN_8 = TARTARUS.TOKEN_7 + 1;
                    public const int TOKEN_9 = TARTARUS.TOKEN_8 + 1;
                    public const int TOKEN_10 = TARTARUS.TOKEN_9 + 1;
                }
                public static class METIS
                {
                    /// <summary>
                    /// METIS runs from 22 to 32. Adding or removing a TARTARUS token would shift
                    /// every id from here on.
                    /// </summary>
                    public const int TOKEN_0 = TARTARUS.TOKEN_10 + 1;
                    public const int TOKEN_1 = METIS.TOKEN_0 + 1;
                    public const int TOKEN_2 = METIS.TOKEN_1 + 1;
                    public const int TOKEN_3 = METIS.TOKEN_2 + 1;
                    public const int TOKEN_4 = METIS.TOKEN_3 + 1;
                    public const int TOKEN_5 = METIS.TOKEN_4 + 1;
                    public const int TOKEN_6 = METIS.TOKEN_5 + 1;
                    public const int TOKEN_7 = METIS.TOKEN_6 + 1;
                    public const int TOKEN_8 = METIS.TOKEN_7 + 1;
                    public const int TOKEN_9 = METIS.TOKEN_8 + 1;
                    public const int TOKEN_10 = METIS.TOKEN_9 + 1;
                }
                public static class LELANTOS
                {
                    /// <summary>
                    /// LELANTOS runs from 33 to 43, the highest token ids.
                    /// </summary>
                    public const int TOKEN_0 = METIS.TOKEN_10 + 1;
                    public const int TOKEN_1 = LELANTOS.TOKEN_0 + 1;
                    public const int TOKEN_2 = LELANTOS.TOKEN_1 + 1;
                    public const int TOKEN_3 = LELANTOS.TOKEN_2 + 1;
                    public const int TOKEN_4 = LELANTOS.TOKEN_3 + 1;
                    public const int TOKEN_5 = LELANTOS.TOKEN_4 + 1;
                    public const int TOKEN_6 = LELANTOS.TOKEN_5 + 1;
                    public const int TOKEN_7 = LELANTOS.TOKEN_6 + 1;
                    public const int TOKEN_8 = LELANTOS.TOKEN_7 + 1;
                    public const int TOKEN_9 = LELANTOS.TOKEN_8 + 1;
                    public const int TOKEN_10 = LELANTOS.TOKEN_9 + 1;
                }
            }
            /// <summary>
            /// Artefact ids chain in the same way as tokens: AURA 0–6, TARTARUS 7–13, METIS 14–20,
            /// LELANTOS 21–27. These ids overlap token ids, so they are only unique within
            /// ARTEFACTS.
            /// </summary>
            public static class ARTEFACTS
            {
                public static class AURA
                {
                    public const int ARMOUR = 0;
                    public const int CHEST = ARMOUR + 1;
                    public const int WEAPON = CHEST + 1;
                    public const int SHIELD = WEAPON + 1;
                    public const int STATUE = SHIELD + 1;
                    public const int MASK = STATUE + 1;
                    public const int BOWL = MASK + 1;
                }
                public static class TARTARUS
                {
                    /// <summary>
                    /// Starts one past AURA.BOWL (6), giving ARMOUR 7 through BOWL 13.
                    /// </summary>
                    public const int ARMOUR = AURA.BOWL + 1;
                    public const int CHEST = ARMOUR + 1;
                    public const int WEAPON = CHEST + 1;
                    public const int SHIELD = WEAPON + 1;
                    public const int STATUE = SHIELD + 1;
                    public const int MASK = STATUE + 1;
                    public const int BOWL = MASK + 1;
                }
                public static class METIS
                {
                    /// <summary>
                    /// Starts one past TARTARUS.BOWL (13), giving ARMOUR 14 through BOWL 20.
                    /// </summary>
                    public const int ARMOUR = TARTARUS.BOWL + 1;
                    public const int CHEST = ARMOUR + 1;
                    public const int WEAPON = CHEST + 1;
                    public const int SHIELD = WEAPON + 1;
                    public const int STATUE = SHIELD + 1;
                    public const int MASK = STATUE + 1;
                    public const int BOWL = MASK + 1;
                }
                public static class LELANTOS
                {
                    /// <summary>
                    /// Starts one past METIS.BOWL (20), giving ARMOUR 21 through BOWL 27.
                    /// </summary>
                    public const int ARMOUR = METIS.BOWL + 1;
                    public const int CHEST = ARMOUR + 1;
                    public const int WEAPON = CHEST + 1;
                    public const int SHIELD = WEAPON + 1;
                    public const int STATUE = SHIELD + 1;
                    public const int MASK = STATUE + 1;
                    public const int BOWL = MASK + 1;
                }
            }
            public static class CONSUMABLES
            {
                /// <summary>
                /// Consumable ids run from 0 to 6 and restart at 0 independently of the other item
                /// classes.
                /// </summary>
                public const int HEALTH_10 = 0;
                public const int HEALTH_20 = 1;
                public const int HEALTH_30 = 2;
                public const int MINING_MADNESS = 3;
                public const int EXPLOSIVE_MADNESS = 4;
                public const int INVINCIBILITY_MADNESS = 5;
                public const int WALK_SPEED = 6;

            }
            public static partial class CUSTOMIZE_ITEMS
            {
                public static class BIOMETRICS
                {
                    /// <summary>
                    /// HEALTH upgrades take 0–3 and OXYGEN upgrades take 4–7, each chained from the
                    /// previous id. Inserting an entry shifts everything after it.
                    /// </summary>
                    public const int HEALTH_UPGRADE_1 = 0;
                    public const int HEALTH_UPGRADE_2 = HEALTH_UPGRADE_1 + 1;
                    public const int HEALTH_UPGRADE_3 = HEALTH_UPGRADE_2 + 1;
                    public const int HEALTH_UPGRADE_4 = HEALTH_UPGRADE_3 + 1;
                    public const int OXYGEN_UPGRADE_1 = HEALTH_UPGRADE_4 + 1;
                    public const int OXYGEN_UPGRADE_2 = OXYGEN_UPGRADE_1 + 1;
                    public const int OXYGEN_UPGRADE_3 = OXYGEN_UPGRADE_2 + 1;
                    public const int OXYGEN_UPGRADE_4 = OXYGEN_UPGRADE_3 + 1;
                }
                public static class EQUIPMENT
                {
                    /// <summary>
                    /// WEIGHT upgrades take 0–3, the six scanners 4–9, FUEL upgrades 10–12 and
                    /// CUSHION_OF_AIR 13. These overlap BIOMETRICS ids, so the class must be known
                    /// to read an id.
                    /// </summary>
                    public const int WEIGHT_UPGRADE_1 = 0;
                    public const int WEIGHT_UPGRADE_2 = WEIGHT_UPGRADE_1 + 1;
                    public const int WEIGHT_UPGRADE_3 = WEIGHT_UPGRADE_2 + 1;
                    public const int WEIGHT_UPGRADE_4 = WEIGHT_UPGRADE_3 + 1;
                    public const int SCANNER_OXYGEN_STATIONS = WEIGHT_UPGRADE_4 + 1;
                    public const int SCANNER_TELEPORTERS = SCANNER_OXYGEN_STATIONS + 1;
                    public const int SCANNER_TERRATORS = SCANNER_TELEPORTERS + 1;
                    public const int SCANNER_PUZZLES = SCANNER_TERRATORS + 1;
                    public const int SCANNER_GRAVES = SCANNER_PUZZLES + 1;
                    public const int SCANNER_MINIMAP_ITEMS = SCANNER_GRAVES + 1;
                    public const int FUEL_UPGRADE_1 = SCANNER_MINIMAP_ITEMS + 1;
                    public const int FUEL_UPGRADE_2 = FUEL_UPGRADE_1 + 1;
                    public const int FUEL_UPGRADE_3 = FUEL_UPGRADE_2 + 1;
                    public const int CUSHION_OF_AIR = FUEL_UPGRADE_3 + 1;
                }
            }

        }
    }
}
