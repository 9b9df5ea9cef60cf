/*
 * Runs a developer console. Each frame, Update reads keys and lets Up and Down walk a history of
 * accepted lines, capped at 20. On Enter it lowercases the field, splits it into parts on
 * semicolons and each part into words on single spaces, then matches the words against fixed
 * patterns. Globals.DataStoreGeneral.CurrWorldID chooses the pattern set: -1 uses the menu set,
 * any other value uses the planet set, and a shared set is checked after either one. A matched
 * command changes game state through Globals or Unity settings, or adds lines to a reply that
 * DevConsoleAddHistory writes into the scrolling text. OpenWindow sets Time.timeScale to 0 and
 * CloseWindow sets it back to 1, so the delay before a button acts uses a realtime wait that still
 * runs out while paused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using TMPro;

// The console reads the keys and the controller before everything else
[DefaultExecutionOrder(-2)]
public class DevConsole : MonoBehaviour
{
    // BUTTONS
    public static class BUTTONS
    {
        /// <summary>
        /// Values stored in selectedButton and used as indices into DevConsoleButtons;
        /// ButtonActionInternal closes the window for either one.
        /// </summary>
        public const int CANCEL = 0;
        public const int CLOSE = 1;
    }

    /// <summary>
    /// Indexed by selectedButton; OpenWindow calls UnSelectButton on the entry at that index unless
    /// the index is CLOSE or -1.
    /// </summary>
    public DevConsoleButton[] DevConsoleButtons;
    /// <summary>
    /// Overlay shown by DisablePanel while a button action waits, and hidden again by EnablePanel.
    /// </summary>
    public GameObject PanelDisable;

    /// <summary>
    /// On Enter, Update parses this field's text. The field is cleared when the first part is
    /// known, and its text turns red when a single command is unknown.
    /// </summary>
    public TMP_InputField Command;

    /// <summary>
    /// DevConsoleAddHistory only ever appends to this text, so it keeps growing while the object
    /// lives.
    /// </summary>
    public TextMeshProUGUI CommandHistory;

    /// <summary>
    /// AddHistoryScroll moves this view's content one frame after each append, so the newest line
    /// comes into view.
    /// </summary>
    public ScrollRect theScrollRect;

    /// <summary>
    /// Built once in Awake and reused by every ButtonActionInternal call; it is realtime, so it
    /// still runs out while OpenWindow holds Time.timeScale at 0.
    /// </summary>
    private WaitForSecondsRealtime WFSR;

    /*******************************************************************************************************/

    public int selectedButton = -1;

    /// <summary>
    /// Accepted input lines, oldest first; Update drops the oldest once more than 20 are stored.
    /// </summary>
    private List<string> cmdHist = new List<string>();
    /// <summary>
    /// Cursor into cmdHist for Up/Down browsing. A value of cmdHist.Count means past the newest
    /// entry, so the first Up shows the newest line.
    /// </summary>
    private int cmdHistCurrIdx = -1;

    /*******************************************************************************************************/


    private void Awake()
    {
        // The wait length is the value GetLength(9) returns, read once here; it sets the delay
        // between a button click and its action in ButtonActionInternal.
        WFSR = new WaitForSecondsRealtime(Globals.SoundController.GetLength(9));
    }

    /*******************************************************************************************************/


    void OnEnable()
    {
        // Runs when the object is activated, for example by OpenWindow, and clears any overlay
        // left by DisablePanel so that Update runs again.
        EnablePanel();
    }

    /// <summary>
    /// Runs each frame only while the component is enabled, so DisablePanel silences it during a
    /// button delay. Closing with Escape does not return early, so the rest of this frame's key
    /// handling still runs after the object is deactivated.
    /// </summary>
    void Update()
    {
        // Escape and the controller cancel input are read through GUIController rather than
        // through Input directly.
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape) || Globals.GUIController.InputNavUI_GetControllerCancelUpDown())
        {
            CloseWindow();
        }

        // Cycle through command history
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // Index 0 is the floor. After three accepted lines the cursor is 3; Up goes to 2
            // (newest), then 1, then 0, and any further Up does nothing.
            if (cmdHistCurrIdx > 0)
            {
                cmdHistCurrIdx--;
                Command.text = cmdHist[cmdHistCurrIdx];
                // Puts the caret after the recalled text so typing continues at its end; the two
                // false arguments mean no selection is extended.
                Command.MoveToEndOfLine(false, false);
            }
        }
        else if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            // Down stops at the newest entry and never moves on to an empty line, so recalled text
            // stays until it is edited.
            if (cmdHistCurrIdx < (cmdHist.Count - 1))
            {
                cmdHistCurrIdx++;
                Command.text = cmdHist[cmdHistCurrIdx];
                Command.MoveToEndOfLine(false, false);
            }
        }
        else if (Input.anyKeyDown)
        {
            // Any other key resets the cursor past the newest entry, Enter included, because
            // arrows are tested first. After typing, the next Up starts again from the newest
            // line.
            cmdHistCurrIdx = cmdHist.Count;
        }

        // Enter on either keyboard handles the whole line within this same frame.
        if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
        {
            // Lowercasing makes matching ignore case: "Kill Enemies; Player Fill Both" becomes the
            // parts "kill enemies" and "player fill both" after trimming. Splitting on single
            // spaces turns a doubled space into an empty word, which changes cmd.Length, so such
            // input matches nothing.
            var cmds = Command.text.ToLower().Trim().Split(';');
            // y is the position of the part in the line; only the part at y == 0 can write history
            // and clear the field.
            for (int y = 0; y < cmds.Length; y++)
            {
                var cmd = cmds[y].Trim().Split(' ');
                // Set by whichever branch matches. It stays false if nothing matches, or if a
                // matched branch's own condition turns the input down.
                bool commandKnown = false;

                // It's showing off its help
                if (cmd.Length == 1 && cmd[0] == "help")
                {
                    // Help prints the list and then returns from Update. Any parts after it on the
                    // same line are not run, and the line is neither stored in cmdHist nor echoed.
                    DevConsoleAddHistory("Help -");
                    DevConsoleAddHistory("AI:");
                    DevConsoleAddHistory("  unlock planets");
                    DevConsoleAddHistory("  add energy <amt>");
                    DevConsoleAddHistory("  build all customize items");                    
                    DevConsoleAddHistory("  get all tokens");
                    DevConsoleAddHistory("  get 99% tokens");
                    DevConsoleAddHistory("  complete pirate list");
                    DevConsoleAddHistory("  50% pirate list");
                    DevConsoleAddHistory("  75% pirate list");
                    DevConsoleAddHistory("  99% pirate list");
                    DevConsoleAddHistory("  reset all achievements");
                    DevConsoleAddHistory("  build item <t>,<i>");
                    DevConsoleAddHistory("  enemy spawn areas {on|off}");
                    DevConsoleAddHistory("  enemy spawn jails {on|off}");
                    DevConsoleAddHistory("  unlock teleporters");
                    DevConsoleAddHistory("  create exception");
                    DevConsoleAddHistory("  divide by zero");
                    DevConsoleAddHistory("  show id");
                    DevConsoleAddHistory("  set difficulty {0|1|2|3}");
                    DevConsoleAddHistory("Planets:");
                    DevConsoleAddHistory("  set zoom <n>");
                    DevConsoleAddHistory("  show msg <n>");
                    DevConsoleAddHistory("  player fill health");
                    DevConsoleAddHistory("  player fill oxygen");
                    DevConsoleAddHistory("  player fill both");
                    DevConsoleAddHistory("  player oxygen <n>");
                    DevConsoleAddHistory("  player health <n>");                    
                    DevConsoleAddHistory("  player damage {on|off}");
                    DevConsoleAddHistory("  player position <x>,<y>");
                    DevConsoleAddHistory("  player knockback {on|off}");
                    DevConsoleAddHistory("  blocks seen all");
                    DevConsoleAddHistory("  backpack fill");
                    DevConsoleAddHistory("  backpack get wowium");
                    DevConsoleAddHistory("  backpack fill singles");
                    DevConsoleAddHistory("  backpack add <t>,<i> <n>");
                    DevConsoleAddHistory("  something {on|off}");
                    DevConsoleAddHistory("  something eat {on|off}");
                    DevConsoleAddHistory("  something flames constant");
                    DevConsoleAddHistory("  something freeze {on|off}");
                    DevConsoleAddHistory("  something speed <n>");                    
                    DevConsoleAddHistory("  kill something {one}");
                    DevConsoleAddHistory("  kill something segs {one}");
                    DevConsoleAddHistory("  kill something segs-1 {one}");
                    DevConsoleAddHistory("  kill enemies");
                    DevConsoleAddHistory("  kill player");
                    DevConsoleAddHistory("  spawn something fore");
                    DevConsoleAddHistory("  spawn something back");
                    DevConsoleAddHistory("  spawn boss");
                    DevConsoleAddHistory("  jump to final");
                    DevConsoleAddHistory("  oxygen loss {on|off}");
                    DevConsoleAddHistory("  enemies {on|off}");
                    DevConsoleAddHistory("  enemies freeze {on|off}");
                    DevConsoleAddHistory("  enemies numbers {on|off}");
                    DevConsoleAddHistory("  enemy fire <slot> <pause delay>");
                    DevConsoleAddHistory("  spawn puzzle chest");
                    DevConsoleAddHistory("  spawn enemy <e> <slot> <x>,<y>");
                    DevConsoleAddHistory("  camera follow {on|off}");
                    DevConsoleAddHistory("  start planet effect");
                    DevConsoleAddHistory("  spawn physobject {oxygen|health|eff|energy} <x>,<y>");
                    DevConsoleAddHistory("  backpack get all tokens");
                    DevConsoleAddHistory("  backpack get 10 tokens");
                    DevConsoleAddHistory("  show unity time");
                    DevConsoleAddHistory("  physblock locks {on|off}");
                    DevConsoleAddHistory("  something path {on|off}");
                    DevConsoleAddHistory("  something move {on|off}");
                    DevConsoleAddHistory("  aura freezer");
                    DevConsoleAddHistory("  reset dead something");
                    DevConsoleAddHistory("  start boost {mining|explosive|invincibility}");
                    DevConsoleAddHistory("  camera shake <secs> <amt>");
                    DevConsoleAddHistory("  target framerate <frames>");
                    DevConsoleAddHistory("  enable all teleporters");
                    DevConsoleAddHistory("  start glitch"); 
                    DevConsoleAddHistory("  count phys objects {active}");
                    DevConsoleAddHistory("  danger scanner info");
                    DevConsoleAddHistory("  ( Multiple commands, separate with a ; )");
                    DevConsoleAddHistory("----------------");

                    // Prefix 0 marks a help entry in the log; the menu branch uses 1 and the
                    // planet branch 2.
                    Globals.DataStoreGeneral.DEV_CONSOLE_LOG += "0:" + Command.text + "::";

                    Command.text = "";
                    Command.ActivateInputField();

                    // The return is reached only from this branch, so the field is cleared here
                    // because the normal history step further down is skipped.
                    return;
                }
                // It's in main menu
                else if (Globals.DataStoreGeneral.CurrWorldID == -1)
                {
                    // Each menu part logs the full field text with prefix 1 and a "::" ending, for
                    // example "1:add energy 50::". Planet-only commands typed here match nothing
                    // and fall through to the shared set below.
                    Globals.DataStoreGeneral.DEV_CONSOLE_LOG += "1:" + Command.text + "::";
                    
                    // enemy spawn areas {on|off}
                    if (cmd.Length == 4 && cmd[0] == "enemy" && cmd[1] == "spawn" && cmd[2] == "areas")
                    {
                        // Any fourth word other than "on" turns the flag off.
                        if (cmd[3] == "on")
                            Globals.DataStoreDB.DEVCONSOLE_DEBUG_ENEMY_AREAS = true;
                        else
                            Globals.DataStoreDB.DEVCONSOLE_DEBUG_ENEMY_AREAS = false;

                        commandKnown = true;
                    }
                    // enemy spawn jails {on|off}
                    if (cmd.Length == 4 && cmd[0] == "enemy" && cmd[1] == "spawn" && cmd[2] == "jails")
                    {
                        // Any fourth word other than "on" turns the flag off.
                        if (cmd[3] == "on")
                            Globals.DataStoreDB.DEVCONSOLE_DEBUG_ENEMY_JAILS = true;
                        else
                            Globals.DataStoreDB.DEVCONSOLE_DEBUG_ENEMY_JAILS = false;

                        commandKnown = true;
                    }


                    // enemy spawn areas {on|off}
                    if (cmd.Length == 4 && cmd[0] == "enemy" && cmd[1] == "spawn" && cmd[2] == "areas")
                    {
                        if (cmd[3] == "on")
                            Globals.DataStoreDB.DEVCONSOLE_DEBUG_ENEMY_AREAS = true;
                        else
                            Globals.DataStoreDB.DEVCONSOLE_DEBUG_ENEMY_AREAS = false;

                        commandKnown = true;
                    }
                    // enemy spawn jails {on|off}
                    if (cmd.Length == 4 && cmd[0] == "enemy" && cmd[1] == "spawn" && cmd[2] == "jails")
                    {
                        if (cmd[3] == "on")
                            Globals.DataStoreDB.DEVCONSOLE_DEBUG_ENEMY_JAILS = true;
                        else
                            Globals.DataStoreDB.DEVCONSOLE_DEBUG_ENEMY_JAILS = false;

                        commandKnown = true;
                    }
                    // "unlock planets"
                    else if (cmd.Length == 2 && cmd[0] == "unlock" && cmd[1] == "planets")
                    {
                        // Sets the unlock flag and then calls SetPlanetLocks, the same pair of
                        // steps the teleporter command uses.
                        Globals.ShipTeleporter.DEVCONSOLE_UnlockAllPlanets = true;
                        Globals.ShipTeleporter.SetPlanetLocks();
                        commandKnown = true;
                    }
                    // "unlock teleporters"
                    else if (cmd.Length == 2 && cmd[0] == "unlock" && cmd[1] == "teleporters")
                    {
                        Globals.ShipTeleporter.DEVCONSOLE_UnlockTeleporters = true;
                        Globals.ShipTeleporter.SetPlanetLocks();
                        commandKnown = true;
                    }
                    // "add energy <amt>"
                    else if (cmd.Length == 3 && cmd[0] == "add" && cmd[1] == "energy")
                    {
                        // int.Parse accepts a leading minus, so a negative amount lowers
                        // CurrEnergy. A non-number, or a number outside the int range, throws and
                        // ends this Update before history is written, which leaves the text in the
                        // field.
                        int amt = int.Parse(cmd[2]);
                        Globals.DataStoreGeneral.CurrEnergy += amt;
                        commandKnown = true;
                    }
                    // build all customize items
                    else if (cmd.Length == 4 && cmd[0] == "build" && cmd[1] == "all" && cmd[2] == "customize" && cmd[3] == "items")
                    {
                        Globals.ShipCustomize.DEVCONSOLE_BuildAll();
                        commandKnown = true;
                    }
                    // build item <type>,<item>
                    else if (cmd.Length == 3 && cmd[0] == "build" && cmd[1] == "item")
                    {
                        // The two numbers must be joined by a comma with no spaces, as in "build
                        // item 3,7"; without a comma the array has one element and item[1] throws.
                        var item = cmd[2].Split(',');
                        Globals.ShipCustomize.DEVCONSOLE_BuildItem(Globals.DataStoreDB.ConvertInt(item[0]), Globals.DataStoreDB.ConvertInt(item[1]));
                        commandKnown = true;
                    }
                    // get all tokens
                    else if (cmd.Length == 3 && cmd[0] == "get" && cmd[1] == "all" && cmd[2] == "tokens")
                    {
                        // For every token index the inventory reports, except the skipped one, the
                        // count is set to exactly 1 rather than added to, and the token is marked
                        // seen.
                        for (int x = 0; x < Globals.DataStoreInventory.GetItemsCount(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN); x++)
                        {
                            if (x != 10) // Make sure we don't get the Vex THe Unforgiver returning token (this one can be missed)
                            {
                                Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN, x).ItemInvCount = 1;
                                Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN, x).PlayerSeen = true;
                            }
                        }
                        commandKnown = true;
                    }
                    // get 99% tokens
                    else if (cmd.Length == 3 && cmd[0] == "get" && cmd[1] == "99%" && cmd[2] == "tokens")
                    {
                        // Same as get all tokens, except that two indices are skipped.
                        for (int x = 0; x < Globals.DataStoreInventory.GetItemsCount(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN); x++)
                        {
                            if ((x != 10) && (x != 9)) // Make sure we don't get the Vex THe Unforgiver or Rynar The Axe returning token (these can be missed)
                            {
                                Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN, x).ItemInvCount = 1;
                                Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN, x).PlayerSeen = true;
                            }
                        }
                        commandKnown = true;
                    }
                    // complete pirate list
                    else if (cmd.Length == 3 && cmd[0] == "complete" && cmd[1] == "pirate" && cmd[2] == "list")
                    {
                        // Fills each ransom group: GivenQty becomes NeededQty, and the inventory
                        // item named by the group's first ItemID gets ItemInvRansom set to that
                        // same amount.
                        for (int x = 0; x < Globals.DataStorePirateList.GetGroupsCount(); x++)
                        {
                            Globals.DataStorePirateList.GetGroup(x).GivenQty = Globals.DataStorePirateList.GetGroup(x).NeededQty;
                            Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvRansom = Globals.DataStorePirateList.GetGroup(x).NeededQty;
                            // Clamps the item's carried count so it is at least zero; a positive
                            // count is left as it is.
                            Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvCount = Mathf.Max(0, Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvCount);
                        }
                        commandKnown = true;
                    }
                    // 50% pirate list
                    else if (cmd.Length == 3 && cmd[0] == "50%" && cmd[1] == "pirate" && cmd[2] == "list")
                    {
                        // cnt adds up GivenQty over the filled groups in list order.
                        int cnt = 0;
                        for (int x = 0; x < Globals.DataStorePirateList.GetGroupsCount(); x++)
                        {
                            Globals.DataStorePirateList.GetGroup(x).GivenQty = Globals.DataStorePirateList.GetGroup(x).NeededQty;
                            Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvRansom = Globals.DataStorePirateList.GetGroup(x).NeededQty;
                            Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvCount = Mathf.Max(0, Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvCount);

                            // The check runs after a group is filled, so the group that crosses
                            // the threshold stays filled. With a ransom total of 40 and groups
                            // needing 8 each, cnt goes 8, 16, 24 and the loop stops after the
                            // third group, at 24 of 40.
                            cnt += Globals.DataStorePirateList.GetGroup(x).GivenQty;
                            // The comparison is strict, so reaching exactly half does not stop the
                            // loop; the next group is filled as well.
                            if (cnt > (Globals.DataStorePirateList.GetRansomTotalItems() * 0.5f))
                                break;
                        }
                        commandKnown = true;
                    }
                    // 75% pirate list
                    else if (cmd.Length == 3 && cmd[0] == "75%" && cmd[1] == "pirate" && cmd[2] == "list")
                    {
                        // Same as the 50% case with a 0.75 threshold; with a total of 40, filling
                        // stops after the group that takes cnt past 30.
                        int cnt = 0;
                        for (int x = 0; x < Globals.DataStorePirateList.GetGroupsCount(); x++)
                        {
                            Globals.DataStorePirateList.GetGroup(x).GivenQty = Globals.DataStorePirateList.GetGroup(x).NeededQty;
                            Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvRansom = Globals.DataStorePirateList.GetGroup(x).NeededQty;
                            Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvCount = Mathf.Max(0, Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvCount);

                            cnt += Globals.DataStorePirateList.GetGroup(x).GivenQty;
                            if (cnt > (Globals.DataStorePirateList.GetRansomTotalItems() * 0.75f))
                                break;
                        }
                        commandKnown = true;
                    }
                    // 99% pirate list
                    else if (cmd.Length == 3 && cmd[0] == "99%" && cmd[1] == "pirate" && cmd[2] == "list")
                    {
                        for (int x = 0; x < Globals.DataStorePirateList.GetGroupsCount(); x++)
                        {
                            // Fills every group except one whose ItemType is 2 and whose first
                            // ItemID is 9; both conditions must hold for a group to be skipped.
                            if ((Globals.DataStorePirateList.GetGroup(x).ItemType != 2) || (Globals.DataStorePirateList.GetGroup(x).ItemIDs[0] != 9))
                            {
                                Globals.DataStorePirateList.GetGroup(x).GivenQty = Globals.DataStorePirateList.GetGroup(x).NeededQty;
                                Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvRansom = Globals.DataStorePirateList.GetGroup(x).NeededQty;
                                Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvCount = Mathf.Max(0, Globals.DataStoreInventory.GetItem(Globals.DataStorePirateList.GetGroup(x).ItemType, Globals.DataStorePirateList.GetGroup(x).ItemIDs[0]).ItemInvCount);
                            }
                        }
                        commandKnown = true;
                    }
                    // set difficulty {0|1|2|3}
                    else if (cmd.Length == 3 && cmd[0] == "set" && cmd[1] == "difficulty")
                    {
                        // The level is not range-checked here, so any integer is stored, and a
                        // non-number throws.
                        int level = int.Parse(cmd[2]);

                        Globals.DataStoreGeneral.DifficultyLevel = level;

                        // Persists the new level by passing a GameData object with DifficultyLevel
                        // set, along with the current game ID, to TableUpdateData.
                        Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, new DataStoreDB.DataFields.GameData { DifficultyLevel = Globals.DataStoreGeneral.DifficultyLevel }, Globals.DataStoreGeneral.CurrGameID, -1);

                        commandKnown = true;
                    }
                }
                // It's in a planet level
                else
                {
                    // Planet log entries add the player's block coordinates, for example "2:kill
                    // enemies:12,40:".
                    Globals.DataStoreGeneral.DEV_CONSOLE_LOG += "2:" + Command.text + ":" + Globals.PlayerController.PlayerInfo.CurrBlockX + "," + Globals.PlayerController.PlayerInfo.CurrBlockY + ":";

                    // set zoom <n>
                    if (cmd.Length == 3 && cmd[0] == "set" && cmd[1] == "zoom")
                    {
                        // No range check happens before the number is written into the HUD zoom
                        // control; ZoomLevelChange runs after the value is in place.
                        int level = int.Parse(cmd[2]);
                        Globals.GUI_Hud.TheZoomLevel.value = level;
                        Globals.LevelController.ZoomLevelChange();
                        commandKnown = true;
                    }
                    // something speed <n>
                    if (cmd.Length == 3 && cmd[0] == "something" && cmd[1] == "speed")
                    {
                        // This test starts a new if chain, so every command below it is an else-if
                        // branch of this test, not of set zoom.
                        int speed = int.Parse(cmd[2]);
                        Globals.LevelController.TerratorSpawner.DEVCONSOLE_TerratorSpeed = speed;
                        commandKnown = true;
                    }
                    // show msg <n>
                    else if (cmd.Length == 3 && cmd[0] == "show" && cmd[1] == "msg")
                    {
                        int msgID = int.Parse(cmd[2]);
                        // The parsed number is handed straight to DEBUG_Showmsg without any bounds
                        // check here.
                        Globals.DataStorePirateMessages.DEBUG_Showmsg(msgID);
                        commandKnown = true;
                    }
                    // player position <x>,<y>
                    else if (cmd.Length == 3 && cmd[0] == "player" && cmd[1] == "position")
                    {
                        // Both coordinates go through ConvertFloat, and the move adds half a unit
                        // on each axis: "10,20" places the player at (10.5, 20.5).
                        var pos = cmd[2].Split(',');
                        // The move happens only when IsVisible returns false for the truncated
                        // cell. Otherwise the command stays unknown, and a single command turns
                        // the field red.
                        if (!Globals.Blocks.IsVisible((int)Globals.DataStoreDB.ConvertFloat(pos[0]), (int)Globals.DataStoreDB.ConvertFloat(pos[1])))
                        {
                            Globals.PlayerController.SetPlayerPosition(new Vector2(Globals.DataStoreDB.ConvertFloat(pos[0]), Globals.DataStoreDB.ConvertFloat(pos[1])) + new Vector2(0.5f, 0.5f));
                            Globals.PlayerController.SetWaitOneFramePos();
                            commandKnown = true;
                        }
                    }
                    // player knockback {on|off}
                    else if (cmd.Length == 3 && cmd[0] == "player" && cmd[1] == "knockback")
                    {
                        // Only "on" and "off" change the flag, but any third word marks the
                        // command known.
                        if (cmd[2] == "off")
                            Globals.PlayerController.PlayerInfo.suppressKnockback = true;
                        if (cmd[2] == "on")
                            Globals.PlayerController.PlayerInfo.suppressKnockback = false;
                        commandKnown = true;
                    }
                    // something flames constant
                    else if (cmd.Length == 3 && cmd[0] == "something" && cmd[1] == "flames" && cmd[2] == "constant")
                    {
                        Globals.LevelController.TerratorSpawner.TestConstantFlames();
                        commandKnown = true;
                    }
                    // player oxygen <amt>
                    else if (cmd.Length == 3 && cmd[0] == "player" && cmd[1] == "oxygen")
                    {
                        int oxygen = int.Parse(cmd[2]);

                        // Written directly to the field with no clamp applied here.
                        Globals.PlayerController.PlayerInfo.Oxygen = oxygen;
                        commandKnown = true;
                    }
                    // player health <amt>
                    else if (cmd.Length == 3 && cmd[0] == "player" && cmd[1] == "health")
                    {
                        int health = int.Parse(cmd[2]);

                        // Health goes through SetHealth, while oxygen above is a direct field
                        // write.
                        Globals.PlayerController.PlayerInfo.SetHealth(health);

                        commandKnown = true;
                    }
                    // blocks seen all
                    else if (cmd.Length == 3 && cmd[0] == "blocks" && cmd[1] == "seen" && cmd[2] == "all")
                    {
                        // Every cell of the level is marked seen one by one, and the updates are
                        // applied together after the loop.
                        for (int x = 0; x < Globals.LevelController.CurrInfo.levelSizeWidth; x++)
                        {
                            for (int z = 0; z < Globals.LevelController.CurrInfo.levelSizeHeight; z++)
                                Globals.Blocks.UpdateSeen(x, z);
                        }
                        Globals.Blocks.UpdateSeenApply();
                        // Sets this world's seen-block stat to the full cell count; a 200 by 100
                        // level gives 20000.
                        Globals.DataStoreStats.NumBlocksSeen[Globals.DataStoreGeneral.CurrWorldID] = Globals.LevelController.CurrInfo.levelSizeWidth * Globals.LevelController.CurrInfo.levelSizeHeight;
                        commandKnown = true;
                    }
                    // backpack fill
                    else if (cmd.Length == 2 && cmd[0] == "backpack" && cmd[1] == "fill")
                    {
                        // Adds a fixed list of 15 type,id pairs. Random.Range with int arguments
                        // excludes the upper bound, so each quantity is 1 to 5.
                        Globals.GUI_Backpack.AddToBackpack(2, 1, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(3, 2, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(2, 24, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(4, 9, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(8, 0, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(9, 0, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(2, 16, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(9, 4, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(4, 7, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(3, 4, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(4, 10, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(8, 3, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(3, 1, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(2, 13, Random.Range(1, 6), false, 0, false, 0);
                        Globals.GUI_Backpack.AddToBackpack(3, 3, Random.Range(1, 6), false, 0, false, 0);
                        commandKnown = true;
                    }
                    // backpack fill singles
                    else if (cmd.Length == 3 && cmd[0] == "backpack" && cmd[1] == "fill" && cmd[2] == "singles")
                    {
                        // x runs from 0 to 25 inclusive, which adds one each of 26 IDs of item
                        // type 2.
                        for (int x = 0; x <= 25; x++)
                            Globals.GUI_Backpack.AddToBackpack(2, x, 1, false, 0, false, 0);
                        commandKnown = true;
                    }
                    // backpack get wowium
                    else if (cmd.Length == 3 && cmd[0] == "backpack" && cmd[1] == "get" && cmd[2] == "wowium")
                    {
                        Globals.GUI_Backpack.AddToBackpack(Consts.INVENT.ITEM_TYPES.PHYS_OBJECT, Consts.INVENT.ITEM_NAMES.PHYS_OBJECTS.WOWIUM, 1, false, 0, false, 0);
                        commandKnown = true;
                    }
                    else if(cmd.Length == 4 && cmd[0] == "backpack" && cmd[1] == "get" && cmd[2] == "all" && cmd[3] == "tokens")
                    {
                        // Both ends of the range are inclusive, and the range is looked up by
                        // CurrWorldID. If a world's tokens ran from 11 to 21, this would add 11
                        // tokens, or 10 on AURA, where tokenEnd drops by one.
                        int tokenBegin = Consts.INVENT.ITEM_NAMES.TELEPORTER_TOKENS.FIRST_TOKEN[Globals.DataStoreGeneral.CurrWorldID];
                        int tokenEnd = Consts.INVENT.ITEM_NAMES.TELEPORTER_TOKENS.LAST_TOKEN[Globals.DataStoreGeneral.CurrWorldID];

                        // Remove one to leave just 10 - to be like in the game without Vex the Unforgiver return token
                        if (Globals.DataStoreGeneral.CurrWorldID == Consts.TELEPORTER.PLANETS.AURA)
                            tokenEnd--;

                        for (int x = tokenBegin; x <= tokenEnd; x++)
                            Globals.GUI_Backpack.AddToBackpack(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN, x, 1, false, 0, false, 0);
                        commandKnown = true;
                    }
                    else if (cmd.Length == 4 && cmd[0] == "backpack" && cmd[1] == "get" && cmd[2] == "10" && cmd[3] == "tokens")
                    {
                        int tokenBegin = Consts.INVENT.ITEM_NAMES.TELEPORTER_TOKENS.FIRST_TOKEN[Globals.DataStoreGeneral.CurrWorldID];
                        // Drops the last token on every world; with a range of 11 to 21 it adds 11
                        // through 20.
                        int tokenEnd = Consts.INVENT.ITEM_NAMES.TELEPORTER_TOKENS.LAST_TOKEN[Globals.DataStoreGeneral.CurrWorldID] - 1;

                        for (int x = tokenBegin; x <= tokenEnd; x++) // minus one to leave out the last token
                            Globals.GUI_Backpack.AddToBackpack(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN, x, 1, false, 0, false, 0);
                        commandKnown = true;
                    }
                    // backpack add <item>,<itemtype> <qty>
                    else if (cmd.Length == 4 && cmd[0] == "backpack" && cmd[1] == "add")
                    {
                        // The first comma-separated number goes into AddToBackpack's first
                        // argument, the slot the other calls here use for item type, and the
                        // second goes into the item ID slot. "backpack add 2,5 3" adds 3 of type
                        // 2, ID 5.
                        var itembits = cmd[2].Split(',');
                        Globals.GUI_Backpack.AddToBackpack(int.Parse(itembits[0]), int.Parse(itembits[1]), int.Parse(cmd[3]), false, 0, false, 0);
                        commandKnown = true;
                    }
                    // spawn boss
                    else if (cmd.Length == 2 && cmd[0] == "spawn" && cmd[1] == "boss")
                    {
                        // Allowed on any world other than AURA, and on AURA only when
                        // IsTerratorLevel is set; otherwise the command stays unknown.
                        if ((Globals.DataStoreGeneral.CurrWorldID != Consts.TELEPORTER.PLANETS.AURA) || (Globals.DataStoreGeneral.IsTerratorLevel))
                        {
                            // Closes first, which also sets Time.timeScale back to 1 before
                            // anything spawns.
                            CloseWindow();

                            // Remove her if she is already active
                            Globals.LevelController.TerratorSpawner.DEVCONSOLE_RemoveHim();

                            // On the Terrator level the final chest is spawned instead of a
                            // summon.
                            if (Globals.DataStoreGeneral.IsTerratorLevel)
                                Globals.PhysBlockController.SpawnFinalChest(Consts.FIXTURE_PUZZLE_CHEST_BOSS);
                            else
                                Globals.LevelController.TerratorSpawner.Summon(2, -1);

                            // Records the player body's current world position in SpawnInPos after
                            // the spawn.
                            Globals.DataStoreGeneral.SpawnInPos = Globals.PlayerController.PlayerInfo.TheBody.transform.position;
                            commandKnown = true;
                        }
                    }
                    // spawn something fore
                    else if (cmd.Length == 3 && cmd[0] == "spawn" && cmd[1] == "something" && cmd[2] == "fore")
                    {
                        // Remove her if she is already active
                        Globals.LevelController.TerratorSpawner.DEVCONSOLE_RemoveHim();

                        // Both spawn variants remove any active one first; fore then summons with
                        // (1, 0) and back with (0, -1).
                        Globals.LevelController.TerratorSpawner.Summon(1, 0);
                        commandKnown = true;
                    }
                    // spawn something back
                    else if (cmd.Length == 3 && cmd[0] == "spawn" && cmd[1] == "something" && cmd[2] == "back")
                    {
                        // Remove her if she is already active
                        Globals.LevelController.TerratorSpawner.DEVCONSOLE_RemoveHim();

                        Globals.LevelController.TerratorSpawner.Summon(0, -1);
                        commandKnown = true;
                    }
                    else if (cmd.Length == 5 && cmd[0] == "spawn" && cmd[1] == "enemy")
                    {
                        // Expects five words, as in "spawn enemy 3 0 12,40": enemy number, slot,
                        // then tile x,y joined by a comma with no spaces.
                        var tilecoord = cmd[4].Split(',');
                        Globals.EnemyController.DEBUG_Spawn(int.Parse(cmd[2]), int.Parse(cmd[3]), int.Parse(tilecoord[0]), int.Parse(tilecoord[1]));
                        commandKnown = true;
                    }
                    // jump to final
                    else if (cmd.Length == 3 && cmd[0] == "jump" && cmd[1] == "to" && cmd[2] == "final" && Globals.DataStoreGeneral.CurrWorldID == Consts.TELEPORTER.PLANETS.AURA && !Globals.DataStoreGeneral.IsTerratorLevel)
                    {
                        // Allowed only on AURA outside the Terrator level, and the window closes
                        // before the teleporters are touched.
                        CloseWindow();
                        for (int x = 0; x < Globals.LevelController.fixturesGroup.transform.childCount; x++)
                        {
                            // Matches children that have a FixtureTeleporter and whose
                            // FixtureController reports type 8.
                            if (Globals.LevelController.fixturesGroup.transform.GetChild(x).GetComponent<FixtureTeleporter>() && Globals.LevelController.fixturesGroup.transform.GetChild(x).GetComponent<FixtureController>().FixtureType == 8)
                            {
                                Globals.LevelController.fixturesGroup.transform.GetChild(x).gameObject.SetActive(true);
                                // The GameObject is activated before ActivateObject is called, so
                                // an inactive teleporter is switched on as well.
                                Globals.LevelController.fixturesGroup.transform.GetChild(x).GetComponent<FixtureTeleporter>().ActivateObject();
                            }
                        }

                        commandKnown = true;
                    }
                    // oxygen loss {on|off}
                    else if (cmd.Length == 3 && cmd[0] == "oxygen" && cmd[1] == "loss")
                    {
                        // Any word other than "on" stops oxygen loss.
                        if (cmd[2] == "on")
                            Globals.PlayerController.PlayerInfo.DEVCONSOLE_StopOxygenLoss = false;
                        else
                            Globals.PlayerController.PlayerInfo.DEVCONSOLE_StopOxygenLoss = true;

                        commandKnown = true;
                    }
                    // camera follow {on|off}
                    else if (cmd.Length == 3 && cmd[0] == "camera" && cmd[1] == "follow")
                    {
                        if (cmd[2] == "on")
                        {
                            Globals.LevelController._playerCameraFollow.enabled = true;

                            // Set the parent back to the camera
                            Globals.LevelController._playerCameraLights.transform.parent = Globals.LevelController._playerCamera.transform;
                            // Setting transform.parent keeps the world position, so the lights are
                            // snapped back to the camera's local origin after being parented to it
                            // again.
                            Globals.LevelController._playerCameraLights.transform.localPosition = Vector3.zero;
                            Globals.PlayerController.reCalibWeaponPos = true;
                        }
                        else
                        {
                            // With follow off, the lights are parented to the player body and keep
                            // their current world offset, so they travel with the player.
                            Globals.LevelController._playerCameraFollow.enabled = false;

                            // Set the parent to the player so it moves with the player
                            Globals.LevelController._playerCameraLights.transform.parent = Globals.PlayerController.PlayerInfo.TheBody.transform;
                        }

                        commandKnown = true;
                    }
                    // enemies {on|off}
                    else if (cmd.Length == 2 && cmd[0] == "enemies")
                    {
                        // "on" only lets spawning resume; enemies removed by "off" are not brought
                        // back.
                        if (cmd[1] == "on")
                            Globals.EnemyController.DEVCONSOLE_EnemiesStopSpawning = false;
                        else
                        {
                            Globals.EnemyController.DEVCONSOLE_EnemiesStopSpawning = true;
                            // "off" both stops further spawning and removes every enemy that
                            // currently exists.
                            Globals.EnemyController.KillAll();
                        }
                        commandKnown = true;
                    }
                    // enemies numbers {on|off}
                    else if (cmd.Length == 3 && cmd[0] == "enemies" && cmd[1] == "numbers")
                    {
                        if (cmd[2] == "on")
                            Globals.EnemyController.DEVCONSOLE_EnemyNumbers(true);
                        else
                            Globals.EnemyController.DEVCONSOLE_EnemyNumbers(false);
                        commandKnown = true;
                    }
                    // enemies freeze {on|off}
                    else if (cmd.Length == 3 && cmd[0] == "enemies" && cmd[1] == "freeze")
                    {
                        if (cmd[2] == "on")
                            Globals.EnemyController.DEVCONSOLE_EnemiesFreeze = true;
                        else
                            Globals.EnemyController.DEVCONSOLE_EnemiesFreeze = false;
                        commandKnown = true;
                    }
                    // reset dead something
                    else if (cmd.Length == 3 && cmd[0] == "reset" && cmd[1] == "dead" && cmd[2] == "something")
                    {
                        // Only the kill counter is reset; no other state is changed.
                        Globals.DataStoreGeneral.TerratorsKilled = 0;
                        commandKnown = true;
                    }
                    // enemy fire <slot> <pause delay>
                    else if (cmd.Length == 4 && cmd[0] == "enemy" && cmd[1] == "fire")
                    {
                        // The delay is parsed with the invariant culture, so a dot is the decimal
                        // separator whatever the system locale, as in "enemy fire 2 0.5".
                        Globals.EnemyController.DEVCONSOLE_EnemyFire(int.Parse(cmd[2]), float.Parse(cmd[3], System.Globalization.CultureInfo.InvariantCulture));
                        commandKnown = true;
                    }
                    // something {on|off}
                    else if (cmd.Length == 2 && cmd[0] == "something")
                    {
                        // Any word other than "on" blocks spawning.
                        if (cmd[1] == "on")
                            Globals.EnemyController.DEVCONSOLE_TerratorNoSpawn = false;
                        else
                            Globals.EnemyController.DEVCONSOLE_TerratorNoSpawn = true;
                        commandKnown = true;
                    }
                    // something eat {on|off}
                    else if (cmd.Length == 3 && cmd[0] == "something" && cmd[1] == "eat")
                    {
                        if (cmd[2] == "on")
                            Globals.LevelController.TerratorSpawner.DEVCONSOLE_TerratorNoEat = false;
                        else
                            Globals.LevelController.TerratorSpawner.DEVCONSOLE_TerratorNoEat = true;
                        commandKnown = true;
                    }
                    // player damage {on|off}
                    else if (cmd.Length == 3 && cmd[0] == "player" && cmd[1] == "damage")
                    {
                        if (cmd[2] == "on")
                            Globals.PlayerController.PlayerInfo.DEVCONSOLE_Invincible = false;
                        else
                        {
                            // fill health and oxygen, so when switches back on you don't instantly die
                            Globals.PlayerController.PlayerInfo.Oxygen += 999;
                            // Health and oxygen are raised before the invincible flag is set.
                            Globals.PlayerController.PlayerInfo.PlayerIncreaseHealth(999);

                            Globals.PlayerController.PlayerInfo.DEVCONSOLE_Invincible = true;
                        }

                        commandKnown = true;
                    }
                    // "player fill health"
                    else if (cmd.Length == 3 && cmd[0] == "player" && cmd[1] == "fill" && cmd[2] == "health")
                    {
                        // Adds 999 through PlayerIncreaseHealth rather than setting a value
                        // directly.
                        Globals.PlayerController.PlayerInfo.PlayerIncreaseHealth(999);

                        commandKnown = true;
                    }
                    // "player fill oxygen"
                    else if (cmd.Length == 3 && cmd[0] == "player" && cmd[1] == "fill" && cmd[2] == "oxygen")
                    {
                        // Adds 999 to the field directly, with no clamp applied here.
                        Globals.PlayerController.PlayerInfo.Oxygen += 999;

                        commandKnown = true;
                    }
                    // "player fill both"
                    else if (cmd.Length == 3 && cmd[0] == "player" && cmd[1] == "fill" && cmd[2] == "both")
                    {
                        Globals.PlayerController.PlayerInfo.PlayerIncreaseHealth(999);
                        Globals.PlayerController.PlayerInfo.Oxygen += 999;

                        commandKnown = true;
                    }
                    // "spawn puzzle chest"
                    else if (cmd.Length == 3 && cmd[0] == "spawn" && cmd[1] == "puzzle" && cmd[2] == "chest")
                    {
                        // The player's current cell must lie in a puzzle area whose group is not
                        // already complete; otherwise the command stays unknown.
                        if (Globals.Blocks.IsPuzzleArea(Globals.PlayerController.PlayerInfo.CurrBlockX, Globals.PlayerController.PlayerInfo.CurrBlockY) && !Globals.PhysBlockController.IsPuzzleComplete(Globals.Blocks.GetPuzzleAreaGroupID(Globals.PlayerController.PlayerInfo.CurrBlockX, Globals.PlayerController.PlayerInfo.CurrBlockY)))
                        {
                            Globals.PhysBlockController.CompletePuzzle(Globals.Blocks.GetPuzzleAreaGroupID(Globals.PlayerController.PlayerInfo.CurrBlockX, Globals.PlayerController.PlayerInfo.CurrBlockY));
                            commandKnown = true;
                        }
                    }
                    // kill something
                    else if (cmd.Length == 2 && cmd[0] == "kill" && cmd[1] == "something")
                    {
                        // The kill variants pass 1, 0 or 2 as the first argument, and the "one"
                        // forms pass true as the second.
                        Globals.LevelController.TerratorSpawner.DEBUG_Kill(1, false);
                        commandKnown = true;
                    }
                    // kill something segs
                    else if (cmd.Length == 3 && cmd[0] == "kill" && cmd[1] == "something" && cmd[2] == "segs")
                    {
                        Globals.LevelController.TerratorSpawner.DEBUG_Kill(0, false);
                        commandKnown = true;
                    }
                    // kill something segs-1
                    else if (cmd.Length == 3 && cmd[0] == "kill" && cmd[1] == "something" && cmd[2] == "segs-1")
                    {
                        Globals.LevelController.TerratorSpawner.DEBUG_Kill(2, false);
                        commandKnown = true;
                    }
                    // kill something one
                    else if (cmd.Length == 3 && cmd[0] == "kill" && cmd[1] == "something" && cmd[2] == "one")
                    {
                        Globals.LevelController.TerratorSpawner.DEBUG_Kill(1, true);
                        commandKnown = true;
                    }
                    // kill something segs one
                    else if (cmd.Length == 4 && cmd[0] == "kill" && cmd[1] == "something" && cmd[2] == "segs" && cmd[3] == "one")
                    {
                        Globals.LevelController.TerratorSpawner.DEBUG_Kill(0, true);
                        commandKnown = true;
                    }
                    // kill something segs-1 one
                    else if (cmd.Length == 4 && cmd[0] == "kill" && cmd[1] == "something" && cmd[2] == "segs-1" && cmd[3] == "one")
                    {
                        Globals.LevelController.TerratorSpawner.DEBUG_Kill(2, true);
                        commandKnown = true;
                    }
                    // kill enemies
                    else if (cmd.Length == 2 && cmd[0] == "kill" && cmd[1] == "enemies")
                    {
                        // Removes every enemy without changing the spawning flag, so spawning
                        // carries on afterwards.
                        Globals.EnemyController.KillAll();
                        commandKnown = true;
                    }
                    // kill player
                    else if (cmd.Length == 2 && cmd[0] == "kill" && cmd[1] == "player")
                    {
                        Globals.PlayerController.InstaKill(0);
                        commandKnown = true;
                    }
                    // something freeze {on|off}
                    else if (cmd.Length == 3 && cmd[0] == "something" && cmd[1] == "freeze")
                    {
                        // Only "on" or "off" marks this command known. Any other word leaves it
                        // unknown, unlike the toggles here that treat every word other than "on"
                        // as off.
                        if (cmd[2] == "on")
                        {
                            Globals.LevelController.TerratorSpawner.DEBUG_Freeze(true);
                            commandKnown = true;
                        }
                        if (cmd[2] == "off")
                        {
                            Globals.LevelController.TerratorSpawner.DEBUG_Freeze(false);
                            commandKnown = true;
                        }
                    }
                    // aura freezer
                    else if (cmd.Length == 2 && cmd[0] == "aura" && cmd[1] == "freezer")
                    {
                        // Asks every child of fixturesGroup for a FixtureController; children
                        // reporting type 21 have their FixtureFreezer activated.
                        foreach (Transform fixture in Globals.LevelController.fixturesGroup.transform)
                        {
                            if (fixture.GetComponent<FixtureController>().FixtureType == 21)
                                fixture.GetComponent<FixtureFreezer>().ActivateObject();
                        }

                        commandKnown = true;
                    }
                    // camera shake <secs> <amt>
                    else if (cmd.Length == 4 && cmd[0] == "camera" && cmd[1] == "shake")
                    {
                        // Seconds are parsed as an int, so "camera shake 1.5 0.2" throws. The
                        // amount is parsed with the invariant culture and takes a dot.
                        int secs = int.Parse(cmd[2]);
                        float amt = float.Parse(cmd[3], System.Globalization.CultureInfo.InvariantCulture);

                        Globals.LevelController._playerCameraFollow.StartShake(secs, amt);
                        commandKnown = true;
                    }
                    // "target framerate <frames>"
                    else if (cmd.Length == 3 && cmd[0] == "target" && cmd[1] == "framerate")
                    {
                        // Applied straight to Application.targetFrameRate with no bounds check.
                        Application.targetFrameRate = int.Parse(cmd[2]);
                        commandKnown = true;
                    }
                    // update loops <loops>
                    else if (cmd.Length == 3 && cmd[0] == "update" && cmd[1] == "loops")
                    {
                        // Not listed by help; the parsed number goes straight into
                        // DEVCONSOLE_CPU_EATS.
                        Globals.PlayerController.DEVCONSOLE_CPU_EATS = int.Parse(cmd[2]);
                        commandKnown = true;
                    }
                    // "vsync raw <0=off, 1=min, 2=max>"
                    else if (cmd.Length == 3 && cmd[0] == "vsync" && cmd[1] == "raw")
                    {
                        // Also not listed by help; vSyncCount is Unity's number of vertical blanks
                        // to wait between frames.
                        QualitySettings.vSyncCount = int.Parse(cmd[2]);
                        commandKnown = true;
                    }
                    // "queued frames raw"
                    else if (cmd.Length == 4 && cmd[0] == "queued" && cmd[1] == "frames" && cmd[2] == "raw")
                    {
                        // The value is the fourth word, as in "queued frames raw 2".
                        QualitySettings.maxQueuedFrames = int.Parse(cmd[3]);
                        commandKnown = true;
                    }                    
                    // "start planet effect"
                    else if (cmd.Length == 3 && cmd[0] == "start" && cmd[1] == "planet" && cmd[2] == "effect")
                    {
                        Globals.EnemyController.DEBUG_StartPlanetEffect = true;
                        commandKnown = true;
                    }
                    // "spawn physobject oxygen/health/eff/energy <x>,<y>"
                    else if (cmd.Length == 4 && cmd[0] == "spawn" && cmd[1] == "physobject")
                    {
                        var pos = cmd[3].Split(',');
                        // A name missing from the switch leaves type at 0, the same as "eff".
                        int type = 0;
                        switch(cmd[2])
                        {
                            case "oxygen":
                                type = 2;
                                break;
                            case "health":
                                type = 1;
                                break;
                            case "eff":
                                type = 0;
                                break;
                            case "energy":
                                type = 5;
                                break;
                        }
                        // Coordinates use int.Parse, so only whole numbers are accepted. The
                        // dropped lifetime is read from the inventory entry whose ID equals the
                        // chosen type.
                        Globals.PhysObjectController.SpawnObject(new Vector2(int.Parse(pos[0]), int.Parse(pos[1])),
                                                                type,
                                                                null,
                                                                Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.PHYS_OBJECT, type).DroppedLifeTime,
                                                                false, 0);
                        commandKnown = true;
                    }
                    // start boost {mining|explosive|invincibility}
                    else if (cmd.Length == 3 && cmd[0] == "start" && cmd[1] == "boost")
                    {
                        // An unrecognised boost name does nothing, yet the command is still marked
                        // known.
                        switch(cmd[2])
                        {
                            case "mining":
                                Globals.PlayerController.PlayerInfo.StartBoost(0);
                                break;
                            case "explosive":
                                Globals.PlayerController.PlayerInfo.StartBoost(1);
                                break;
                            case "invincibility":
                                Globals.PlayerController.PlayerInfo.StartBoost(2);
                                break;
                        }
                        commandKnown = true;
                    }
                    // "physblock locks {on|off}"
                    else if (cmd.Length == 3 && cmd[0] == "physblock" && cmd[1] == "locks")
                    {
                        if (cmd[2] == "on")
                            Globals.Blocks.DEVCONSOLE_DEBUG_PHYS_BLOCKS = true;
                        else
                            Globals.Blocks.DEVCONSOLE_DEBUG_PHYS_BLOCKS = false;

                        commandKnown = true;
                    }
                    // "something path {on|off}"
                    else if (cmd.Length == 3 && cmd[0] == "something" && cmd[1] == "path")
                    {
                        if (cmd[2] == "on")
                            Globals.LevelController.TerratorSpawner.DEVCONSOLE_SetLogPath(true);
                        else
                            Globals.LevelController.TerratorSpawner.DEVCONSOLE_SetLogPath(false);

                        commandKnown = true;
                    }
                    // "something move {on|off}"
                    else if (cmd.Length == 3 && cmd[0] == "something" && cmd[1] == "move")
                    {
                        if (cmd[2] == "on")
                            Globals.LevelController.TerratorSpawner.DEVCONSOLE_SetLogMovement(true);
                        else
                            Globals.LevelController.TerratorSpawner.DEVCONSOLE_SetLogMovement(false);

                        commandKnown = true;
                    }
                }
                // returnInfo starts as the whole field text, and the shared commands below add
                // reply lines to it. It is shown only when the part at y == 0 is known.
                string returnInfo = Command.text;
                // The shared commands are checked after the menu or planet branch, whatever
                // CurrWorldID is, so they work in both places.
                if (cmd.Length == 2 && cmd[0] == "create" && cmd[1] == "exception")
                {
                    commandKnown = true;
                    // Build tags are set first. The throw then leaves Update, so this line never
                    // reaches the history or cmdHist.
                    Application.SetBuildTags(new string[] { "DEV CONSOLE", "INFO: " + Time.time });
                    throw new System.ArgumentException("Devconsole test exception");
                }
                // "divide by zero"
                else if (cmd.Length == 3 && cmd[0] == "divide" && cmd[1] == "by" && cmd[2] == "zero")
                {
                    commandKnown = true;
                    // The divisor is a variable, so the division happens at run time and throws
                    // DivideByZeroException, which also leaves Update early.
                    int div_by_zero = 0;
                    int result = 100 / div_by_zero; // fun crash
                }
                // "show id"
                else if (cmd.Length == 2 && cmd[0] == "show" && cmd[1] == "id")
                {
                    // Adds the key, plus a BETA or DEMO marker where the flags are set, on a new
                    // line; only the bare key goes to the clipboard.
                    returnInfo += System.Environment.NewLine + "Your ID: " + Globals.DataStoreGeneral.Settings.SerialKey + " " + (Consts.ENV_ALPHA ? "BETA" : "") + " " + (Consts.ENV_DEMO ? "DEMO" : "");

                    Utils.CopyTextToClipBoard(Globals.DataStoreGeneral.Settings.SerialKey);

                    commandKnown = true;
                }
                // show unity time
                else if (cmd.Length == 3 && cmd[0] == "show" && cmd[1] == "unity" && cmd[2] == "time")
                {
                    // Time.time is scaled time, so it stands still while the console holds
                    // timeScale at 0.
                    returnInfo += System.Environment.NewLine + "Unity Time: " + Time.time;
                    commandKnown = true;
                }
                // start glitch
                else if (cmd.Length == 2 && cmd[0] == "start" && cmd[1] == "glitch")
                {
                    Globals.LevelController._playerCameraFollow.DEBUG_START_GLITCH = true;
                    commandKnown = true;
                }
                // enable all teleporters
                else if(cmd.Length == 3 && cmd[0] == "enable" && cmd[1] == "all" && cmd[2] == "teleporters")
                {
                    // Children whose name contains "Fixture_1_" get TeleporterStatus 2; each of
                    // these children needs a FixtureTeleporter component.
                    foreach (Transform fixture in Globals.LevelController.fixturesGroup.transform)
                    {
                        if (fixture.name.IndexOf("Fixture_1_") != -1)
                            fixture.GetComponent<FixtureTeleporter>().TeleporterStatus = 2;
                    }
                    commandKnown = true;
                }
                // danger scanner info
                else if (cmd.Length == 3 && cmd[0] == "danger" && cmd[1] == "scanner" && cmd[2] == "info")
                {
                    // Adds one line per active scanner module, then lines for the two
                    // closest-terrator helper icons and terrator indices 0 and 1.
                    for (int x = 0; x < Globals.PlayerController.PlayerInfo.ActiveScannerModules.Count; x++)
                        returnInfo += System.Environment.NewLine + "Active List: " + Globals.PlayerController.PlayerInfo.ActiveScannerModules[x];
                    // Each icon line shows activeSelf and then activeInHierarchy, which tells the
                    // icon's own flag apart from a parent hiding it.
                    returnInfo += System.Environment.NewLine + "HelperIconVis0: " + Globals.GUI_Hud.HelperIcons[Consts.HELPER_ICONS.TYPES.CLOSEST_TERRATOR0].activeSelf.ToString() + " " + Globals.GUI_Hud.HelperIcons[Consts.HELPER_ICONS.TYPES.CLOSEST_TERRATOR0].activeInHierarchy.ToString();
                    returnInfo += System.Environment.NewLine + "HelperIconVis1: " + Globals.GUI_Hud.HelperIcons[Consts.HELPER_ICONS.TYPES.CLOSEST_TERRATOR1].activeSelf.ToString() + " " + Globals.GUI_Hud.HelperIcons[Consts.HELPER_ICONS.TYPES.CLOSEST_TERRATOR1].activeInHierarchy.ToString();
                    returnInfo += System.Environment.NewLine + "TerratorActive0: " + Globals.LevelController.TerratorSpawner.IsSpecificTerratorActive(0).ToString();
                    returnInfo += System.Environment.NewLine + "TerratorActive1: " + Globals.LevelController.TerratorSpawner.IsSpecificTerratorActive(1).ToString();
                    returnInfo += System.Environment.NewLine + "HelperIcon0: " + Globals.GUI_Hud.HelperIcons[Consts.HELPER_ICONS.TYPES.CLOSEST_TERRATOR0].GetComponent<RectTransform>().anchoredPosition;
                    returnInfo += System.Environment.NewLine + "HelperIcon1: " + Globals.GUI_Hud.HelperIcons[Consts.HELPER_ICONS.TYPES.CLOSEST_TERRATOR1].GetComponent<RectTransform>().anchoredPosition;
                    // The distance is measured from the cached player position to the position
                    // GetClosestTerrator returns for each index.
                    returnInfo += System.Environment.NewLine + "DistFromPlayer0: " + Vector2.Distance(Globals.PlayerController.PlayerInfo.CachePlayerTransform.position, Globals.LevelController.TerratorSpawner.GetClosestTerrator(0));
                    returnInfo += System.Environment.NewLine + "DistFromPlayer1: " + Vector2.Distance(Globals.PlayerController.PlayerInfo.CachePlayerTransform.position, Globals.LevelController.TerratorSpawner.GetClosestTerrator(1));
                    returnInfo += System.Environment.NewLine + "GetClostestTerrator0: " + Globals.LevelController.TerratorSpawner.GetClosestTerrator(0);
                    returnInfo += System.Environment.NewLine + "GetClostestTerrator1: " + Globals.LevelController.TerratorSpawner.GetClosestTerrator(1);
                    commandKnown = true;
                }
                // count phys objects
                else if (cmd.Length == 3 && cmd[0] == "count" && cmd[1] == "phys" && cmd[2] == "objects")
                {
                    // childCount also counts inactive children; the active form below counts only
                    // the children with activeSelf set.
                    returnInfo += System.Environment.NewLine + "Found " + Globals.LevelController.physObjectsGroup.transform.childCount;
                    commandKnown = true;
                }
                // count phys objects active
                else if (cmd.Length == 4 && cmd[0] == "count" && cmd[1] == "phys" && cmd[2] == "objects" && cmd[3] == "active")
                {
                    // Counts children whose own active flag is set, whatever the state of their
                    // parents.
                    int cnt = 0;
                    for (int x = 0; x < Globals.LevelController.physObjectsGroup.transform.childCount; x++)
                    {
                        if (Globals.LevelController.physObjectsGroup.transform.GetChild(x).gameObject.activeSelf)
                            cnt++;
                    }
                    returnInfo += System.Environment.NewLine + "Found " + cnt;

                    commandKnown = true;
                }
                // "reset all achievements"
                else if (cmd.Length == 3 && cmd[0] == "reset" && cmd[1] == "all" && cmd[2] == "achievements")
                {
                    Globals.Achievements.DEBUG_Relock_All_Achievements();
                    commandKnown = true;
                }
                // Only a known part at y == 0 writes history. In "kill enemies;bad" the first part
                // is recorded and the unknown second part is ignored; if the first part is
                // unknown, nothing is recorded even when later parts run.
                if (commandKnown)
                {
                    if (y == 0)
                    {
                        // The echo is returnInfo, so replies added by the shared commands appear
                        // under the typed line.
                        DevConsoleAddHistory(returnInfo);

                        // Stores the whole field text, semicolons included, so recalling it
                        // repeats every part.
                        cmdHist.Add(Command.text);
                        // Keeps at most 20 entries: adding a 21st removes the oldest at index 0.
                        if (cmdHist.Count > 20)
                            cmdHist.RemoveAt(0);
                        cmdHistCurrIdx = cmdHist.Count;

                        // Clearing happens only after the echo and the history entry, because both
                        // read Command.text.
                        Command.text = "";
                        Command.ActivateInputField();
                    }
                }
                else
                {
                    // Red text marks only a single unknown command; unknown parts within a
                    // multi-part line give no sign.
                    if (cmds.Length == 1)
                    {
                        // Stays red until KeyPressed sets the normal colour again.
                        Command.textComponent.color = Color.red;
                        Command.ActivateInputField();
                    }
                }
            }
        }
    }

    public void DevConsoleAddHistory(string text)
    {
        // Each entry starts on a new line with a UTC timestamp in year/month/day
        // hour:minute:second form, followed by the text.
        CommandHistory.text += "\n";
        CommandHistory.text += System.DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss: ");
        CommandHistory.text += text;

        // A coroutine cannot be started on an inactive GameObject, so the scroll is skipped when
        // history is added while the console is hidden.
        if (gameObject.activeInHierarchy)
            StartCoroutine(AddHistoryScroll());
    }

    IEnumerator AddHistoryScroll()
    {
        yield return null; // skip a frame to allow the layout to be done
        // sizeDelta.y is read after the one-frame wait, so it includes the new line. Content 1000
        // high gives a y offset of 540.
        theScrollRect.content.anchoredPosition = new Vector2(0, theScrollRect.content.sizeDelta.y - 460); // adjust - 460 is about right
    }

    void CloseWindow()
    {
        // The level is unpaused only when one is loaded; CurrWorldID -1 means the main menu.
        if (Globals.DataStoreGeneral.CurrWorldID != -1)
            Globals.LevelController.UnPauseGame();

        // Needed on every close because OpenWindow set timeScale to 0; in the menu there is no
        // level pause, so this line alone restores time.
        Time.timeScale = 1f;

        // Deactivating the GameObject stops Update and any coroutines running on it.
        gameObject.SetActive(false);
        Globals.GUIController.ModalHide();
        Globals.GUIController.PanelClosed();

        // In the menu the sound controller also gets a volume change, with the values shown, on
        // close.
        if(Globals.DataStoreGeneral.CurrWorldID == -1) // In menu
            Globals.SoundController.ChangeVol(30, 1f);
    }

    public void KeyPressed()
    {
        // Sets the field's text back from the red used for an unknown command to the normal
        // orange.
        Command.textComponent.color = Globals.GUIController.OrangeLightColor;
    }

    /********************************************************************/

    public void OpenWindow()
    {
        // Stops scaled time. Update still reads input and the button wait is realtime, so the
        // console keeps working while paused.
        Time.timeScale = 0f;

        // If using keyb or ctrlr, unhighlite last selected button
        if (selectedButton != -1)
        {
            // A previous selection other than CLOSE is unhighlighted; CLOSE is left as it is.
            if(selectedButton != BUTTONS.CLOSE)
                DevConsoleButtons[selectedButton].UnSelectButton();
        }

        selectedButton = -1;

        // Clears any overlay left from an interrupted button action before the object is shown.
        EnablePanel();

        gameObject.SetActive(true);
        // Registered as modal after activation; CloseWindow pairs this with ModalHide and
        // PanelClosed.
        Globals.GUIController.ModalShow(gameObject);

        GetComponent<PanelBackground>().CalcBackground();

        // Focuses the field so typing goes straight into it.
        Command.ActivateInputField();
    }

    void DisablePanel()
    {
        // With the component off, Update stops, so keys and Enter are ignored until EnablePanel
        // runs.
        enabled = false;
        PanelDisable.SetActive(true);
    }

    void EnablePanel()
    {
        enabled = true;
        PanelDisable.SetActive(false);
    }

    public void ButtonAction()
    {
        // Disabled first, so no further input is handled during the wait.
        DisablePanel();

        Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);

        // The coroutine keeps running although the component is disabled, because only
        // deactivating the GameObject stops it.
        StartCoroutine(ButtonActionInternal());
    }

    public IEnumerator ButtonActionInternal()
    {
        // Waits the realtime span built in Awake, which passes even with timeScale at 0.
        yield return WFSR;

        // Only CANCEL and CLOSE act here. Any other selectedButton, including -1, ends the wait
        // with the panel still disabled.
        switch (selectedButton)
        {
            case BUTTONS.CANCEL:
            case BUTTONS.CLOSE:
                CloseWindow();
                break;
        }
    }
}
