/*
 * Holds the game's shared lookup values as compile-time constants and static readonly tables
 * grouped in nested static classes, with no methods and no state changes of its own. The integer
 * ids for items, fossil parts, item types, rarities, Terrator states and message kinds are
 * compared against, or used as indexes into, the parallel tables. Many tables hold one entry per
 * world in the order Aura, Tartarus, Metis, Lelantos. That order matches the relic ids and the
 * ITEM_DIST bits, so an entry added or moved in one table has to be matched in the others. A
 * static readonly array fixes only the field's reference, and its elements can still be written at
 * runtime.
 */
using UnityEngine;


public static partial class Consts  
{
	#region INVENT
	public static partial class INVENT
	{
		public static partial class ITEM_NAMES
		{
			#region CUSTOMIZE_ITEMS
			public static partial class CUSTOMIZE_ITEMS
			{
				/// <summary>
				/// These are plain counts rather than ids: SUIT_LOCK_JAW equals the number of
				/// LOCK_JAW ids in SUIT (3), and MINING_POWER equals the number of POWER_UPGRADE
				/// ids in MINING_LASER (3).
				/// </summary>
				public static class SET_NUMBERS
				{
						public const int BACKPACK_WEIGHT	= 4;
						public const int EQP_JETPACK_FUEL	= 3;
						public const int MINING_POWER		= 3;
						public const int BIO_HEALTH			= 4;
						public const int BIO_OXYGEN			= 4;
						public const int SUIT_LOCK_JAW		= 3;
				}


				/// <summary>
				/// Weapon ids start at 1, unlike the other id groups here, which start at 0, so a
				/// weapon value of 0 matches no weapon.
				/// </summary>
				public static class WEAPONS
				{
					public const int MAGNACER			    = 1;
					public const int NETGUN    		     	= 2;
					public const int PYROBLASTER     		= 3;
					public const int BOOM_BOX       		= 4;
					public const int GLOB_SPITTER       	= 5;
					public const int SNIPER_TIGER      		= 6;
				}

				/// <summary>
				/// Suit ids run 0–5 with the three protection ids first and the three lock-jaw
				/// tiers after them, so LOCK_JAW_n equals n + 2 (LOCK_JAW_1 is 3).
				/// </summary>
				public static class SUIT
				{
					public const int SUIT_LIQUID_PROTECTION	= 0;
					public const int SUIT_LAVA_PROTECTION	= 1;
					public const int SUIT_COLD_PROTECTION	= 2;
					public const int LOCK_JAW_1				= 3;
					public const int LOCK_JAW_2				= 4;
					public const int LOCK_JAW_3				= 5;
				}

				/// <summary>
				/// Tier ids are zero-based: POWER_UPGRADE_1 is 0, so tier n maps to id n - 1.
				/// </summary>
				public static class MINING_LASER
				{
					public const int POWER_UPGRADE_1		= 0;
					public const int POWER_UPGRADE_2		= 1;
					public const int POWER_UPGRADE_3		= 2;
				}
			}
			#endregion
	
			#region FOSSILS
			/// <summary>
			/// Part ids are unique across every animal, not per animal. The twelve nested classes
			/// take consecutive blocks that cover 0–63 with no gaps, so SKULL is 0 for
			/// WITHERING_RAT but 8 for CRUMBLE_CRAB, and a single id identifies both the animal and
			/// the part.
			/// </summary>
			public static class FOSSILS
			{
				#region WITHERING_RAT
				/// <summary>
				/// This is the first block, 0–7, and the next animal starts at 8, so adding a part
				/// here would collide with every later block unless all of them shift.
				/// </summary>
				public static class WITHERING_RAT
				{
					public const int SKULL 		= 0;
					public const int TAIL 		= 1;
					public const int RIB_CAGE	= 2;
					public const int SCAPULA 		= 3;
					public const int HIPS 		= 4;
					public const int FORELEGS 	= 5;
					public const int HINDLEGS 	= 6;
					public const int SPINE 		= 7;
				}
				#endregion

				#region CRUMBLE_CRAB
				public static class CRUMBLE_CRAB
				{
					public const int SKULL 		= 8;
					public const int TAIL 		= 9;
					public const int LEGS 		= 10;
					public const int ABDOMEN	= 11;
					public const int THORAX		= 12;
				}
				#endregion

				#region GIANT_WORM
				public static class GIANT_WORM
				{
					public const int SKULL 		= 13;
					public const int NECK 		= 14;
					public const int SPINE 		= 15;
					public const int TAIL 		= 16;
				}
				#endregion

				#region SKY_TRAIN
				public static class SKY_TRAIN
				{
					public const int SKULL 		= 17;
					public const int RIB_CAGE	= 18;
					public const int WINGS 		= 19;
					public const int FORELEGS 	= 20;
					public const int HINDLEGS 	= 21;
					public const int TAIL 		= 22;
				}
				#endregion

				#region HINGLE_BINGLE
				public static class HINGLE_BINGLE
				{
					public const int SKULL 		= 23;
					public const int SPINE 		= 24;
					public const int FOREARMS	= 25;
					public const int HIPS 		= 26;
					public const int HINDLEGS	= 27;
					public const int TAIL 		= 28;
				}
				#endregion

