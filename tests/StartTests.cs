/*
 * Checks that a started game shows a main menu with New Game and Quit, and that Quit exits with
 * status 0.
 */
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void StartsToTheMainMenuAndQuitsFromIt()
    {
        Start();
        string menu = Run("show Canvas/MainMenu");
        Assert.Contains("\"New Game\"", menu);
        Assert.Contains("\"Quit\"", menu);

        Assert.Contains("quit, status 0", Run("click Canvas/MainMenu/Quit"));
        Assert.True(Game.Quit);
    }
}
