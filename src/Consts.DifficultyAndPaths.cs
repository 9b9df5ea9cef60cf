/*
 * Holds shared game settings as static fields of the partial Consts class: a Steam app ID with a
 * reconnect retry delay, social link data, per-difficulty tuning tables and a set of button
 * layouts. Nothing here runs logic. Callers read the tables by index: the per-difficulty arrays by
 * a GAME_DIFFICULTY.VALUES constant, and the layout list by layout, then group, then entry. The
 * arrays and lists are built once, when their class is first used, and every reader shares the
 * same instances.
 */
using UnityEngine;
using System.Collections.Generic;

public static partial class Consts
{
    /// <summary>
    /// A nested, non-static class that holds only constants, so callers read its members through
    /// the type and never need an instance.
    /// </summary>
    public class STEAM
    {
        public const int STEAM_APP_ID = 0;    //Replace with the correct App ID
        public const float RETRY_STEAM_CONNECT = 5f;        //Time in seconds between retry
    }
    /// <summary>
    /// The colours and the link array are plain static fields, not readonly or const, so any code
    /// can reassign them, and every reader sees the change.
    /// </summary>
    public static class SOCIAL_MEDIA
    {
        /// <summary>
        /// TYPES and URLS line up by position: seven members and seven strings in the same order,
        /// so (int)TYPES.DISCORD, which is 4, selects the fifth string. A new member must get its
        /// string at the matching index, or later lookups shift onto the wrong entry.
        /// </summary>
        public enum TYPES { FACEBOOK, TWITTER, INSTAGRAM, YOUTUBE, DISCORD, EMAIL, STEAM }
        /// <summary>
        /// Color32 channels are bytes from 0 to 255; this is an opaque mid grey, and HOVER_COL
        /// below is opaque white.
        /// </summary>
        public static Color32 FADED_COL = new Color32(190, 190, 190, 255);
        public static Color32 HOVER_COL = new Color32(255, 255, 255, 255);
        public static string[] URLS = new string[]
        {
            "https://www.facebook.com/ExampleStudio/",
            "https://twitter.com/ExampleStudio",
            "https://www.instagram.com/examplestudio/",
            "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID",
            "https://discord.gg/EXAMPLE_INVITE",
            "mailto:info@studio.example",
            "https://store.steampowered.com/app/0/Something_Ate_My_Alien/"
        };
    }
    /// <summary>
    /// Every per-difficulty array below has exactly five entries, one for each VALUES constant, in
    /// the order Easy, Normal, Hard, Insane, Zen. A new difficulty needs a new column in every
    /// array and every row of the jagged tables; otherwise indexing by its value goes out of range.
    /// </summary>
    public static class GAME_DIFFICULTY
    {
        /// <summary>
        /// Plain int constants rather than an enum, so a value can index the arrays directly with
        /// no cast.
        /// </summary>
        public static class VALUES
        {
            public const int EASY = 0;      
            public const int NORMAL = 1;    
            public const int HARD = 2;      
            public const int INSANE = 3;
            /// <summary>
            /// Zen is the last column, index 4, even though several of its values sit closer to
            /// Easy than to Insane.
            /// </summary>
            public const int ZEN_MODE = 4;
        }
        /// <summary>
        /// Display names, indexed the same way: TEXT[VALUES.HARD] is "Hard".
        /// </summary>
        public static string[] TEXT = new string[] { "Easy", "Normal", "Hard", "Insane", "Zen" };
		/// <summary>
		/// Worked read: on HARD (index 2) this gives 1.5 and the matching PLANET_EFFECT_MAX_MOD
		/// entry gives 1.25; on ZEN_MODE both give 0.5.
		/// </summary>
		public static float[] PLANET_EFFECT_MIN_MOD = new float[] { 1, 1, 1.5f, 2f, 0.5f };        //min mod*planet's effect tick frequency
        public static float[] PLANET_EFFECT_MAX_MOD = new float[] { 1, 1, 1.25f, 1.6f, 0.5f};        //max mod*planet's effect tick frequency

        /// <summary>
        /// Example: an enemy with 100 base health, scaled by this entry, has 50 on Easy, 175 on
        /// Hard and 250 on Insane.
        /// </summary>
        public static float[] ENEMY_HEALTH_MOD = new float[] { 0.5f, 1, 1.75f, 2.5f, 0.5f};       //health of enemies mod
        /// <summary>
        /// Jagged table read as [row][difficulty]: four rows of five columns. The rows differ only
        /// at Easy and Zen, where the last row gives 0.75 and the others give 0.5.
        /// </summary>
        public static float[][] TERRATOR_HEALTH_MOD = new float[][]
        {
            new float[]{0.5f, 1f, 1.5f, 2f, 0.5f },      //pod only spawned at stage <level
            new float[]{0.5f, 1f, 1.5f, 2f, 0.5f },
            new float[]{0.5f, 1f, 1.5f, 2f, 0.5f },
            new float[]{0.75f, 1f, 1.5f, 2f, 0.75f }
        };
        /// <summary>
        /// Zen uses the same value as Easy here, 0.5.
        /// </summary>
        public static float[] PLAYER_HEALTH_MOD = new float[] { 0.5f, 1, 1.5f, 2f, 0.5f};       //health of the player mod