				#region WOOD_HERRING
				public static class WOOD_HERRING
				{
					public const int SKULL 		= 29;
					public const int RIB_CAGE	= 30;
					public const int FINS 		= 31;
				}
				#endregion

				#region BLUE_TERMITE
				/// <summary>
				/// The order inside a block follows no shared part order: FORELEGS (32) comes
				/// before SKULL (33) here, so a part can't be found as a fixed offset from the
				/// block start.
				/// </summary>
				public static class BLUE_TERMITE
				{
					public const int FORELEGS	= 32;
					public const int SKULL 		= 33;
					public const int HINDLEGS	= 34;
					public const int ABDOMEN	= 35;
					public const int SHELL 		= 36;
					public const int TAIL 		= 37;
				}
				#endregion

				#region RETINA_LION
				public static class RETINA_LION
				{
					public const int SPINE 		= 38;
					public const int SKULL 		= 39;
					public const int FORELEGS	= 40;
					public const int HINDLEGS	= 41;
				}
				#endregion

				#region TON_TON
				/// <summary>
				/// The arm ids run opposite to their numbering: ARM5 is 43 and ARM1 is 47, so ARMn
				/// equals 48 - n.
				/// </summary>
				public static class TON_TON
				{
					public const int SKULL 		= 42;
					public const int ARM5		= 43;
					public const int ARM3		= 44;
					public const int ARM4		= 45;
					public const int ARM2		= 46;
					public const int ARM1		= 47;
				}
				#endregion

				#region CRYSTAL_BUG
				public static class CRYSTAL_BUG
				{
					public const int FLIPPERS	= 48;
					public const int SKULL 		= 49;
					public const int RIB_CAGE	= 50;
					public const int TAIL 		= 51;
				}
				#endregion

				#region TUNNEL_HORSE
				public static class TUNNEL_HORSE
				{
					public const int NECK 		= 52;
					public const int SKULL 		= 53;
					public const int SPINE 		= 54;
					public const int FORELEGS 	= 55;
					public const int LUMBAR 	= 56;
					public const int TAIL 		= 57;
				}
				#endregion

				#region TRACK_RAY
				/// <summary>
				/// This is the last block and it ends at 63, which makes 64 fossil part ids in all.
				/// </summary>
				public static class TRACK_RAY
				{
					public const int SKULL 		= 58;
					public const int RIB_CAGE	= 59;
					public const int NECK 		= 60;
					public const int LEGS 		= 61;
					public const int TAIL 		= 62;
					public const int HIPS 		= 63;
				}
				#endregion
			}
			#endregion

			#region FOSSIL_ANIMALS
			/// <summary>
			/// The animal ids 0–11 follow the order of the FOSSILS classes above, so each id is
			/// that class's position there; GIANT_WORM is the third class and has id 2.
			/// </summary>
			public static class FOSSIL_ANIMALS
			{
				public const int WITHERING_RAT	= 0;
				public const int CRUMBLE_CRAB	= 1;
				public const int GIANT_WORM		= 2;
				public const int SKY_TRAIN		= 3;
				public const int HINGLE_BINGLE	= 4;
				public const int WOOD_HERRING	= 5;
				public const int BLUE_TERMITE	= 6;
				public const int RETINA_LION	= 7;
				public const int TON_TON		= 8;
				public const int CRYSTAL_BUG	= 9;
				public const int TUNNEL_HORSE	= 10;
				public const int TRACK_RAY		= 11;
			}
			#endregion
	
			#region MINERALS
			/// <summary>
			/// There are 26 mineral ids, running 0–25 with no gaps.
			/// </summary>
			public static class MINERALS
			{
				public const int DERANIUM	= 0;
				public const int GRITTIUM	= 1;
				public const int MOMIUM		= 2;
				public const int ASPIUM		= 3;
				public const int ANIOM		= 4;
				public const int GUMOM		= 5;
				public const int VINTUM		= 6;
				public const int SWELLOM	= 7;
				public const int NIGHTOM	= 8;
				public const int QUOTUM		= 9;
				public const int KATIOM		= 10;
				public const int INKIUM		= 11;
				public const int ZIPIUM		= 12;
				public const int HELLIUM	= 13;
				public const int PINTUM		= 14;
				public const int SKYLIUM	= 15;
				public const int ENDOM		= 16;
				public const int XOM		= 17;
				public const int NETIUM		= 18;
				public const int LENTUM		= 19;
				public const int BATTIUM	= 20;
				public const int WHYIUM		= 21;
				public const int FIRMIUM	= 22;
				public const int RESTIUM	= 23;
				public const int ZOOMIUM	= 24;
				public const int ROKABIUM	= 25;
			}
			#endregion

		
			#region PHYS_OBJECTS
			public static class PHYS_OBJECTS
			{
				public const int ROBINIUM		= 0;
				public const int MINI_HEALTH	= 1;
				public const int MINI_OXYGEN	= 2;
				public const int WOWIUM			= 4;
			}
			#endregion
	


			#region GASES
			public static class GASES
			{
				public const int GASIUM		= 0;
				public const int SMOKIUM	= 1;
				public const int EGGIUM		= 2;
				public const int CHOKIUM	= 3;
				public const int ROSIUM		= 4;
				public const int LIGHTIUM	= 5;
			}
			#endregion
	
