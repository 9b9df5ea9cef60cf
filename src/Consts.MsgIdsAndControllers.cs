/*
 * Holds fixed data for the game's messages, fixtures and controllers. It covers the text and
 * per-line speaker flags of full-screen AI and pirate messages, integer ids for message kinds,
 * messages and dialog slides, and gameplay thresholds and counts. It also holds button captions,
 * fixture sprite ids with their minimap flags, and tables for controller buttons, axis names and
 * sprite tags. Nearly every member is a const or a static table nested in static classes;
 * PACKET_CONTENTS_DATA is the one small mutable class with instance fields. Related tables are
 * linked only by position (PANELS/TEXT/PIRATE, ON_MINIMAP with the sprite ids, BUTTON_DESC with
 * BUTTON, the axis-name arrays with AXIS_TYPES), so editing one side of a pair without the other
 * shifts every later pairing.
 */
using UnityEngine;

public static partial class Consts
{
    public static partial class UI_INFO
    {
        public static partial class GAME_MSGS
        {
            public static partial class AI_FULL_SCREEN
            {
                /// <summary>
                /// Each message class here keeps the same three parallel tables. TEXT is an array
                /// of pages, each page an array of lines; PANELS holds one int per page and PIRATE
                /// one flag per line, so TEXT[p][l] pairs with PIRATE[p][l] and with PANELS[p].
                /// This class has one page of one line, hence one panel value and one flag. Adding
                /// a line to TEXT without a flag at the same index in PIRATE leaves the two shapes
                /// out of step.
                /// </summary>
                public static class PIRATE_NAG_LELANTOS_01
                {
                    /// <summary>
                    /// The panel value is -1 in every message class in this file except AI_NAG_04
                    /// and AI_NAG_05, which use 3.
                    /// </summary>
                    public static readonly int[] PANELS = new int[] { -1 };
                    /// <summary>
                    /// The &lt;b&gt; and &lt;/b&gt; pairs are rich-text bold tags stored inside the
                    /// string itself, so anything that measures or cuts the raw string counts the
                    /// tag characters too.
                    /// </summary>
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] { "Ah <b>Eggium,</b> the most wonderfully fragrant gas in existence. Bring me more!" }
                                                };
                    /// <summary>
                    /// The flag is true on every line of every PIRATE_NAG_* class here, and false
                    /// on every line of the AI_NAG_*, TUTORIAL_WORLD_MAP and GAME_COMPLETE_TELEPORT
                    /// classes.
                    /// </summary>
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_LELANTOS_02
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"Where is all the <b>Gasium</b> I need? This is the Gas planet after all, there should be plenty of it down there."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_LELANTOS_03
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"Did your Alien get eaten again? Have you upgraded to the <b>Lock Jaw upgrade</b> yet to avoid this happening and wasting my time?"
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_LELANTOS_04
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    /// <summary>
                    /// {0} is a composite-format item, so this line has one argument slot that is
                    /// filled when it is formatted. In this file only LELANTOS_04 to 06 and AURA_04
                    /// and 05 carry such a slot. A literal brace added to any of these lines would
                    /// have to be doubled to survive string.Format.
                    /// </summary>
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"<b>Mitania weapons</b> are very sought after and I need {0} more of these, so you better tell your blobs to hurry up!"
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_LELANTOS_05
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"<b>Wood Herring</b> bones are very good for tooth picking. Now you've finally completed a full set, I only need another {0}. Hurry up!"
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_LELANTOS_06
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"You haven't found many <b>Cristilla.</b> I need {0} more of those crystals so it's time to find them. Are you using that Item scanner you have?"
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                /// <summary>
                /// Its TYPES value is 79, not the 57 that would follow LELANTOS_06 (56), because 57
                /// to 62 already belong to the AURA group.
                /// </summary>
                public static class PIRATE_NAG_LELANTOS_07
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"Pintum, Vintum, Skvintum or whatever those minerals are called that your Aliens keep bringing back to the ship. What are they for since they are certainly not on my ransom list?"
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                /// <summary>
                /// The AURA pirate group takes TYPES values 57 to 62, directly after LELANTOS_06 at
                /// 56.
                /// </summary>
                public static class PIRATE_NAG_AURA_00
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] { "Finally you got some <b>Zoomium!</b> Now get me the rest!" }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_AURA_01
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] { "I know <b>Deranium</b> is plentiful on this planet so why is it taking so long to get me more? Hurry up!" }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_AURA_02
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] { "<b>Junit artefacts</b> are very valuable, but your useless Aliens keep bringing me the wrong types."}
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_AURA_03
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] { "<b>Track Ray</b> fossils might be fairly rare, but I know your Aliens will find them if you ever want me to let you go."}
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_AURA_04
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    /// <summary>
                    /// Another {0} slot, placed mid-sentence: formatting with 4 gives "Only 4 to
                    /// go!".
                    /// </summary>
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] { "Excellent, the Alien found me some <b>Sparkles.</b> Only {0} to go!"}
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                public static class PIRATE_NAG_AURA_05
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] { "I need {0} more of those <b>Junit masks,</b> they are very valuable. Get on it!"}
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { true }
                                                };
                }
                /// <summary>
                /// The AI_NAG_* classes use the same layout with every PIRATE flag false. Their
                /// TYPES values run 63 to 74, but the classes are not listed in that order:
                /// AI_NAG_04 and AI_NAG_05 (67, 68) come after the planet-specific ones (69 to 74).
                /// </summary>
                public static class AI_NAG_00
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"It seems I have enough materials to upgrade to the <b>Lock Jaw upgrade.</b> That should help my Aliens to not get eaten so often."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_01
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"Wow, my Alien found a <b>Stardust</b> gem! They are extremely rare and lucky for us it seems like the pirate is not interested in it either."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_02
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"Wonderful, I have enough materials to build the <b>Glob Spitter</b> weapon. This would be a great addition to my current arsenal."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_03
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"My Aliens need to remember to pick up as many <b>energy shards</b> as they can since I need them to be able to build upgrades and better weapons."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_METIS_00
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"If my Aliens keep getting stuck in Creeble <b>webs,</b> they should use the <b>Pyroblaster</b> or <b>Glob Spitter</b> to destroy them."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_METIS_01
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"There are much <b>better weapons</b> available to build than the basic one I currently have. The <b>Netgun</b> and <b>Pyroblaster</b> requires materials that can all be found on Metis."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_TARTARUS_00
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"My Alien keeps falling into lava, but there is a <b>Lava Suit</b> I could build to help protect them."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_LELANTOS_00
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"The toxins in the lakes on Lelantos are dangerous. I need to build the <b>Hazmat Suit</b> to give my Aliens better protection."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_LELANTOS_01
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"If I see areas on the mini-map that are not mapped and my Aliens can't seem to find their way there, I need to look for <b>portal</b> numbers where I haven't found its <b>counterpart</b> yet."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_AURA_00
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"If my Alien gets the items needed for the <b>Ice Suit</b> it would be protected from damage if it touched the supercool lakes."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                /// <summary>
                /// Differs from the other AI_NAG_* classes in layout only by its panel value of 3;
                /// AI_NAG_05 below shares that value.
                /// </summary>
                public static class AI_NAG_04
                {
                    public static readonly int[] PANELS = new int[] { 3 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"Great, it seems there is enough materials to <b>build an upgrade.</b>" }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                public static class AI_NAG_05
                {
                    public static readonly int[] PANELS = new int[] { 3 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[]{"Great, it seems there is enough materials to <b>build</b> another <b>upgrade.</b>" }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false }
                                                };
                }
                /// <summary>
                /// One page holding two lines: TEXT[0] has two strings, so PIRATE[0] needs two
                /// flags, while PANELS still has a single entry for the single page.
                /// </summary>
                public static class TUTORIAL_WORLD_MAP
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] {"This is the <b>planet map</b> and allows me to see my progress and areas my Aliens have visited.",
                                                                  "I can select which <b>teleporter</b> to use from here. Only teleporters my Aliens have used are accessible, as I have to get a lock on their signal first."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false, false }
                                                };
                }
                /// <summary>
                /// Same one-page, two-line shape as TUTORIAL_WORLD_MAP. Its TYPES value, 81, is the
                /// highest in that list.
                /// </summary>
                public static class GAME_COMPLETE_TELEPORT
                {
                    public static readonly int[] PANELS = new int[] { -1 };
                    public static readonly string[][] TEXT = new string[][] {
                                                    new string[] {"I'll park the ship up next to this moon. The teleporters still have range to all the planets, let's see if we can get more loot!",
                                                                  "My scanner has detected that all the puzzle blocks disintegrated once the Wowium exploded, but everything else looks safe."
                                                }
                                                };
                    public static readonly bool[][] PIRATE = new bool[][] {
                                                   new bool[] { false, false }
                                                };
                }


                /// <summary>
                /// Integer ids for full-screen message kinds, running 0 to 81 with no gaps or
                /// repeats, so a new kind would take 82. Several names match the message classes
                /// above, for example PIRATE_NAG_LELANTOS_01 is 51. Values follow declaration
                /// order, not name grouping.
                /// </summary>
                public static class TYPES
                {
                    public const int TELEPORTER_SECRET1 = 0;
                    public const int TELEPORTER_SECRET2 = 1;
                    public const int COMPLETED_LIST1 = 2;
                    public const int COMPLETED_LIST2 = 3;
                    public const int PLANET_UNLOCKED_METIS_2 = 4;
                    public const int PLANET_UNLOCKED_TARTARUS_2 = 5;
                    public const int PLANET_UNLOCKED_LELANTOS_2 = 6;
                    public const int GET_WOWIUM = 7;
                    public const int GOT_WOWIUM = 8;
                    /// <summary>
                    /// Each value here is an explicit literal. Deleting these two lines would leave
                    /// 9 and 10 unused without moving anything. Renumbering to close the gap would
                    /// change every id from 11 to 81.
                    /// </summary>
                    public const int PIRATE_LEAVES1_NOT_USED = 9;
                    public const int PIRATE_LEAVES2_NOT_USED = 10;
                    public const int TERRATOR_WARNING_AURA = 11;
                    public const int TERRATOR_WARNING_TARTARUS = 12;
                    public const int TERRATOR_WARNING_METIS = 13;
                    public const int TERRATOR_WARNING_LELANTOS = 14;
                    public const int RANSOM_NEARLY_COMPLETE_1 = 15;
                    public const int RANSOM_NEARLY_COMPLETE_2 = 16;
                    public const int GET_GOOD = 17;
                    public const int GIVE_FOSSIL_ANIMAL = 18;
                    public const int NOT_TRANSFERING_TO_LIST1 = 19;
                    public const int NOT_TRANSFERING_TO_LIST2 = 20;
                    public const int TUTORIAL_00 = 21;
                    public const int TUTORIAL_01 = 22;
                    public const int TUTORIAL_01_DIED = 23;
                    public const int TUTORIAL_02 = 24;
                    public const int TUTORIAL_03 = 25;
                    public const int TUTORIAL_04 = 26;
                    public const int TUTORIAL_05 = 27;
                    public const int GOT_TOKEN_10_AURA = 28;
                    public const int GOT_TOKEN_10_TARTARUS = 29;
                    public const int GOT_TOKEN_10_METIS = 30;
                    public const int GOT_TOKEN_10_LELANTOS = 31;
                    public const int PIRATE_NAG_00 = 32;
                    public const int PIRATE_NAG_01 = 33;
                    public const int PIRATE_NAG_02 = 34;
                    public const int PIRATE_NAG_03 = 35;
                    public const int PIRATE_NAG_04 = 36;
                    public const int PIRATE_NAG_05 = 37;
                    public const int PIRATE_NAG_METIS_00 = 38;
                    public const int PIRATE_NAG_METIS_01 = 39;
                    public const int PIRATE_NAG_METIS_02 = 40;
                    public const int PIRATE_NAG_METIS_03 = 41;
                    public const int PIRATE_NAG_METIS_04 = 42;
                    public const int PIRATE_NAG_TARTARUS_00 = 43;
                    public const int PIRATE_NAG_TARTARUS_01 = 44;
                    public const int PIRATE_NAG_TARTARUS_02 = 45;
                    public const int PIRATE_NAG_TARTARUS_03 = 46;
                    public const int PIRATE_NAG_TARTARUS_04 = 47;
                    public const int PIRATE_NAG_TARTARUS_05 = 48;
                    public const int PIRATE_NAG_TARTARUS_06 = 49;
                    public const int PIRATE_NAG_LELANTOS_00 = 50;
                    public const int PIRATE_NAG_LELANTOS_01 = 51;
                    public const int PIRATE_NAG_LELANTOS_02 = 52;
                    public const int PIRATE_NAG_LELANTOS_03 = 53;
                    public const int PIRATE_NAG_LELANTOS_04 = 54;
                    public const int PIRATE_NAG_LELANTOS_05 = 55;
                    public const int PIRATE_NAG_LELANTOS_06 = 56;
                    public const int PIRATE_NAG_AURA_00 = 57;
                    public const int PIRATE_NAG_AURA_01 = 58;
                    public const int PIRATE_NAG_AURA_02 = 59;
                    public const int PIRATE_NAG_AURA_03 = 60;
                    public const int PIRATE_NAG_AURA_04 = 61;
                    public const int PIRATE_NAG_AURA_05 = 62;
                    public const int AI_NAG_00 = 63;
                    public const int AI_NAG_01 = 64;
                    public const int AI_NAG_02 = 65;
                    public const int AI_NAG_03 = 66;
                    public const int AI_NAG_04 = 67;
                    public const int AI_NAG_05 = 68;
                    public const int AI_NAG_METIS_00 = 69;
                    public const int AI_NAG_METIS_01 = 70;
                    public const int AI_NAG_TARTARUS_00 = 71;
                    public const int AI_NAG_LELANTOS_00 = 72;
                    public const int AI_NAG_LELANTOS_01 = 73;
                    public const int AI_NAG_AURA_00 = 74;
                    /// <summary>
                    /// TELEPORTER_SECRET3 is 75 although its siblings TELEPORTER_SECRET1 and 2 are
                    /// 0 and 1. Likewise PIRATE_NAG_TARTARUS_07 to 09 (76 to 78) and LELANTOS_07
                    /// (79) sit after AI_NAG_AURA_00, away from the rest of their groups.
                    /// </summary>
                    public const int TELEPORTER_SECRET3 = 75;
                    public const int PIRATE_NAG_TARTARUS_07 = 76;
                    public const int PIRATE_NAG_TARTARUS_08 = 77;
                    public const int PIRATE_NAG_TARTARUS_09 = 78;
                    public const int PIRATE_NAG_LELANTOS_07 = 79;
                    public const int TUTORIAL_WORLD_MAP = 80;
                    public const int GAME_COMPLETE_TELEPORT = 81;
                }
            }

            /// <summary>
            /// Ids 0 to 2 for dialog slides, numbered apart from TYPES and MSG, so the same int
            /// means different things in each class.
            /// </summary>
            public static class DIALOG_SLIDE_TYPES
            {
                public const int INTRO = 0;
                public const int OUTRO_1 = 1;
                public const int OUTRO_2 = 2;
            }

            /// <summary>
            /// LOW_HEALTH1 and LOW_OXYGEN1 are floats that share the value 25 but are separate
            /// constants, so either can change alone. BLOCKS_MINED is an int count.
            /// </summary>
            public static class LEVELS
            {
                public const float LOW_HEALTH1 = 25f;
                public const float LOW_OXYGEN1 = 25f;
                public const int BLOCKS_MINED = 3;
            }
            public static class MISC
            {
                /// <summary>
                /// Two ascending float thresholds, 50 then 75. Their suffixes match
                /// RANSOM_NEARLY_COMPLETE_1 and _2 in both TYPES and MSG.
                /// </summary>
                public const float RANSOM_LIST_DONE_1 = 50f;
                public const float RANSOM_LIST_DONE_2 = 75f;
                public const int GET_GOOD_RNG = 6;
                public const int GIVE_FOSSIL_ANIMAL_BLOCKS = 2000;
                /// <summary>
                /// Two count limits per list, one for ransom items and one for sellable items: 10
                /// and 200 for list 1, 100 and 700 for list 2. Each list-2 limit is larger than its
                /// list-1 counterpart.
                /// </summary>
                public const int NOT_TRANSFERING_TO_LIST1_RANSOM_ITEMS = 10;
                public const int NOT_TRANSFERING_TO_LIST1_SELLABLE_ITEMS = 200;
                public const int NOT_TRANSFERING_TO_LIST2_RANSOM_ITEMS = 100;
                public const int NOT_TRANSFERING_TO_LIST2_SELLABLE_ITEMS = 700;

            }
            /// <summary>
            /// Message ids 0 to 119, without gaps or repeats, in a numbering separate from TYPES.
            /// The same name can hold different values in each: TUTORIAL_WORLD_MAP is 22 here and
            /// 80 in TYPES, and GAME_COMPLETE_TELEPORT is 118 here and 81 there. Since both are
            /// plain ints, using the wrong class compiles and quietly selects a different entry.
            /// </summary>
            public static class MSG
            {

                /// <summary>
                /// The six intro ids take 0 to 5; the five outro ids, GAME_OUTRO_1 to 5, are 93 to
                /// 97 further down.
                /// </summary>
                public const int GAME_INTRO_1 = 0;
                public const int GAME_INTRO_2 = 1;
                public const int GAME_INTRO_3 = 2;
                public const int GAME_INTRO_4 = 3;
                public const int GAME_INTRO_5 = 4;
                public const int GAME_INTRO_6 = 5;
                public const int WORLD_FIRST_TIME_AURA = 6;
                public const int WORLD_FIRST_TIME_TARTARUS = 7;
                public const int WORLD_FIRST_TIME_METIS = 8;
                public const int WORLD_FIRST_TIME_LELANTOS = 9;
                public const int TERRATOR_FIRST_TIME = 10;
                public const int BACKPACK_FULL_FIRST_TIME = 11;
                public const int HEALTH_LOW_FIRST_TIME = 12;
                public const int OXYGEN_LOW_FIRST_TIME = 13;
                public const int LIQUID_FIRST_TIME_AURA = 14;
                public const int LIQUID_FIRST_TIME_TARTARUS = 15;
                public const int LIQUID_FIRST_TIME_METIS = 16;
                public const int LIQUID_FIRST_TIME_LELANTOS = 17;
                public const int MINING_MADNESS_FIRST_TIME = 18;
                public const int OUT_OF_FUEL_FIRST_TIME = 19;
                public const int STUCK_IN_WEB_FIRST_TIME = 20;
                public const int PUZZLE_COMPLETE_FIRST_TIME = 21;
                public const int TUTORIAL_WORLD_MAP = 22;
                public const int TOKEN_FIRST_TIME_AURA = 23;
                public const int TOKEN_FIRST_TIME_TARTARUS = 24;
                public const int TOKEN_FIRST_TIME_METIS = 25;
                public const int TOKEN_FIRST_TIME_LELANTOS = 26;
                public const int TOKEN_2 = 27;
                public const int TOKEN_3 = 28;
                public const int TOKEN_TERRATOR_ACTIVATED_AURA = 29;
                public const int TOKEN_TERRATOR_ACTIVATED_TARTARUS = 30;
                public const int TOKEN_TERRATOR_ACTIVATED_METIS = 31;
                public const int TOKEN_TERRATOR_ACTIVATED_LELANTOS = 32;
                public const int TERRATOR_HIT_FIRST_TIME = 33;
                public const int PLANET_UNLOCKED_AURA = 34;
                public const int PLANET_UNLOCKED_TARTARUS = 35;
                public const int PLANET_UNLOCKED_METIS = 36;
                public const int PLANET_UNLOCKED_LELANTOS = 37;
                public const int PUZZLE_ROOM_FIRST_TIME = 38;
                public const int AI_TELEPORTER_SECRET = 39;
                public const int PIRATE_TELEPORTER_SECRET1 = 40;
                public const int PIRATE_TELEPORTER_SECRET2 = 41;
                public const int PIRATE_LIST_COMPLETE1 = 42;
                public const int PIRATE_LIST_COMPLETE2 = 43;
                public const int PUZZLE_COMPLETE_FIRST_TIME_TERRATOR = 44;
                public const int PLANET_UNLOCKED_METIS_2 = 45;
                public const int PLANET_UNLOCKED_TARTARUS_2 = 46;
                public const int PLANET_UNLOCKED_LELANTOS_2 = 47;
                public const int TERRATORS_PROTECTING_CHEST = 48;
                public const int TERRATORS_FINAL_KILLED_BOTH = 49;
                public const int GET_WOWIUM = 50;
                public const int AI_GOT_WOWIUM = 51;
                public const int PIRATE_GOT_WOWIUM = 52;
                /// <summary>
                /// These _NOT_USED ids occupy 53 to 57 as explicit literals, so removing them would
                /// leave a gap rather than shift later ids.
                /// </summary>
                public const int AI_PIRATE_LEAVES1_1_NOT_USED = 53;
                public const int PIRATE_PIRATE_LEAVES1_1_NOT_USED = 54;
                public const int AI_PIRATE_LEAVES1_2_NOT_USED = 55;
                public const int PIRATE_PIRATE_LEAVES1_2_NOT_USED = 56;
                public const int AI_PIRATE_LEAVES2_1_NOT_USED = 57;
                public const int TERRATOR_WARNING_AURA = 58;
                public const int TERRATOR_WARNING_TARTARUS = 59;
                public const int TERRATOR_WARNING_METIS = 60;
                public const int TERRATOR_WARNING_LELANTOS = 61;
                public const int WORLD_FIRST_TIME_AURA_TERRATOR = 62;
                public const int RANSOM_NEARLY_COMPLETE_1 = 63;
                public const int RANSOM_NEARLY_COMPLETE_2 = 64;
                public const int GET_GOOD = 65;
                public const int GIVE_FOSSIL_ANIMAL = 66;
                public const int NOT_TRANSFERING_TO_LIST1 = 67;
                public const int NOT_TRANSFERING_TO_LIST2 = 68;
                /// <summary>
                /// Tutorial ids run in blocks: stage 00 is 69 to 78 (ten messages), stage 01 is 79
                /// to 91 (thirteen), and the one extra message is 92.
                /// </summary>
                public const int TUTORIAL_STAGE_00_MESSAGE_00 = 69;
                public const int TUTORIAL_STAGE_00_MESSAGE_01 = 70;
                public const int TUTORIAL_STAGE_00_MESSAGE_02 = 71;
                public const int TUTORIAL_STAGE_00_MESSAGE_03 = 72;
                public const int TUTORIAL_STAGE_00_MESSAGE_04 = 73;
                public const int TUTORIAL_STAGE_00_MESSAGE_05 = 74;
                public const int TUTORIAL_STAGE_00_MESSAGE_06 = 75;
                public const int TUTORIAL_STAGE_00_MESSAGE_07 = 76;
                public const int TUTORIAL_STAGE_00_MESSAGE_08 = 77;
                public const int TUTORIAL_STAGE_00_MESSAGE_09 = 78;
                public const int TUTORIAL_STAGE_01_MESSAGE_00 = 79;
                public const int TUTORIAL_STAGE_01_MESSAGE_01 = 80;
                public const int TUTORIAL_STAGE_01_MESSAGE_02 = 81;
                public const int TUTORIAL_STAGE_01_MESSAGE_03 = 82;
                public const int TUTORIAL_STAGE_01_MESSAGE_04 = 83;
                public const int TUTORIAL_STAGE_01_MESSAGE_05 = 84;
                public const int TUTORIAL_STAGE_01_MESSAGE_06 = 85;
                public const int TUTORIAL_STAGE_01_MESSAGE_07 = 86;
                public const int TUTORIAL_STAGE_01_MESSAGE_08 = 87;
                public const int TUTORIAL_STAGE_01_MESSAGE_09 = 88;
                public const int TUTORIAL_STAGE_01_MESSAGE_10 = 89;
                public const int TUTORIAL_STAGE_01_MESSAGE_11 = 90;
                public const int TUTORIAL_STAGE_01_MESSAGE_12 = 91;
                public const int TUTORIAL_STAGE_EXTRA_MESSAGE_00 = 92;
                public const int GAME_OUTRO_1 = 93;
                public const int GAME_OUTRO_2 = 94;
                public const int GAME_OUTRO_3 = 95;
                public const int GAME_OUTRO_4 = 96;
                public const int GAME_OUTRO_5 = 97;
                public const int TUTORIAL_00 = 98;
                public const int TUTORIAL_01_PIRATE_1 = 99;
                public const int TUTORIAL_01_PIRATE_2 = 100;
                public const int TUTORIAL_01_AI_1 = 101;
                public const int TUTORIAL_01_AI_2 = 102;
                public const int TUTORIAL_01_DIED = 103;
                public const int TUTORIAL_02_PIRATE = 104;
                public const int TUTORIAL_02_AI = 105;
                public const int TUTORIAL_03_AI = 106;
                public const int TUTORIAL_04_AI = 107;
                public const int TUTORIAL_05_AI = 108;
                public const int CANT_MINE_BLOCK = 109;
                /// <summary>
                /// GOT_TOKEN_10_* ids are 110 to 113 here but 28 to 31 in TYPES, another case of
                /// one name carrying two different values.
                /// </summary>
                public const int GOT_TOKEN_10_AURA = 110;
                public const int GOT_TOKEN_10_TARTARUS = 111;
                public const int GOT_TOKEN_10_METIS = 112;
                public const int GOT_TOKEN_10_LELANTOS = 113;
                /// <summary>
                /// AI_TELEPORTER_SECRET3 is 114, far from AI_TELEPORTER_SECRET at 39, because later
                /// ids follow declaration order at the end of the list.
                /// </summary>
                public const int AI_TELEPORTER_SECRET3 = 114;
                public const int PIRATE_TELEPORTER_SECRET3 = 115;
                public const int PIRATE_LIST_COMPLETE3 = 116;
                public const int FINAL_TERRATORS_SPAWN = 117;
                public const int GAME_COMPLETE_TELEPORT = 118;
                public const int UNKNOWN_ITEM_FOUND_FIRST_TIME = 119;
            }
        }
        /// <summary>
        /// Button captions as plain strings. PUZZLE_RESET and RESET_SETTINGS both read "Reset" but
        /// are separate constants, so one can change without the other. As const strings, their
        /// values are copied into any assembly compiled against them, so such an assembly needs
        /// rebuilding to see a change.
        /// </summary>
        public static class BUTTON_TEXT
        {
            public const string OK = "OK";
            public const string CANCEL = "Cancel";
            public const string PUZZLE_RESET = "Reset";
            public const string PUZZLE_RESET_EXIT = "Exit Room";
            public const string QUIT_GAME_SAVE = "Save";
            public const string QUIT_GAME_NOSAVE = "Quit";
            public const string GAME_REMOVE = "Remove";
            public const string CUSTOMIZE_ITEMBUILD = "Build";
            public const string EXIT_GAME = "Exit";
            public const string ALPHA_DOWNLOAD = "Download";
            public const string TELEPORT = "Teleport";
            public const string RESET_SETTINGS = "Reset";
            public const string SET_TWIN_STICK = "Twin Stick";
        }
        /// <summary>
        /// Four message kinds, 0 to 3. The per-line PIRATE flags above distinguish only two cases;
        /// this class has four: INFO, AI, PIRATE and RELIC.
        /// </summary>
        public static class MSG_TYPE
        {
            public const int INFO = 0;
            public const int AI = 1;
            public const int PIRATE = 2;
            public const int RELIC = 3;
        }

    }
    /// <summary>
    /// Sprite ids for placed fixtures, 0 to 22 in order. PUZZLE_ID1 to PUZZLE_ID10 take 10 to 19,
    /// so PUZZLE_IDn equals n + 9; for example, PUZZLE_ID4 is 13.
    /// </summary>
    public static class FIXTURE_SPRITES
    {
        public const int OXYGEN_STATION = 0;
        public const int TELEPORTER = 1;
        public const int LIGHT = 2;
        public const int DOOR = 3;
        public const int DOOR_BUTTON = 4;
        public const int PUZZLE_CHEST = 5;
        public const int MAG_BLOCK_ATTRACT = 6;
        public const int MAG_BLOCK_REPEL = 7;
        public const int TELEPORTER_SECRET = 8;
        public const int PUZZLE_CHEST_BOSS = 9;
        public const int PUZZLE_ID1 = 10;
        public const int PUZZLE_ID2 = 11;
        public const int PUZZLE_ID3 = 12;
        public const int PUZZLE_ID4 = 13;
        public const int PUZZLE_ID5 = 14;
        public const int PUZZLE_ID6 = 15;
        public const int PUZZLE_ID7 = 16;
        public const int PUZZLE_ID8 = 17;
        public const int PUZZLE_ID9 = 18;
        public const int PUZZLE_ID10 = 19;
        public const int PORTAL = 20;
        public const int FREEZER = 21;
        public const int UNKNOWN_GRAVE = 22;

        /// <summary>
        /// One flag per sprite id: 23 entries for ids 0 to 22, laid out three per row. By position,
        /// PORTAL (20) is the third item of the seventh row and is true, FREEZER (21) is false and
        /// UNKNOWN_GRAVE (22) is true. In all, ids 0, 1, 3, 4, 5, 9, 20 and 22 are true. A new
        /// sprite id 23 without a flag appended here would lie past the end of the array.
        /// </summary>
        public static readonly bool[] ON_MINIMAP = new bool[] { true, true, false,
                                                                true, true, true,
                                                                false, false, false,
                                                                true, false, false,
                                                                false, false, false,
                                                                false, false, false,
                                                                false, false, true,
                                                                false, true
                                                    };

        /// <summary>
        /// Both light values are 0.5f but kept as separate constants, so one can change without the
        /// other.
        /// </summary>
        public const float OXYGEN_STATION_LIGHT_AURA = 0.50f;
        public const float CHEST_LIGHT_AURA = 0.50f;
    }

    /// <summary>
    /// A plain mutable class, unlike its static neighbours. Each instance is a reference object
    /// whose Type, ID and Qty start at 0 and can be changed by any holder of the reference.
    /// </summary>
    public class PACKET_CONTENTS_DATA
    {
        public int Type;
        public int ID;
        public int Qty;
    }
    public static class CONTROLLERS
    {
        public const float BUTTON_HELD_TIME = 1.0f;

        /// <summary>
        /// Positions match CONTROLLERS.TYPES (XBOX 0, PS 1, AGC 2), so TYPE_NAMES[TYPES.PS] is
        /// "PS4".
        /// </summary>
        public static string[] TYPE_NAMES = { "XBOX", "PS4", "AGC" };
        /// <summary>
        /// 25 labels, one per BUTTON id 0 to 24 in the same order, so the length equals
        /// BUTTON.LAST_BUTTON + 1. BUTTON_DESC[BUTTON.BACK] (23) is "Back Button", and the entry at
        /// EXTRA (24) reads "Start Button".
        /// </summary>
        public static readonly string[] BUTTON_DESC = {
            "A Button",
            "B Button",
            "DPAD",
            "DPAD Down",
            "DPAD Left",
            "DPAD Right",
            "DPAD Up",
            "Left Bumper",
            "Left Trigger",
            "Right Bumper",
            "Right Trigger",
            "Left Stick",
            "Left Stick Down",
            "Left Stick Left",
            "Left Stick Right",
            "Left Stick Up",
            "Right Stick",
            "Right Stick Down",
            "Right Stick Left",
            "Right Stick Right",
            "Right Stick Up",
            "X Button",
            "Y Button",
            "Back Button",
            "Start Button"
         };

        /// <summary>
        /// Axis name patterns per controller type, each with a {0} slot for a controller number.
        /// Each of the three arrays holds eight entries in AXIS_TYPES order. For example,
        /// string.Format(NAME_PS4[AXIS_TYPES.STICK_LV], 2) gives "Controller2_PS4_StickLeft_v".
        /// </summary>
        public static class UNITY_INPUT_NAMES
        {
            /// <summary>
            /// Both suffixes begin with an underscore, so they can be appended straight onto a name
            /// without adding a separator.
            /// </summary>
            public const string NAME_LINUX = "_Linux";
            public const string NAME_MAC = "_Mac";

            /// <summary>
            /// The Xbox patterns have no marker after the number, while PS4 and AGC insert _PS4_ or
            /// _AGC_; apart from that marker, the three arrays match entry for entry.
            /// </summary>
            public static string[] NAME_XBOX = { "Controller{0}_DPAD_h",
                                                 "Controller{0}_DPAD_v",
                                                 "Controller{0}_StickLeft_h",
                                                 "Controller{0}_StickLeft_v",
                                                 "Controller{0}_StickRight_h",
                                                 "Controller{0}_StickRight_v",
                                                 "Controller{0}_TriggerLeft",
                                                 "Controller{0}_TriggerRight" };

            public static string[] NAME_PS4 = { "Controller{0}_PS4_DPAD_h",
                                                "Controller{0}_PS4_DPAD_v",
                                                "Controller{0}_PS4_StickLeft_h",
                                                "Controller{0}_PS4_StickLeft_v",
                                                "Controller{0}_PS4_StickRight_h",
                                                "Controller{0}_PS4_StickRight_v",
                                                "Controller{0}_PS4_TriggerLeft",
                                                "Controller{0}_PS4_TriggerRight"};

            public static string[] NAME_AGC = { "Controller{0}_AGC_DPAD_h",
                                                "Controller{0}_AGC_DPAD_v",
                                                "Controller{0}_AGC_StickLeft_h",
                                                "Controller{0}_AGC_StickLeft_v",
                                                "Controller{0}_AGC_StickRight_h",
                                                "Controller{0}_AGC_StickRight_v",
                                                "Controller{0}_AGC_TriggerLeft",
                                                "Controller{0}_AGC_TriggerRight" };

            /// <summary>
            /// Indexes 0 to 7 into NAME_XBOX, NAME_PS4 and NAME_AGC. A new axis needs a pattern at
            /// the same position in all three arrays, or one controller type goes out of range.
            /// </summary>
            public static class AXIS_TYPES
            {
                public const int DPAD_H = 0;
                public const int DPAD_V = 1;
                public const int STICK_LH = 2;
                public const int STICK_LV = 3;
                public const int STICK_RH = 4;
                public const int STICK_RV = 5;
                public const int TRIGGER_L = 6;
                public const int TRIGGER_R = 7;
            }
        }
        /// <summary>
        /// Logical button ids 0 to 24, ordered like BUTTON_DESC. Each stick's directional ids sit
        /// next to it, so a range test such as STICK_LD to STICK_LU (12 to 15) covers exactly the
        /// four left-stick directions.
        /// </summary>
        public static class BUTTON
        {
            public const int A = 0;
            public const int B = 1;
            public const int DPAD = 2;
            public const int DPAD_D = 3;
            public const int DPAD_L = 4;    //DPAD down left
            public const int DPAD_R = 5;    //DPAD down right
            public const int DPAD_U = 6;    //DPAD down up
            public const int LB = 7;
            public const int LT = 8;
            public const int RB = 9;
            public const int RT = 10;
            public const int STICK_L = 11;  //left stick 
            public const int STICK_LD = 12; //left stick directional (down)
            public const int STICK_LL = 13; //left stick directional (left)
            public const int STICK_LR = 14; //left stick directional (right)
            public const int STICK_LU = 15; //left stick directional (up)
            public const int STICK_R = 16;  //right stick 
            public const int STICK_RD = 17; //right stick directional (down)
            public const int STICK_RL = 18; //right stick directional (left)
            public const int STICK_RR = 19; //right stick directional (right) 
            public const int STICK_RU = 20; //right stick directional (up)
            public const int X = 21;        
            public const int Y = 22;        
            public const int BACK = 23;
            public const int EXTRA = 24;    //extra button
            /// <summary>
            /// Equals EXTRA (24), the highest id, so a loop from 0 to LAST_BUTTON inclusive visits
            /// 25 buttons. A button added after EXTRA needs this moved as well.
            /// </summary>
            public const int LAST_BUTTON = EXTRA;
        }

        /// <summary>
        /// A second, shorter button numbering, 0 to 10, distinct from BUTTON. LT and RT come last
        /// here at 9 and 10. NUM_OF_BUTTONS is 11, one past RT, so it serves as a count or array
        /// size for these ids.
        /// </summary>
        public static class BUTTONS_UI
        {
            /// <summary>
            /// A and B have the same values, 0 and 1, as in BUTTON. From 2 on the numberings
            /// differ: 2 is X here but DPAD in BUTTON, where X is 21.
            /// </summary>
            public const int A = 0;
            public const int B = 1;
            public const int X = 2;
            public const int Y = 3;
            public const int LB = 4;
            public const int RB = 5;
            public const int DPAD = 6;
            public const int STICK = 7;
            public const int EXTRA = 8;
            public const int LT = 9;
            public const int RT = 10;
            public const int NUM_OF_BUTTONS = 11;

            /// <summary>
            /// Same values and order, 0 to 3, as STICK_DIRS, but declared separately, so the two
            /// can diverge.
            /// </summary>
            public static class DIRECTION
            {
                public const int UP = 0;
                public const int DOWN = 1;
                public const int LEFT = 2;
                public const int RIGHT = 3;
            }
        }

        public static class MSG_SPRITES
        {
            /// <summary>
            /// A rich-text sprite tag with one {0} slot; formatting with 5 gives
            /// "&lt;sprite=5&gt;".
            /// </summary>
            public const string DESC = "<sprite={0}>"; // sprite index
            /// <summary>
            /// The same tag followed by " + ", so whatever is appended after it reads as joined to
            /// the sprite by a plus sign.
            /// </summary>
            public const string DESC_MOD = "<sprite={0}> + "; // sprite index, mod
            /// <summary>
            /// 25 is the same as the number of BUTTON ids (LAST_BUTTON + 1). Being a literal, it
            /// does not follow a change to BUTTON.
            /// </summary>
            public const int PS4_SPRITE_OFFSET = 25;
            public const int LINE_SPACING = 15;
        }

        public static class STICK_DIRS
        {
            public const int UP = 0;
            public const int DOWN = 1;
            public const int LEFT = 2;
            public const int RIGHT = 3;
        }

        /// <summary>
        /// Same order as TYPE_NAMES, though the name here is PS while the display name there is
        /// "PS4".
        /// </summary>
        public static class TYPES
        {
            public const int XBOX = 0;
            public const int PS = 1;
            public const int AGC = 2;
        }
    }
    public static class LOCK_JAW_INFO
    {
        /// <summary>
        /// A float array written with int literals, which convert implicitly to 25f and 50f. It has
        /// two ascending entries, so the valid indexes are 0 and 1.
        /// </summary>
        public static readonly float[] REDUCTION_RATE = new float[] { 25, 50 };
        /// <summary>
        /// A float delay of 3, kept separate from the rate table above.
        /// </summary>
        public const float DELAY_AFTER_TRY_TO_EAT = 3f;


    }
}
