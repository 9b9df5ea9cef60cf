/*
 * Exercises the in-world HUD, the escape menu, messages and focus regions after EnterWorld has
 * made a Normal game without the tutorial and teleported it to world 2. Tests mix host commands
 * with direct calls on Globals, such as issuing messages or setting energy. They then read the
 * host output, component state or the save folder's files to confirm what was shown, saved and
 * reloaded.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
    // A new game, teleported down to Metis
    void EnterWorld()
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Normal", "click Canvas/GameDifficulty/SkipTutorial", "click Canvas/GameDifficulty/Start", "wait 0.5",
            "click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1");
        Assert.Equal(2, Globals.DataStoreGeneral.CurrWorldID);
    }

    [Fact]
    public void EscOpensTheEscapeMenuAndSaveAndExitReturnsToTheMainMenu()
    {
        EnterWorld();
        Assert.Contains("Canvas/GUI_Hud/GUI_Messages", Run("show Canvas/GUI_Hud"));
        Assert.Contains("\"Save & Exit\"", Run("key Escape"));
        // The game is paused while the escape menu is open.
        Assert.Equal(0f, Time.timeScale);

        // Hover lights a button; Down selects Quit Game, Up Save & Exit again
        Run("hover Canvas/EscMenu/QuitGame");
        // Game.Find returns the scene object at the path, so the button's text colour can be read.
        EscMenuButton quit = Game.Find("Canvas/EscMenu/QuitGame").GetComponent<EscMenuButton>();
        Assert.Equal(Globals.GUIController.OrangeLightColor, quit.Text.color);
        Run("key DownArrow");
        Assert.Equal(1, Globals.GUIController._EscMenu.GetComponent<EscMenu>().selectedButton);
        Run("key UpArrow");

        // A message and 50 energy are set just before Save & Exit, so the checks below show that
        // both were written.
        Globals.DataStorePirateMessages.IssueMsg(5, false, false);
        Globals.DataStoreGeneral.CurrEnergy = 50;
        string exit = Run("key Return", "frames 2");
        Assert.Contains("\"New Game\"", exit);
        Assert.Contains("(gone) Canvas/EscMenu", exit);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(-1, Globals.DataStoreGeneral.CurrWorldID);
        Assert.DoesNotContain("GUI_Messages", Run("show Canvas/GUI_Hud"));
        // The message log and the game's own data were saved
        Globals.DataStorePirateMessages.Load();
        Assert.Single(Globals.DataStorePirateMessages.Messages);
        Globals.DataStoreGeneral.CurrEnergy = 0;
        Globals.DataStoreGeneral.LoadGameData();
        Assert.Equal(50, Globals.DataStoreGeneral.CurrEnergy);

        // On the main menu, Escape leaves the escape menu closed.
        Run("key Escape");
        Assert.False(Globals.GUIController.IsPanelOpen(Consts.GUI_PANELS.ESC_MENU));
    }

    [Fact]
    public void QuitGameQuitsWithStatusZero()
    {
        EnterWorld();
        Run("key Escape");
        // The host prints the status the game quit with.
        Assert.Contains("quit, status 0", Run("click Canvas/EscMenu/QuitGame"));
    }

    [Fact]
    public void AnIssuedMessageIsListedSelectedAndFlashesUntilAnotherIsClicked()
    {
        EnterWorld();
        Globals.DataStorePirateMessages.IssueMsg(5, false, false);
        // A frame between the two issues lets the first item appear, so the second becomes Msg_1,
        // the current item, with its flash on.
        Run("frames 1");
        Globals.DataStorePirateMessages.IssueMsg(7, false, false);
        string shown = Run("frames 1");
        Assert.Contains("Canvas/GUI_Hud/GUI_Messages/MessageContainer/Msg_1/Text: \"" + Globals.DataStorePirateMessages.GetMsgText(7), shown);
        GUI_Messages messages = Globals.GUI_Messages;
        Assert.Equal(1, messages.CurrItem);
        HUDMsgFlash flash = Game.Find("Canvas/GUI_Hud/GUI_Messages/MessageContainer/Msg_1").GetComponent<HUDMsgFlash>();
        Assert.True(flash.enabled);

        // Clicking Msg_0 selects it, stops Msg_1's flash, moves the selection overlay under the
        // first child and sets the HUD tab order index to 2.
        Run("click Canvas/GUI_Hud/GUI_Messages/MessageContainer/Msg_0");
        Assert.Equal(0, messages.CurrItem);
        Assert.False(flash.enabled);
        Assert.Equal(messages.MessageContainer.transform.GetChild(0), messages.SelectedItemOverlay.transform.parent);
        Assert.Equal(2, Globals.GUI_Hud.TabOrderIdx);
    }

    [Fact]
    public void AClickedMessageIsSavedReadAndShowsReadAfterLoadGame()
    {
        EnterWorld();
        Globals.DataStorePirateMessages.IssueMsg(8, false, false);
        Run("frames 1", "click Canvas/GUI_Hud/GUI_Messages/MessageContainer/Msg_0", "key Escape", "click Canvas/EscMenu/SaveExit");
        // The message file must begin with exactly these raw values after the click and the save.
        Assert.StartsWith("8|1|1|", File.ReadAllText(Path.Combine(Home, ".local/share/Game/GameSaves/GameSave_00001/GamePirateMessageData.dat")));

        Run("click Canvas/MainMenu/LoadGame", "click Canvas/MainMenuGameSelect/LoadButton", "wait 0.3",
            "click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1");
        HUDMsgItem item = Game.Find("Canvas/GUI_Hud/GUI_Messages/MessageContainer/Msg_0").GetComponent<HUDMsgItem>();
        // After loading and teleporting again, the text colour must match what GetMsgTextColor
        // returns for the arguments shown.
        Assert.Equal(Globals.DataStorePirateMessages.GetMsgTextColor(true, 2, false), item.Text.color);
    }

    [Fact]
    public void ClicksOnTheHudRegionsMoveItsFocus()
    {
        EnterWorld();
        Run("click Canvas/GUI_Hud/GUI_Backpack");
        // The focus rectangle is reparented under the clicked region, so its parent's name tells
        // which region has focus.
        Assert.Equal("GUI_Backpack", Globals.GUI_Hud.FocusRectHUD.transform.parent.name);
        // The map's region pauses the game until another region has the focus
        Run("click Canvas/GUI_Hud/MiniMap");
        Assert.Equal("MiniMap", Globals.GUI_Hud.FocusRectHUD.transform.parent.name);
        Assert.Equal(0f, Time.timeScale);
        Run("click Canvas/GUI_Hud/GUI_Messages");
        Assert.Equal("GUI_Messages", Globals.GUI_Hud.FocusRectHUD.transform.parent.name);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheControllerTesterAndTheGameErrorAnswerTheirKeys()
    {
        // With the tester switch, a held pad button prints its state.
        Start("--controller", Consts.COMMAND_LINE_ARG_CONTROLLER_TESTER);
        Assert.Contains("Button00 = True", Run("hold JoystickButton0"));
        Run("release JoystickButton0");

        // The error object is activated by hand, after which the pad input makes the game quit
        // with status 5.
        Game.Find("Canvas/ClickToCloseGameError").SetActive(true);
        Assert.Contains("quit, status 5", Run("pad 22"));
    }
}