			#region GEMS
			public static class GEMS
			{
				public const int KITIKA		= 0;
				public const int QUARKY		= 1;
				public const int CRISTILLA	= 2;
				public const int MISTY		= 3;
				public const int WUNDBAT	= 4;
				public const int SPARKLES	= 5;
				public const int PALE		= 6;
				public const int LEMONI		= 7;
				public const int STARDUST	= 8;
			}
			#endregion

			#region RELICS
			/// <summary>
			/// These ids 0–3 also index Consts.RELICS.RELIC_NAME and RELIC_TEXT, and each id n has
			/// the ITEM_DIST bit 1 &lt;&lt; n.
			/// </summary>
			public static class RELICS
			{
				public const int RELIC_AURA		= 0;	// Amtashet
				public const int RELIC_TARTARUS	= 1;	// Otto
				public const int RELIC_METIS	= 2;	// Rihm
				public const int RELIC_LELANTOS	= 3;	// Hjubitia
			}
			#endregion

		}
	
		/// <summary>
		/// The type codes are not consecutive. TOTAL_TYPES is one more than the highest code
		/// (RELICS = 30), so an array of TOTAL_TYPES entries has a slot for every code, along with
		/// slots such as 0, 1 or 5 that no constant here names.
		/// </summary>
		public static class ITEM_TYPES
		{	
			public const int MINERAL		= 2;
			public const int FOSSIL			= 3;
			public const int ARTEFACT		= 4;
			public const int GEM			= 8;
			public const int GAS			= 9;
			public const int CONSUMABLE		= 14;
			public const int PHYS_OBJECT	= 17;
			public const int FOSSIL_ANIMALS	= 20;
			public const int ENEMY			= 21;
			public const int PACKAGE		= 22;
			public const int CUSTOMIZE_GUN	= 24;
			public const int CUSTOMIZE_MINING	= 25;
			public const int CUSTOMIZE_EQUIPMENT=26;
			public const int CUSTOMIZE_BIOMETRICS=27;
			public const int CUSTOMIZE_SUIT=28;
			public const int TELEPORTER_TOKEN=29;
			public const int RELICS=30;
			public const int TOTAL_TYPES	= 31;	// 31 entries....don't change
		}

		public static class ITEM_RARITY_TYPES
		{	// MAX ITEM RARITY: 4
			/// <summary>
			/// A higher value is a rarer level, so rarities can be compared with &lt; and &gt;.
			/// </summary>
			public const int VERY_COMMON	= 0;
			public const int COMMON			= 1;
			public const int RARE			= 2;
			public const int VERY_RARE		= 3;
			public const int EXTREMELY_RARE	= 4;
		}
	
		/// <summary>
		/// These are bit flags, one per world, that combine in a single byte: AURA | METIS gives 1
		/// + 4 = 5, and (mask &amp; METIS) != 0 tests for one world. Bit n matches relic id n, and
		/// a byte holds at most eight such flags.
		/// </summary>
		public static class ITEM_DIST
		{
			public const byte AURA		= 1 << 0;
			public const byte TARTARUS	= 1 << 1;
			public const byte METIS		= 1 << 2;
			public const byte LELANTOS	= 1 << 3;
		}
	}
	#endregion

	#region RELICS
	public static class RELICS
	{
		/// <summary>
		/// This is a composite format string for string.Format: the argument replaces {0} and is
		/// followed by two &lt;br&gt; tags.
		/// </summary>
		public const string RELIC_HEADING = "{0}<br><br>";
		/// <summary>
		/// The array is indexed by the INVENT.ITEM_NAMES.RELICS ids. It has to keep the same length
		/// and order as RELIC_TEXT so that one index reads a matching name and text.
		/// </summary>
		public static readonly string[] RELIC_NAME =
			new string[]{	"Amtashet's Relic",						 	// RELIC_AURA
							"Otto's Relic",					 		 	// RELIC_TARTARUS
							"Rihm's Relic",					 	 		// RELIC_METIS
							"Hjubitia's Relic"							// RELIC_LELANTOS
		};

		public static readonly string[] RELIC_TEXT =
			new string[]{	"I'm trapped in this cave with yet another snow blizzard surrounding me. I lost the teleporter scanner during a battle with a herd of Uffs and I am hopelessly lost. I fear that this will be my last night. If I don't find my way out by tomorrow, I will perish here...", // RELIC_AURA
							"Mining the Nightom is my life and the Units earned will one day pay for my very own Star Cruiser. But alas, if you find this message, then this forsaken planet finally claimed me, and instead of cruising the stars I'm still here...", // RELIC_TARTARUS
							"Mayday...mayday... I've been hit by an unknown attacker and I have crashed on a planet in the Bitiax system. Days searching for any life form intelligent enough to help me has failed. Does anybody hear me? Mayday...", // RELIC_METIS
							"I leave this log for whoever finds it. I am Hjubitia, I am not well. The toxic gases on this planet have clogged my gills. I will soon expire and transfer my inner body to a different plane were my beloved is waiting for me. I am at peace..."// RELIC_LELANTOS
		};
	}
	#endregion