        /// <summary>
        /// Easy and Zen double the pickup amount; Normal, Hard and Insane leave it unchanged at 1.
        /// </summary>
        public static float[] HEALTH_PICKUPS_MOD = new float[] { 2, 1, 1, 1, 2};     //health that the pickups give mod
        /// <summary>
        /// Whole numbers, unlike the float tables around it; the values fall from 90 on Easy to 10
        /// on Insane, and Zen has the highest, 100.
        /// </summary>
        public static int[] PICKUP_SPAWN_CHANCE = new int[] { 90, 66, 33, 10,100};        //chance to spawn pickup after kill

        /// <summary>
        /// Lower values give a shorter interval between spawns; Zen's 0.3 is the smallest entry.
        /// </summary>
        public static float[] ENEMY_SPAWN_MOD = new float[] { 0.5f, 1,1.5f, 2, 0.3f };  //spawn time interval mod

        /// <summary>
        /// Absolute rates, not multipliers: Hard and Insane share 3, and Zen has the largest value,
        /// 10.
        /// </summary>
        public static float[] OXYGEN_DEPLEATION_RATE = new float[] { 6, 4.2f, 3, 3, 10};    //how quickly oxygen depleates

        /// <summary>
        /// Read as [enemy][difficulty], the rows in the order given by their comments: Tackler,
        /// Hugger, Puker, Pod, Feeder. For example, Pod on Normal is [3][1], which is 0.5, and
        /// Feeder on Insane is [4][3], which is 4.
        /// </summary>
        public static float[][] TERRATOR_SPAWN_MOD = new float[][] {
        new float[] { 1, 1.5f, 1.5f, 2, 2 },     //Tackler spawn rate mod
        new float[] { 1, 1, 1, 1, 1 },           //Hugger spawn rate mod
        new float[] { 1, 0.8f, 0.8f, 0.8f, 1 },  //Puker spawn rate mod
        new float[] { 1, 0.5f, 0.5f, 0.7f, 1 },  //Pod spawn rate mod
        new float[] { 2, 3, 3, 4, 4 }            //Feeder spawn rate mod
        };

        /// <summary>
        /// Only Hard and Insane change this, by 10% and 20%.
        /// </summary>
        public static float[] FLAME_THROWER_MOD = new float[] { 1, 1, 1.1f, 1.2f, 1 }; //lenght of flame thrower mod

        /// <summary>
        /// Easy doubles it and Zen quadruples it; Hard and Insane stay at 1.
        /// </summary>
        public static float[] TERRATOR_FLAME_FREQ_MUL = new float[] { 2, 1.5f, 1, 1, 4 }; //chance to kill terrator curing feeding

