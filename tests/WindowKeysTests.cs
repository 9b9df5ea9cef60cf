using Xunit;

public class WindowKeysTests : GameTest
{
    [Fact]
    public void KeysActOnTheWindowInFrontOnce()
    {
        Start("");
        // The Return that opens New Game only opens it; the window's setup shows the description
        Assert.Contains("Canvas/GameDifficulty/DiffText: \"More enemies", Run("key Return"));

        // Over the window the console alone takes Down, Return and Esc
        Run("key BackQuote", "key DownArrow", "key Return", "wait 0.5");
        Assert.Contains("(gone) Canvas/DevConsole\n", Run("key Escape", "wait 0.5"));
        Assert.True(Globals.GUIController.IsPanelOpen(Consts.GUI_PANELS.GAME_DIFFICULTY));

        // From Start, up past Skip Tutorial to Insane, picked, then started
        Assert.Contains("'Insane' difficulty", Run("key UpArrow", "key UpArrow", "key Return", "key Return", "wait 0.5"));

        // Opened again, the window does not take the Return that opened it
        Run("click Canvas/InfoBox/Button1", "key Escape", "wait 0.5", "key Return", "wait 0.5");
        Assert.True(Globals.GUIController.IsPanelOpen(Consts.GUI_PANELS.GAME_DIFFICULTY));

        // The d-pad and an arrow key each move one row in the key list
        Run("key Escape", "wait 0.5", "click Canvas/MainMenu/Settings", "click Canvas/MainMenuSettings/KeyBindings");
        Assert.Contains("for 'Boost'", Run("pad 3", "key DownArrow", "key Return"));

        // With a controller plugged in, the key list is set up for it as it opens
        Start("--controller");
        Assert.Contains("\"Controller (XBOX)\"", Run("click Canvas/MainMenu/Settings", "click Canvas/MainMenuSettings/KeyBindings"));
        Assert.False(Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().ControllerDisablePanel2.activeSelf);
    }

    [Fact]
    public void TheConsoleOverAWindowTakesThePadAlone()
    {
        Start("", "--controller");
        // Over New Game, A starts no game and B closes the console only
        Run("frames 2", "pad 0", "key BackQuote", "pad 0", "wait 0.5", "pad 1", "wait 0.5");
        Assert.False(Globals.GUIController.IsPanelOpen(Consts.GUI_PANELS.DEV_CONSOLE));
        Assert.True(Globals.GUIController.IsPanelOpen(Consts.GUI_PANELS.GAME_DIFFICULTY));
        Assert.Equal(-1, Globals.DataStoreGeneral.CurrGameID);
    }
}