	#region TERRATOR
	public static class TERRATOR
	{
		public const int ALIVE_TIME_BEFORE_KILL = 3;
		public const int FIRST_SEEN_TIME_BETWEEN_MSG = 5;
		public const int TIME_FROM_TELEPORT_TO_EAT = 20;
		public static readonly int[] NUMBER_TO_SPAWN = new int[] { 2, 1, 1, 1 };

		// Types of Terrator
		#region TYPE
		public static class TYPE
		{
			/// <summary>
			/// There are four kinds, 0–3, and several tables below also have four entries.
			/// </summary>
			public const int BACKGROUND		= 0;
			public const int FOREGROUND		= 1;
			public const int MINI_BOSS		= 2;
			public const int ALIEN2			= 3;
		}
		#endregion

		public const int MINI_BOSS_TOKENS				= 10;
		public const int PICKUP_DROP_INTERVAL			= 1;
		public const int PICKUP_DROP_CHANCE				= 2;
		public const float MIN_TIME_BETWEEN_ROARS		= 1;
		/// <summary>
		/// These bound one range, 100 to 300, so MIN has to stay at or below MAX.
		/// </summary>
		public const float BACKGROUND_ROAR_MIN			= 100;
		public const float BACKGROUND_ROAR_MAX			= 300;
		public const int EXPLODING_ROCKS_POOL			= 10;
		public const int FLAME_ATTACK_RANDOM_RANGE		= 2;
		public const int LELANTOS_ENEMY_SPAWN_CHANCE	= 65;
		public const float LELANTOS_TRAIL_POISON_CHK	= 0.25f;
		public const float LELANTOS_TRAIL_POISON_ALPHA	= 17f;
		public const int LELANTOS_TRAIL_POISON_AMT		= 5;
		public const int LELANTOS_TRAIL_POISON_DUR		= 3;
		/// <summary>
		/// Each _MIN/_MAX pair here bounds one range (120–180, then 6–20), so no minimum may exceed
		/// its maximum.
		/// </summary>
		public const int BACKGROUND_SPAWN_START_MIN_0	= 120;
		public const int BACKGROUND_SPAWN_START_MAX_0	= 180;
		public const int BACKGROUND_SPAWN_MIN			= 6;
		public const int BACKGROUND_SPAWN_MAX			= 20;
		/// <summary>
		/// These are four fully opaque colours. Color32 stores each channel as a byte 0–255, and
		/// converting to Color divides by 255.
		/// </summary>
		public static readonly Color32[] EXPLODING_ROCKS_MAT_ROCK_COL =
			new Color32[]{	new Color32(141, 181, 255, 255),		// Deranium
							new Color32(  8,   6,  58, 255),		// Gittium
							new Color32( 48,  48,  48, 255),		// Momium
							new Color32( 80,  69,  41, 255),		// Aspium
						};

		/// <summary>
		/// This array has four entries, like ENH_LIGHT_INTENSITY and HEAD_SPEED_UP. Only the last
		/// entry differs here, at 4.5 against 2.5.
		/// </summary>
		public static readonly float[] ROAR_TIME = new float[]{	2.5f, 
																2.5f, 
																2.5f,
																4.5f};

		public static readonly float[] ENH_LIGHT_INTENSITY = new float[]{	2.7f, 
																			3.0f, 
																			3.0f,
																			3.0f};

		public static readonly float[] HEAD_SPEED_UP = new float[]{	1.5f, 
																	1.3f, 
																	1.2f,
																	1.4f};

		/// <summary>
		/// This is a 4 × 5 table whose rows never fall from left to right, for example 0.85, 0.85,
		/// 0.9, 0.95, 1. The first and last rows are equal.
		/// </summary>
		public static readonly float[][] BODY_SPEED_MOD = new float[][]{new float[]{ 0.85f, 0.85f, 0.9f, 0.95f, 1f },
																		new float[]{ 0.8f, 0.85f, 0.85f, 0.9f, 0.95f },
																		new float[]{ 0.8f, 0.8f, 0.85f, 0.85f, 0.9f },
																		new float[]{ 0.85f, 0.85f, 0.9f, 0.95f, 1f },};

		/// <summary>
		/// Only the last index departs from 1, with a factor of 1.15; the other three leave a value
		/// unchanged.
		/// </summary>
		public static readonly float[] BOSS_BODY_SPPED_MUL= new float[]{1,1,1,1.15f};
	
		public static readonly int[] PICKUP_SPAWN_AMT = new int[]{3, 2, 1, 3};

		public static readonly float[] EAT_BLOCK_SOUND_MUL = new float[]{3, 2, 2, 2};