        /// <summary>
        /// Insane keeps 1 here, the same as Normal, even though most other tables scale up for it.
        /// </summary>
        public static float[] AURA_FREEZER_TIME_MUL = new float[] { 1.5f, 1, 1, 1, 2};       //how much longer the alien freezes
    }
    public static partial class BUTTON_PATHS
    {
        /// <summary>
        /// Three levels: a list of 21 layouts, each layout a list of five or six groups, and each
        /// group one or two Vector2 values. Several layouts are exact copies of others. readonly
        /// fixes only the field reference; the lists themselves can still be edited at runtime, and
        /// any edit is seen by every reader.
        /// </summary>
        public static readonly List<List<List<Vector2>>> THE_PATH = new List<List<List<Vector2>>>
        {
            new List<List<Vector2>>
            {
                // In every group shown, each vector's x equals the group's own index (0 to 5), and
                // y holds a whole number from 0 to 5. Two-entry groups, such as (2, 0) and (2, 3),
                // share x and differ only in y.
                new List<Vector2>{ new Vector2(0, 1) },
                new List<Vector2>{ new Vector2(1, 5) },
                new List<Vector2>{ new Vector2(2, 0), new Vector2(2, 3) },
                new List<Vector2>{ new Vector2(3, 0), new Vector2(3, 4) },
                new List<Vector2>{ new Vector2(4, 1), new Vector2(4, 2) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 2) },
                new List<Vector2>{ new Vector2(1, 4) },
                new List<Vector2>{ new Vector2(2, 5) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 0) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 5) },
                new List<Vector2>{ new Vector2(1, 3) },
                new List<Vector2>{ new Vector2(2, 4) },
                new List<Vector2>{ new Vector2(3, 2) },
                new List<Vector2>{ new Vector2(4, 0) },
                new List<Vector2>{ new Vector2(5, 1) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 2) },
                new List<Vector2>{ new Vector2(1, 5) },
                new List<Vector2>{ new Vector2(2, 0), new Vector2(2, 4) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 2) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 1) },
                new List<Vector2>{ new Vector2(1, 3), new Vector2(1, 5) },
                new List<Vector2>{ new Vector2(2, 0), new Vector2(2, 2) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 4) },
                new List<Vector2>{ new Vector2(4, 0) },
                new List<Vector2>{ new Vector2(5, 2) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 1) },
                new List<Vector2>{ new Vector2(1, 4) },
                new List<Vector2>{ new Vector2(2, 2) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 0), new Vector2(4, 5) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 0) },
                new List<Vector2>{ new Vector2(1, 2) },
                new List<Vector2>{ new Vector2(2, 5) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 2) },
                new List<Vector2>{ new Vector2(5, 1) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 2) },
                new List<Vector2>{ new Vector2(1, 5) },
                new List<Vector2>{ new Vector2(2, 0), new Vector2(2, 3) },
                new List<Vector2>{ new Vector2(3, 0), new Vector2(3, 4) },
                new List<Vector2>{ new Vector2(4, 1), new Vector2(4, 2) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 1) },
                new List<Vector2>{ new Vector2(1, 3), new Vector2(1, 5) },
                new List<Vector2>{ new Vector2(2, 0), new Vector2(2, 2) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 4) },
                new List<Vector2>{ new Vector2(4, 0) },
                new List<Vector2>{ new Vector2(5, 2) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 5) },
                new List<Vector2>{ new Vector2(1, 3) },
                new List<Vector2>{ new Vector2(2, 4) },
                new List<Vector2>{ new Vector2(3, 2) },
                new List<Vector2>{ new Vector2(4, 0) },
                new List<Vector2>{ new Vector2(5, 1) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 0) },
                new List<Vector2>{ new Vector2(1, 2) },
                new List<Vector2>{ new Vector2(2, 5) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 2) },
                new List<Vector2>{ new Vector2(5, 1) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 5) },
                new List<Vector2>{ new Vector2(1, 3) },
                new List<Vector2>{ new Vector2(2, 4) },
                new List<Vector2>{ new Vector2(3, 2) },
                new List<Vector2>{ new Vector2(4, 0) },
                new List<Vector2>{ new Vector2(5, 1) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 0) },
                new List<Vector2>{ new Vector2(1, 4) },
                new List<Vector2>{ new Vector2(2, 2) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 0), new Vector2(4, 5) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 1) },
                new List<Vector2>{ new Vector2(1, 4) },
                new List<Vector2>{ new Vector2(2, 2) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 0), new Vector2(4, 5) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 0) },
                new List<Vector2>{ new Vector2(1, 2) },
                new List<Vector2>{ new Vector2(2, 5) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 2) },
                new List<Vector2>{ new Vector2(5, 1) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 2) },
                new List<Vector2>{ new Vector2(1, 5) },
                new List<Vector2>{ new Vector2(2, 0), new Vector2(2, 3) },
                new List<Vector2>{ new Vector2(3, 0), new Vector2(3, 4) },
                new List<Vector2>{ new Vector2(4, 1), new Vector2(4, 2) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 5) },
                new List<Vector2>{ new Vector2(1, 3) },
                new List<Vector2>{ new Vector2(2, 4) },
                new List<Vector2>{ new Vector2(3, 2) },
                new List<Vector2>{ new Vector2(4, 0) },
                new List<Vector2>{ new Vector2(5, 1) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 2) },
                new List<Vector2>{ new Vector2(1, 5) },
                new List<Vector2>{ new Vector2(2, 0), new Vector2(2, 3) },
                new List<Vector2>{ new Vector2(3, 0), new Vector2(3, 4) },
                new List<Vector2>{ new Vector2(4, 1), new Vector2(4, 2) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 5) },
                new List<Vector2>{ new Vector2(1, 3) },
                new List<Vector2>{ new Vector2(2, 4) },
                new List<Vector2>{ new Vector2(3, 2) },
                new List<Vector2>{ new Vector2(4, 0) },
                new List<Vector2>{ new Vector2(5, 1) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 2) },
                new List<Vector2>{ new Vector2(1, 5) },
                new List<Vector2>{ new Vector2(2, 0), new Vector2(2, 3) },
                new List<Vector2>{ new Vector2(3, 0), new Vector2(3, 4) },
                new List<Vector2>{ new Vector2(4, 1), new Vector2(4, 2) }
            },
            new List<List<Vector2>>
            {
                new List<Vector2>{ new Vector2(0, 0) },
                new List<Vector2>{ new Vector2(1, 2) },
                new List<Vector2>{ new Vector2(2, 5) },
                new List<Vector2>{ new Vector2(3, 1), new Vector2(3, 3) },
                new List<Vector2>{ new Vector2(4, 2) },
                new List<Vector2>{ new Vector2(5, 1) }
            }
        };
    }
}
