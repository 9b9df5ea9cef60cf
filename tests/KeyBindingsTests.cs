/*
 * Covers the key bindings window: rebinding, saving to the settings file, reset, refusal of
 * duplicate keys, unbinding, and controller options that survive a restart. Each test opens the
 * window from the main menu's settings and acts on rows found by name under Rows. It then checks
 * the row labels with "show" and the raw file that KeyBindFile reads from the game's data path.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class KeyBindingsTests : GameTest
{
    const string Rows = "Canvas/KeyBindings/KeyList/KeyItemsContainer/";

    /// <summary>
    /// Read again on each use, so it reflects the last save.
    /// </summary>
    string KeyBindFile => File.ReadAllText(Globals.DataStoreDB.GameFullPath + Globals.DataStoreDB.GameDataRelPath + "SettingsKeyBindData.dat");

    void OpenKeyBindings()
    {
        Start();
        Run("click Canvas/MainMenu/Settings", "click Canvas/MainMenuSettings/KeyBindings");
    }

    [Fact]
    public void TwoKeysReboundAndSavedShowWhenReopened()
    {
        OpenKeyBindings();
        // Clicking a row's image and double-clicking the row both open a prompt naming the action;
        // the next key pressed is bound to it.
        Assert.Contains("for 'Boost'", Run("click " + Rows + "Boost/KeyAssignedImage"));
        Run("key F");
        Assert.Contains("for 'Cycle Device'", Run("dblclick " + Rows + "CycleDevice"));
        Run("key Z", "click Canvas/KeyBindings/OK", "wait 0.3");

        // Rows are matched as raw text with a leading newline, so each match must begin at the
        // start of a line; Boost's row is checked again after Reset and after a refusal.
        Assert.Contains("\n2|102|-1|0|-1", KeyBindFile);
        Assert.Contains("\n9|122|-1|22|-1", KeyBindFile);
        // The new binding is live in memory after OK, not only in the file.
        Assert.Equal(KeyCode.F, Globals.GUIController.SettingsKeyBindings[Consts.KEY_BINDINGS.KEY_BOOST].KeyCode);
        Run("click Canvas/MainMenuSettings/KeyBindings");
        Assert.Contains("Boost/KeyAssignedDesc: \"F\"", Run("show " + Rows + "Boost"));
        Assert.Contains("CycleDevice/KeyAssignedDesc: \"Z\"", Run("show " + Rows + "CycleDevice"));

        // Reset gives the defaults back
        Run("click Canvas/KeyBindings/Reset", "wait 0.3", "key Return");
        Assert.Contains("Boost/KeyAssignedDesc: \"Space Bar\"", Run("show " + Rows + "Boost"));
        Assert.Contains("\n2|32|-1|0|-1", KeyBindFile);
    }

    [Fact]
    public void ControllerSettingsSetOnOkAreBackAfterAQuitAndARestart()
    {
        OpenKeyBindings();
        // Sliders are set through send and the toggles by clicking; OK saves, and Quit ends the
        // game, so the next OpenKeyBindings must read these values back from storage.
        Run("click Canvas/KeyBindings/ControllerHideCursor", "click Canvas/KeyBindings/ControllerAutoAimEnemies",
            "send Canvas/KeyBindings/ControllerDeadZoneLSH SetSliderVal 35", "send Canvas/KeyBindings/ControllerDeadZoneRT SetSliderVal 45",
            "click Canvas/KeyBindings/OK", "wait 0.3", "click Canvas/MainMenuSettings/Close", "click Canvas/MainMenu/Quit");

        OpenKeyBindings();
        string shown = Run("show Canvas/KeyBindings");
        Assert.Contains("ControllerHideCursor: toggle off", shown);
        Assert.Contains("ControllerAutoAimEnemies: toggle off", shown);
        Assert.Contains("ControllerDeadZoneLSH: slider 35", shown);
        Assert.Contains("ControllerDeadZoneRT: slider 45", shown);
    }

    [Fact]
    public void KeyOrMouseButtonInUseIsRefusedOnOk()
    {
        OpenKeyBindings();
        Run("click " + Rows + "Boost/KeyAssignedImage", "key A", "click Canvas/KeyBindings/OK");
        // A key or mouse button bound to two actions is refused with a message naming both, and
        // the file keeps Boost's default row.
        Assert.Contains("Invalid. The key 'A' is assigned to 2 activities.<br>('Left' , 'Boost')", Run("wait 0.3"));
        Run("key Return", "click " + Rows + "Boost/KeyAssignedImage", "key Mouse0", "click Canvas/KeyBindings/OK");
        Assert.Contains("Invalid. The Button 'Mouse Left' is assigned to 2 activities.<br>('Boost' , 'Use')", Run("wait 0.3"));
        Assert.Contains("\n2|32|-1|0|-1", KeyBindFile);
    }

    [Fact]
    public void UnbindShowsUnboundAndCancelDiscardsIt()
    {
        OpenKeyBindings();
        Run("click " + Rows + "Hold", "click Canvas/KeyBindings/Unbind");
        Assert.Contains("Are you sure you want to Unbind this key?", Run("wait 0.3"));
        Run("key Return");
        Assert.Contains("Hold/KeyAssignedDesc: \"<UNBOUND>\"", Run("show " + Rows + "Hold"));

        // Cancel discards the unbind, so the reopened window shows the original binding.
        Run("click Canvas/KeyBindings/Cancel", "wait 0.3", "click Canvas/MainMenuSettings/KeyBindings");
        Assert.Contains("Hold/KeyAssignedDesc: \"Mouse Right\"", Run("show " + Rows + "Hold"));
    }
}