		/// <summary>
		/// Each count equals the length of the matching row in SEG_SPACING and SEG_COLLIDER (9, 12,
		/// 10, 12), so changing a count means resizing both rows to match.
		/// </summary>
		public static readonly int[] SEG_SIZE = new int[]{ 9, 12, 10, 12 };
		/// <summary>
		/// Row i holds SEG_SIZE[i] values. The first value in each row, 0.71 or 0.91, is the
		/// largest, and the rest mostly shrink towards the end.
		/// </summary>
		public static readonly float[][] SEG_SPACING = new float[][]{ new float[]{0.71f, 0.59375f, 0.6328125f, 0.6015625f, 0.5390625f, 0.5f, 0.421875f, 0.359375f, 0.3359375f},	// Amtashet (Aura)
																	  new float[]{0.71f, 0.59375f, 0.609375f, 0.625f, 0.65625f, 0.640625f, 0.609375f, 0.515625f, 0.53125f, 0.4296875f, 0.328125f, 0.4375f},// Otto (Tartarus)
																	  new float[]{0.71f, 0.6484375f, 0.6484375f, 0.6484375f, 0.6484375f, 0.578125f, 0.515625f, 0.4765625f, 0.421875f, 0.4296875f},// Rihm (Metis)
																	  new float[]{0.91f, 0.671875f, 0.7265625f, 0.7109375f, 0.6953125f, 0.6484375f, 0.6484375f, 0.5546875f, 0.5f, 0.40625f, 0.375f, 0.3359375f}};// Hjubitia (Lelantos)

		/// <summary>
		/// This table has the same shape as SEG_SPACING, with one value per segment, and the values
		/// mostly taper towards the end of each row.
		/// </summary>
		public static readonly float[][] SEG_COLLIDER = new float[][]{ new float[]{0.35f, 0.38f, 0.38f, 0.35f, 0.34f, 0.28f, 0.23f, 0.19f, 0.18f },			// Amtashet (Aura)
																	  new float[]{0.35f, 0.38f, 0.41f, 0.43f, 0.43f, 0.41f, 0.38f, 0.36f, 0.28f, 0.23f, 0.17f, 0.31f},//Otto (Tartarus)
																	  new float[]{0.35f, 0.35f, 0.35f, 0.35f, 0.33f, 0.33f, 0.31f, 0.28f, 0.25f, 0.2f },	//Rihm (Metis)
																	  new float[]{0.37f, 0.4f, 0.42f, 0.4f, 0.38f, 0.37f, 0.34f, 0.31f, 0.28f, 0.24f, 0.2f, 0.17f }};// Hjubitia (Lelantos)

		/// <summary>
		/// The rows hold 11, 13, 11 and 13 entries. In each row the first value is the largest and
		/// the last two are the smallest; Aura, for example, goes 30, then 15s, then 12, 12.
		/// </summary>
		public static readonly int[][] SEG_DAMAGE = new int[][]{ new int[]{30, 15, 15, 15, 15, 15, 15, 15, 15, 12, 12},		// Amtashet (Aura)
																 new int[]{25, 12, 12, 12, 12, 12, 12, 12, 12, 12, 12, 9, 9},// Otto (Tartarus)
																 new int[]{20, 10, 10, 10, 10, 10, 10, 10, 10, 7, 7},// Rihm (Metis)
																 new int[]{30, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 12, 12 }};// Hjubitia (Lelantos)
	

		/// <summary>
		/// Index 2 is -1 here and 0 in PROJECTILE_DAMAGE, PROJECTILE_POISON, PROJECTILE_POISON_DUR
		/// and PROJECTILE_DAMAGE_RAYCAST_RADIUS. Every other index is non-negative here and
		/// positive in those arrays, so the five arrays line up by index.
		/// </summary>
		public static readonly int[] PROJECTILE_DAMAGE_TYPE = new int[]{ 3, 	// Amtashet (Aura)
																   1,  	// Otto (Tartarus)
																   -1,							// Rihm (Metis)
																   0, };	// Hjubitia (Lelantos)

		public static readonly int[] PROJECTILE_DAMAGE = new int[]{ 5, 																	 // Amtashet (Aura)
																	5, 																	 // Otto (Tartarus)
																	0,																	 // Rihm (Metis)
																	5, };																// Hjubitia (Lelantos)

		public static readonly int[] PROJECTILE_POISON = new int[]{ 2, 																	 // Amtashet (Aura)
																	2, 																	 // Otto (Tartarus)
																	0,																	 // Rihm (Metis)
																	2, };																// Hjubitia (Lelantos)

		public static readonly int[] PROJECTILE_POISON_DUR = new int[]{ 3, 																	 // Amtashet (Aura)
																		3, 																	 // Otto (Tartarus)
																		0,																	 // Rihm (Metis)
																		3, };																// Hjubitia (Lelantos)

		public static readonly float[] PROJECTILE_DAMAGE_RAYCAST_RADIUS = new float[]{	0.5f, 		// Amtashet (Aura)
																						0.8f, 		// Otto (Tartarus)
																						0,			// Rihm (Metis)
																						0.8f, };	// Hjubitia (Lelantos)

		/// <summary>
		/// There is one multiplier per world, and all of them lie between 0.8 and 0.9.
		/// </summary>
		public static readonly float[] SEG_MUL = new float[]{ 0.8f, 																	// Amtashet (Aura)
											 0.9f, 																	// Otto (Tartarus)
											 0.9f,																	// Rihm (Metis)
											 0.85f, };																// Hjubitia (Lelantos)

