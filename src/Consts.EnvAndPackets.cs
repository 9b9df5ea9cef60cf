/*
 * Holds global switches and lookup tables as public static fields of the partial Consts class:
 * five boolean flags, a two-element string array, a four-row float table, and two three-level
 * nested List tables of PACKET_CONTENTS_DATA records, each record a Type, ID and Qty triple. None
 * of the fields is const or readonly, so any code can reassign a field or change the arrays and
 * lists, and every reader sees the same shared instance. The initializers run once, when the class
 * is first initialized. No accessor methods guard the data, so callers index the arrays and lists
 * directly and get the standard index-out-of-range exceptions on bad indexes.
 */
using System;
using System.Collections.Generic;

public static partial class Consts
{
  /// <summary>
  /// The switches are static fields rather than const, so callers read their values at run time
  /// instead of having them fixed at compile time. An assignment anywhere is seen by every later
  /// read.
  /// </summary>
  public static bool ENV_ALPHA = false;
  public static bool ATARI_VCS = false;
  /// <summary>
  /// Starts false, as do ENV_ALPHA, ATARI_VCS and ENV_DEBUG_DISABLE_STEAM.
  /// </summary>
  public static bool ENV_DEMO = false;
  /// <summary>
  /// This is the only one of the five switches that starts as true.
  /// </summary>
  public static bool ENV_ACHIEVEMENTS_ENABLED = true;
  public static bool ENV_DEBUG_DISABLE_STEAM = false;
  /// <summary>
  /// The array length is fixed at two, so only indexes 0 and 1 are valid and index 2 throws
  /// IndexOutOfRangeException. The elements themselves can still be replaced at run time.
  /// </summary>
  public static string[] DEMO_LINKS = new string[2]
  {
    "https://store.steampowered.com/app/APP_ID/",
    "https://discord.gg/INVITE_CODE"
  };
  /// <summary>
  /// A jagged table of four rows with five values each, so valid indexes run [0..3][0..4]. Every
  /// value lies between 0.8 and 1, and within each row the values never decrease from left to
  /// right. For example, row 1 runs 0.8, 0.85, 0.85, 0.9, 0.95, so [1][4] gives 0.95 and [2][0]
  /// gives 0.8. Rows 0 and 3 hold equal values but are separate arrays, so writing to one leaves
  /// the other unchanged.
  /// </summary>
  public static float[][] BODY_SPEED_MOD = new float[4][]
  {
    new float[5]{ 0.85f, 0.85f, 0.9f, 0.95f, 1f },
    new float[5]{ 0.8f, 0.85f, 0.85f, 0.9f, 0.95f },
    new float[5]{ 0.8f, 0.8f, 0.85f, 0.85f, 0.9f },
    new float[5]{ 0.85f, 0.85f, 0.9f, 0.95f, 1f }
  };
  /// <summary>
  /// The table is indexed as [group][chest][entry]. There are four groups of ten chests each, and
  /// each chest is a list of items given out together. The chest lists have between four and seven
  /// entries, so readers have to use Count rather than a fixed length. The lists are not
  /// read-only. Adding, removing or reordering entries at runtime affects every later lookup.
  /// </summary>
  public static List<List<List<Consts.PACKET_CONTENTS_DATA>>> PUZZLE_CHEST_CONTENTS = new List<List<List<Consts.PACKET_CONTENTS_DATA>>>()
  {
    new List<List<Consts.PACKET_CONTENTS_DATA>>()
    {
      // In every chest of this table, the first entry is Type 29 with Qty 1. Wherever a Type 17
      // entry appears, it has ID 5 and is the last entry of its chest, and 29 of the 40 chests
      // have one. The entry Types used across the table are 2, 4, 8, 9, 17 and 29.
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        // This record is PUZZLE_CHEST_CONTENTS[0][0][0]. The first index picks the group, the
        // second picks the chest, and the third picks the entry within the chest.
        new Consts.PACKET_CONTENTS_DATA()
        {
          // The Type 29 ID equals 11 × group + chest index. Here that is 11
          // × 0 + 0 = 0, and group 0 runs from 0 to 9. Groups start at 0, 11, 22 and 33 but hold
          // only ten chests each, so the sequence skips one number between groups.
          Type = 29,
          ID = 0,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 10,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 15,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 25,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 5,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 12
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [0][1] has Count 5, so its Type 17 entry, with Qty 30, is at index Count - 1 =
          // 4.
          Type = 29,
          ID = 1,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 22,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 6,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 7,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 30
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [0][2] is one of the two chests in group 0 without a Type 17 entry, and it ends
          // with a Type 8 record instead. Code that reads the last entry as the Type 17 amount
          // must check its Type first.
          Type = 29,
          ID = 2,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 0,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 2,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 6,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 7,
          Qty = 1
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [0][3]: 11 × 0 + 3 = 3. Its five entries end with Type 17, Qty 20.
          Type = 29,
          ID = 3,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 0,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 24,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 2,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 20
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [0][4] is one of the seven-entry chests, the largest size in the table. It holds
          // three Type 2 records and ends with a Type 17 Qty of 10.
          Type = 29,
          ID = 4,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 0,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 10,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 15,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 5,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 4,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 10
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [0][5] also has seven entries, with two Type 4 records (IDs 1 and 5) before the
          // closing Type 17 Qty of 20.
          Type = 29,
          ID = 5,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 2,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 22,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 24,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 1,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 5,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 20
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // To go from a Type 29 ID back to a position, divide by 11. ID 6 gives group 6 / 11 = 0
          // and chest 6 % 11 = 6, which is this chest.
          Type = 29,
          ID = 6,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 0,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 2,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 2,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 35
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [0][7] has the smallest Type 17 amount in group 0, Qty 5, but the largest Type 2
          // quantity in the group, 8 of ID 0.
          Type = 29,
          ID = 7,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 0,
          Qty = 8
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 1,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 3,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 5
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [0][8] has the largest Type 17 amount in group 0, Qty 45, at index 5 of its six
          // entries.
          Type = 29,
          ID = 8,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 15,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 23,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 24,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 6,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 45
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [0][9] closes group 0 without a Type 17 entry. The Type 17 Qty values of the
          // eight group 0 chests that have one sum to 12 + 30 + 20 + 10 + 20 + 35 + 5 + 45 = 177.
          Type = 29,
          ID = 9,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 0,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 23,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 24,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 2,
          Qty = 2
        }
      }
    },
    new List<List<Consts.PACKET_CONTENTS_DATA>>()
    {
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        // Group 1 starts here with ID 11 = 11 × 1 + 0. Reversing a Type 29 ID whose remainder
        // modulo 11 is 10, such as 21, would give chest index 10, which is past the last valid
        // index 9 of a ten-chest group.
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][0] holds two Type 8 records separated by a Type 4 record. Entries of one
          // Type are not kept together, so readers cannot assume the entries are grouped by Type.
          Type = 29,
          ID = 11,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 8,
          Qty = 8
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 4,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 10,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 1,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 20
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][1] has four entries and no Type 17 record, and its last two entries are Type
          // 9.
          Type = 29,
          ID = 12,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 20,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 1,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 4,
          Qty = 6
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][2] has the largest Type 17 amount in group 1, Qty 44, after four Type 2
          // records.
          Type = 29,
          ID = 13,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 3,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 4,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 8,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 17,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 44
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][3]: 11 × 1 + 3 = 14. It has six entries, with Type 17 Qty 12 at index 5.
          Type = 29,
          ID = 14,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 4,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 8,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 20,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 8,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 12
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][4] is a four-entry chest, the smallest size in the table, and it still ends
          // with a Type 17 record, Qty 14.
          Type = 29,
          ID = 15,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 8,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 22,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 14
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][5] has three Type 4 records in a row, with IDs 7, 11 and 12, before its Type
          // 17 Qty of 25.
          Type = 29,
          ID = 16,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 19,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 7,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 11,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 12,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 25
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][6]: ID 17 maps back to group 17 / 11 = 1 and chest 17 % 11 = 6. Its five
          // entries end with Type 17 Qty 15.
          Type = 29,
          ID = 17,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 3,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 8,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 9,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 15
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][7] ends with a Type 8 record, not Type 17. It is one of four group 1 chests
          // with no Type 17 entry.
          Type = 29,
          ID = 18,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 13,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 1,
          Qty = 10
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 4,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 1,
          Qty = 1
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][8] has four entries and no Type 17 record.
          Type = 29,
          ID = 19,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 13,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 19,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 8,
          Qty = 1
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [1][9] ends group 1 without a Type 17 entry, so the last three chests of group 1
          // all lack one. The six group 1 chests that have one sum to 20 + 44 + 12 + 14 + 25 + 15
          // = 130.
          Type = 29,
          ID = 20,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 3,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 8,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 22,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 1,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 8,
          Qty = 1
        }
      }
    },
    new List<List<Consts.PACKET_CONTENTS_DATA>>()
    {
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        // Group 2 starts here, with ID 22 = 11 × 2 + 0.
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [2][0] has seven entries. Between its Type 29 and Type 17 entries it holds one
          // Type 2, one Type 8 and one Type 9 record, plus two Type 4 records.
          Type = 29,
          ID = 22,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 1,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 3,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 3,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 17,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 18,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 12
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [2][1] has five entries: three of them are Type 2, followed by Type 17 Qty 10.
          Type = 29,
          ID = 23,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 5,
          Qty = 6
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 11,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 18,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 10
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [2][2] has seven entries, and its Type 17 record, Qty 22, is at index Count - 1
          // = 6.
          Type = 29,
          ID = 24,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 1,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 18,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 3,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 15,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 16,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 22
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // This chest has no Type 17 entry.
          Type = 29,
          ID = 25,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 5,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 9,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 11,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 14,
          Qty = 2
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // By the rule, chest index 4 in group 2 gives 11 × 2 + 4 = 26.
          Type = 29,
          ID = 26,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 1,
          Qty = 6
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 25,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 0,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 3,
          Qty = 1
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [2][5] is a four-entry chest. Type 29 ID 27 maps back to group 27 / 11 = 2 and
          // chest 27 % 11 = 5.
          Type = 29,
          ID = 27,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 4,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 9,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 15
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [2][6] has the largest Type 17 amount in group 2, Qty 35, at index 6.
          Type = 29,
          ID = 28,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 1,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 11,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 3,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 3,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 15,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 35
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [2][7]: 11 × 2 + 7 = 29. It has four entries, ending with Type 17 Qty 10. Across
          // the seven group 2 chests with a Type 17 entry, the amounts sum to 12 + 10 + 22 + 15 +
          // 35 + 10 + 25 = 129.
          Type = 29,
          ID = 29,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 11,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 0,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 10
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // This chest has no Type 17 entry.
          Type = 29,
          ID = 30,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 1,
          Qty = 10
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 3,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 16,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 18,
          Qty = 1
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // This is the last chest of group 2. 11 × 2 + 9 = 31 matches its ID.
          Type = 29,
          ID = 31,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 3,
          Qty = 5
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 17,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 19,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 25
        }
      }
    },
    new List<List<Consts.PACKET_CONTENTS_DATA>>()
    {
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        // Group 3 starts at ID 33 = 11 × 3 + 0. Reading the outer list with index 4 or higher
        // throws ArgumentOutOfRangeException, since the table has only four groups.
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [3][0] has seven entries, including two Type 8 records with IDs 0 and 8, and
          // ends with Type 17 Qty 10.
          Type = 29,
          ID = 33,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 7,
          Qty = 6
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 20,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 0,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 8,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 26,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 10
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [3][1] has seven entries, with two Type 9 and two Type 4 records, and Type 17
          // Qty 22 last.
          Type = 29,
          ID = 34,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 6,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 0,
          Qty = 6
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 2,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 23,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 24,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 22
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [3][2] has six entries, none of them Type 17. Four are Type 2, and the last is
          // Type 9.
          Type = 29,
          ID = 35,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 12,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 14,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 20,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 21,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 0,
          Qty = 2
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [3][3] has the largest Type 17 amount in group 3, Qty 40, after two Type 4
          // records.
          Type = 29,
          ID = 36,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 11,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 22,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 26,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 40
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // ID 37 maps back to group 37 / 11 = 3 and chest 37 % 11 = 4, which is this chest.
          Type = 29,
          ID = 37,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 7,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 20,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 25,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 15
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [3][5] holds three Type 9 records, with IDs 0, 1 and 5. That is the most Type 9
          // records of any chest in the table.
          Type = 29,
          ID = 38,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 12,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 2,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 0,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 1,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 5,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 10
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [3][6] has six entries, with Type 17 Qty 30 at index 5.
          Type = 29,
          ID = 39,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 7,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 14,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 20,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 0,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 30
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [3][7] ends with a Type 4 record and has no Type 17 entry.
          Type = 29,
          ID = 40,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 6,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 0,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 8,
          ID = 2,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 27,
          Qty = 2
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // Chest [3][8]: 11 × 3 + 8 = 41. It has six entries, ending with Type 17 Qty 25.
          // Counting the 10 in the next chest, the eight group 3 chests with a Type 17 entry sum
          // to 10 + 22 + 40 + 15 + 10 + 30 + 25 + 10 = 162.
          Type = 29,
          ID = 41,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 7,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 14,
          Qty = 2
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 16,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 21,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 25
        }
      },
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        new Consts.PACKET_CONTENTS_DATA()
        {
          // This is the last chest of the table. 11 × 3 + 9 = 42 matches its ID.
          Type = 29,
          ID = 42,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 2,
          ID = 16,
          Qty = 3
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 9,
          ID = 2,
          Qty = 4
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 21,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 4,
          ID = 26,
          Qty = 1
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = 17,
          ID = 5,
          Qty = 10
        }
      }
    }
  };
  /// <summary>
  /// This table has the same [group][packet][entry] shape as the chest table. Each of its four
  /// groups holds exactly one packet, so a lookup is always [g][0]. Every packet has two entries: a
  /// Type 17, ID 5 amount first, then one item whose Type is INVENT.ITEM_TYPES.RELICS. Like
  /// the chest lists, these lists are shared and mutable, so runtime edits affect every later
  /// lookup.
  /// </summary>
  public static List<List<List<Consts.PACKET_CONTENTS_DATA>>> UNKNOWN_GRAVE_CONTENTS = new List<List<List<Consts.PACKET_CONTENTS_DATA>>>()
  {
    new List<List<Consts.PACKET_CONTENTS_DATA>>()
    {
      // Grave group 0 has one packet, so its contents are UNKNOWN_GRAVE_CONTENTS[0][0]. Asking for
      // [0][1] throws ArgumentOutOfRangeException.
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        // The relic ID in each grave equals the grave's group index, so group 0 gives ID 0 and
        // group 3 gives ID 3.
        new Consts.PACKET_CONTENTS_DATA()
        {
          // The Type 17 amounts across the four graves are 40, 25, 50 and 30.
          Type = 17,
          ID = 5,
          Qty = 40
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = INVENT.ITEM_TYPES.RELICS,
          ID = 0,
          Qty = 1
        }
      }
    },
    new List<List<Consts.PACKET_CONTENTS_DATA>>()
    {
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        // In group 1 the packet is [1][0] with Count 2, so the relic record is at [1][0][1].
        new Consts.PACKET_CONTENTS_DATA()
        {
          // At 25, this is the smallest Type 17 amount among the graves.
          Type = 17,
          ID = 5,
          Qty = 25
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = INVENT.ITEM_TYPES.RELICS,
          ID = 1,
          Qty = 1
        }
      }
    },
    new List<List<Consts.PACKET_CONTENTS_DATA>>()
    {
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        // Group 2 keeps the same two-entry layout. In every grave, index 0 is the Type 17 amount
        // and index 1 is the relic.
        new Consts.PACKET_CONTENTS_DATA()
        {
          // At 50, this is the largest Type 17 amount among the graves.
          Type = 17,
          ID = 5,
          Qty = 50
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = INVENT.ITEM_TYPES.RELICS,
          ID = 2,
          Qty = 1
        }
      }
    },
    new List<List<Consts.PACKET_CONTENTS_DATA>>()
    {
      new List<Consts.PACKET_CONTENTS_DATA>()
      {
        // Group 3 is the last group, so any group index of 4 or more throws
        // ArgumentOutOfRangeException.
        new Consts.PACKET_CONTENTS_DATA()
        {
          // The Type 17 amounts of all four graves sum to 40 + 25 + 50 + 30 = 145.
          Type = 17,
          ID = 5,
          Qty = 30
        },
        new Consts.PACKET_CONTENTS_DATA()
        {
          Type = INVENT.ITEM_TYPES.RELICS,
          ID = 3,
          Qty = 1
        }
      }
    }
  };
}