		/// <summary>
		/// Aura's ten values are exactly 1.4 times Tartarus's first ten (750 × 1.4 = 1050, 287.5 ×
		/// 1.4 = 402.5). Lelantos's first twelve values are 1.2 times Tartarus's (312.5 × 1.2 =
		/// 375). Every row starts with twice its second value (1050 = 2 × 525, 600 = 2 × 300).
		/// </summary>
		public static readonly float[][] SEG_HEALTH = new float[][]{ new float[]{1050f, 525f, 525f, 437.5f, 437.5f, 437.5f, 402.5f, 402.5f, 350f, 350f},		// Amtashet (Aura)
																	 new float[]{750f, 375f, 375f, 312.5f, 312.5f, 312.5f, 287.5f, 287.5f, 250f, 250f, 125f, 125f, 250f},// Otto (Tartarus)
																	 new float[]{600, 300, 300, 250, 250, 230, 230, 200, 200, 100, 100},// Rihm (Metis)
																	 new float[]{900f, 450f, 450f, 375f, 375f, 375f, 345f, 345f, 300f, 300f, 150f, 150f, 100f  }};// Hjubitia (Lelantos)

		/// <summary>
		/// There are seven colours. Index 0 has alpha 0 and is fully transparent, while the other
		/// six are opaque.
		/// </summary>
		public static readonly Color32[] SHIELD_COLOR = new Color32[]{	new Color32(   0,   0,   0,    0),	// INVIS
																		new Color32( 255, 192,  55, 255),	// D_YELLOW_3
																		new Color32( 0,   150,  255,255),	// BLUE
																		new Color32( 255, 119,  55, 255),	// D_ORANGE_3
																		new Color32( 175,  40, 155, 255),	// PURPLE
																		new Color32(   0, 176,   0, 255),	// GREEN
																		new Color32( 181,   8,  69, 255)	// RED
		};
	
		/// <summary>
		/// These per-world flame values follow the same world order. Only POISON_TYPE and
		/// POISON_DUR vary by world, and each FREQ_MIN entry (10) stays below its FREQ_MAX entry
		/// (20), so each pair forms a valid range.
		/// </summary>
		public static class FLAME_DAMAGE
		{
			public static readonly int[] POISON_TYPE  = new int[]{ 2, 		// Aura
																   1,  	// Tartarus
																   1, 	// Metis
																   0, };// Lelantos
	
			public static readonly int[] POISON_AMT   = new int[]{ 2, 2, 2, 2};
			public static readonly int[] POISON_DUR   = new int[]{ 5, 5, 4, 5};
			public static readonly int[] REDAMAGE_TIME= new int[]{ 1, 1, 1, 1};
			public static readonly float[] FREQ_MIN    = new float[]{ 10.0f, 10.0f, 10.0f, 10.0f};
			public static readonly float[] FREQ_MAX    = new float[]{ 20.0f, 20.0f, 20.0f, 20.0f};
		}




		public static class SPAWN_RATES
		{


			/// <summary>
			/// All four rows are identical, and each row rises strictly: 300, 2000, 4000, 6000.
			/// </summary>
			public static readonly int[][] LEVEL_MAX =	new int[][]{	new int[]{  300, 2000, 4000, 6000},
																		new int[]{  300, 2000, 4000, 6000},
																		new int[]{  300, 2000, 4000, 6000},
																		new int[]{  300, 2000, 4000, 6000}};

			/// <summary>
			/// Each row has five entries, one more than a LEVEL_MAX row, and starts with 0. From
			/// index 1 on, the values fall (300, 240, 180, 120).
			/// </summary>
			public static readonly int[][] LEVEL_VAL_MIN = new int[][]{	new int[]{ 0, 300, 240, 180, 120 },
																		new int[]{ 0, 300, 240, 180, 120 },
																		new int[]{ 0, 300, 240, 180, 120 },
																		new int[]{ 0, 300, 240, 180, 120 }};

			/// <summary>
			/// At every index from 1 to 4, this value is above the LEVEL_VAL_MIN value at the same
			/// position (480 &gt; 300, 360 &gt; 240, 240 &gt; 180, 180 &gt; 120), so each position
			/// pairs into a range.
			/// </summary>
			public static readonly int[][] LEVEL_VAL_MAX = new int[][]{	new int[]{ 0, 480, 360, 240, 180 },
																		new int[]{ 0, 480, 360, 240, 180 },
																		new int[]{ 0, 480, 360, 240, 180 },
																		new int[]{ 0, 480, 360, 240, 180 }};
		}

		// Terrator segment types
		#region DAMAGE_TYPE
		public static class DAMAGE_TYPE
		{
			/// <summary>
			/// NONE is 0, so an int field that is never assigned reads as NONE.
			/// </summary>
			public const int NONE							= 0;
			public const int HIT							= 1;
			public const int SHIELD							= 2;
			public const int DEAD							= 3;
		};
		#endregion

		#region MOUTH_OPEN_REASON
		public static class MOUTH_OPEN_REASON
		{
			/// <summary>
			/// TO_EAT is 0, so an unset int reason reads as TO_EAT.
			/// </summary>
			public const int TO_EAT						= 0;
			public const int TO_ROAR					= 1;
		}
		#endregion

		// To allow teh Terrator to spawn from different locations
		#region SPAWN
		public static class SPAWN
		{
			/// <summary>
			/// FROM_LEFT is 0, which is also an int's default value.
			/// </summary>
			public const int FROM_LEFT				= 0;
			public const int FROM_BOTTOM			= 1;
		}
		#endregion

		#region SUB_TYPE
		public static class SUB_TYPE
		{
			/// <summary>
			/// NONE is -1 rather than 0, so a zero-initialised int field reads as PASS_BY, not
			/// NONE.
			/// </summary>
			public const int NONE					= -1;
			public const int PASS_BY				= 0;
			public const int TOKEN_TAKE				= 1;
		}
		#endregion
	}
	#endregion

	#region WORLD_COLORS
	public static class WORLD_COLORS
	{
		/// <summary>
		/// Each array here has one entry per world, but all four entries in it are equal, so the
		/// world index makes no difference to the colour with these values.
		/// </summary>
		public static readonly Color32[] INTERACTABLE_ACTIVE = new Color32[]{ new Color32(210, 210, 210, 255), // Aura
																			  new Color32(210, 210, 210, 255), // Tartarus
																			  new Color32(210, 210, 210, 255), // Metis
																			  new Color32(210, 210, 210, 255), // Lelantos
		};

		public static readonly Color32[] MINING_ACTIVE = new Color32[]{ new Color32(147, 142, 142, 255), // Aura
																		new Color32(147, 142, 142, 255), // Tartarus
																		new Color32(147, 142, 142, 255), // Metis
																		new Color32(147, 142, 142, 255), // Lelantos
		};

		public static readonly Color32[] MINING_ACTIVE_NOMINE = new Color32[]{ new Color32(136, 0, 21, 255), // Aura
																			   new Color32(136, 0, 21, 255), // Tartarus
																			   new Color32(136, 0, 21, 255), // Metis
																			   new Color32(136, 0, 21, 255), // Lelantos
		};

		/// <summary>
		/// This uses the same RGB as MINING_ACTIVE with alpha 100 instead of 255, which is about
		/// 39% opacity once converted to Color (100 / 255 ≈ 0.39).
		/// </summary>
		public static readonly Color32[] MINING_ACTIVE_EXP = new Color32[]{ new Color32(147, 142, 142, 100), // Aura
																			new Color32(147, 142, 142, 100), // Tartarus
																			new Color32(147, 142, 142, 100), // Metis
																			new Color32(147, 142, 142, 100), // Lelantos
		};
	}
	#endregion

	#region FLOATING_TEXT
	public static class FLOATING_TEXT
	{
		#region TYPES
		/// <summary>
		/// Each type value is the index of its entry in INFO, so the twelve types 0–11 and the
		/// twelve INFO entries have to stay in the same order.
		/// </summary>
		public static class TYPES
		{
			public const int BACKPACK_FULL_MINE			= 0;
			public const int BACKPACK_FULL_PHYS_OBJ		= 1;
			public const int OXYGEN_STATION_EMPTY		= 2;
			public const int OXYGEN_STATION_TANK_FULL	= 3;
			public const int ITEM_COLLECT				= 4;
			public const int DAMAGE_PLAYER				= 5;
			public const int DAMAGE_ENEMY				= 6;
			public const int OXYGEN_COLLECT				= 7;
			public const int DAMAGE_PLAYER_POISON		= 8;
			public const int DAMAGE_PLAYER_POISON_HEAT	= 9;
			public const int DAMAGE_PLAYER_POISON_COLD	= 10;
			public const int TERRATOR_LOCK_JAW			= 11;
		}
		#endregion

		public const float START_SIZE					= 2.0f;
		public const float GENERATION_LIMIT_TIME		= 1.0f;

		/// <summary>
		/// FT_DATA is a class, so each INFO element is a shared reference, and writing one
		/// element's fields changes it for every reader. A field left out of an initialiser keeps
		/// its default, so LIMIT_GENERATION is false unless it is set.
		/// </summary>
		public class FT_DATA
		{
			public string TEXT;
			/// <summary>
			/// The field is declared as Color but is filled from Color32 values. Unity converts
			/// them implicitly by dividing each byte by 255, so 212 becomes about 0.83.
			/// </summary>
			public Color COLOR;
			public bool LIMIT_GENERATION;
		}

		/// <summary>
		/// Entries that omit LIMIT_GENERATION, such as DAMAGE_PLAYER and DAMAGE_ENEMY, get false;
		/// the others set it to true explicitly.
		/// </summary>
		public static readonly FT_DATA[] INFO	= new FT_DATA[]
															{	
																// BACKPACK_FULL_MINE
																new FT_DATA{TEXT = "Can't mine block.<br>Backpack too heavy!",
																			COLOR = new Color32(212, 0, 0, 255),
																			LIMIT_GENERATION = true},

																// BACKPACK_FULL_PHYS_OBJ
																new FT_DATA{TEXT = "Can't pick up object.<br>Backpack too heavy!",
																			COLOR = new Color32(212, 0, 0, 255),
																			LIMIT_GENERATION = true},
															
																// OXYGEN_STATION_EMPTY
																new FT_DATA{TEXT = "Oxygen Station is empty!",
																			COLOR = new Color32(212, 0, 0, 255),
																			LIMIT_GENERATION = true},

																// OXYGEN_STATION_TANK_FULL
																new FT_DATA{TEXT = "The Oxygen Tank is now full!",
																			COLOR = new Color32(0, 93, 255, 255),
																			LIMIT_GENERATION = true},
																// ITEM_COLLECT
																new FT_DATA{TEXT = "",
																			COLOR = new Color32(255, 255, 255, 255)},


																// DAMAGE_PLAYER
																new FT_DATA{TEXT = "",
																			COLOR = new Color32(212, 0, 0, 255)},
															
																// DAMAGE_ENEMY
																new FT_DATA{TEXT = "",
																			COLOR = new Color32(197, 94, 0, 255)},


																// OXYGEN_COLLECT
																new FT_DATA{TEXT = "",
																			COLOR = new Color32(0, 93, 255, 255),
																			LIMIT_GENERATION = true},
																
																// DAMAGE_PLAYER_POISON
																new FT_DATA{TEXT = "",
																			COLOR = new Color32(0, 255, 0, 255)},
															
																// DAMAGE_PLAYER_POISON_HEAT
																new FT_DATA{TEXT = "",
																			COLOR = new Color32(255, 0, 0, 255)},

																// DAMAGE_PLAYER_POISON_COLD
																new FT_DATA{TEXT = "",
																			COLOR = new Color32(0, 0, 255, 255)},

																// TERRATOR_LOCK_JAW
																new FT_DATA{TEXT = "Lockjaw Emitter success!",
																			COLOR = new Color32(255, 255, 255, 255)},
															};
	}
	#endregion

	#region MINI_MAP_COLORS
	public static class MINI_MAP_COLORS
	{
		/// <summary>
		/// UNSEEN is white with alpha 0, which makes it fully transparent, unlike the other single
		/// colours here, which are opaque.
		/// </summary>
		public static readonly 	Color32 UNSEEN			= new Color32(255, 255, 255,   0);
		public static readonly 	Color32 NO_BLOCK		= new Color32( 12,  12,  12, 255);
		public static readonly 	Color32 PUZZLE_AREA		= new Color32( 59,   0,  56, 255);
		/// <summary>
		/// GRAVE has to stay declared before FIXTURES, whose last entry reads it. Static readonly
		/// fields initialise in textual order, so if FIXTURES came first it would copy GRAVE's
		/// default (0, 0, 0, 0). FIXTURES is a 23 × 1 array, so it is read as FIXTURES[index, 0].
		/// </summary>
		public static readonly 	Color32 GRAVE			= new Color32(214, 104, 198, 255);
		public static readonly 	Color32 FIXTURE_OPENDOORS= new Color32(2, 207, 175,  255);
		public static readonly 	Color32 TELEPORTER_USED	= new Color32(253, 133, 37,  255);
		public static readonly 	Color32 OXYGEN_EMPTY	= new Color32(1, 99, 43,  255);
		public static readonly 	Color32[] LIQUID		= new Color32[]{new Color32( 43, 186, 255, 255), // BLUE
																		new Color32(187,  19,  50, 255), // RED
																		new Color32( 62, 151, 235, 255), // DARK BLUE
																		new Color32(106, 158,  28, 255)}; // GREEN

		// From world.TILE_CONTENT
		public static readonly 	Color32[,] FIXTURES = new Color32[,]{	{ new Color32( 26, 191,  55, 255) }, //0// D_GREEN
																		{ new Color32(123,  64,	 16, 255) }, //1// BROWN
																		{ new Color32(  0,   0,	  0,   0) }, //2// INVIS
																		{ new Color32(234,  37,  37, 255) }, //3// RED
																		{ new Color32(234,  37,  37, 255) }, //4// RED : ENERGY
																		{ new Color32(142, 115,  45, 255) }, //5// OCRE
																		{ new Color32(  0,   0,   0, 255) }, //6// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //7// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //8// BLACK
																		{ new Color32(142, 115,  45, 255) }, //9// OCRE
																		{ new Color32(  0,   0,   0, 255) }, //10// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //11// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //12// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //13// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //14// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //15// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //16// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //17// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //18// BLACK
																		{ new Color32(  0,   0,   0, 255) }, //19// BLACK
																		{ new Color32( 63, 147, 239, 255) }, //20// BLUE
																		{ new Color32(  0,   0,   0, 255) }, //21// BLACK
																		{ GRAVE                         }}; //22// CEMETERY 


		/// <summary>
		/// This is one colour per world. Every channel of the matching BLOCKS_UNMINABLE entry is
		/// lower, for example Aura 54, 83, 112 against 29, 44, 59.
		/// </summary>
		public static readonly Color32[] BLOCKS_MINABLE   = new Color32[]{ new Color32( 54,  83, 112, 255), // Aura
																		   new Color32( 41,  46,  86, 255), // Tartarus
																		   new Color32( 68,  67,  66, 255), // Metis
																		   new Color32( 69,  52,  29, 255), // Lelantos
		};

		public static readonly Color32[] BLOCKS_UNMINABLE = new Color32[]{ new Color32( 29,  44,  59, 255), // Aura
																		   new Color32( 21,  21,  48, 255), // Tartarus
																		   new Color32( 35,  35,  35, 255), // Metis
																		   new Color32( 33,  27,  13, 255), // Lelantos
		};

	}
	#endregion
}
