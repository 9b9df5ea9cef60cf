/*
 * Runs the game in demo mode. OK on the welcome window sends the typed email in an upload line
 * with a 32-digit hex value, and Cancel quits with status 6. The consent box shown before a new
 * game starts on, and turning it off sets DontSendTestInfo. A demo link button opens its own link.
 */
using System.IO;
using System.Linq;
using Xunit;

public class DemoTests : GameTest
{
    [Fact]
    public void WelcomeSendsTheEmailAndTheConsentStandsBeforeNewGame()
    {
        Start("--demo");
        Assert.Contains("Welcome to the demo", Run("show Canvas/DEMO"));
        Run("click Canvas/DEMO/TheEmail", "type tester@example.org");
        Assert.Contains("(gone) Canvas/DEMO\n", Run("click Canvas/DEMO/OK", "wait 1"));
        string uploads = File.ReadAllText(Directory.GetFiles(Home, "StatsUploads.txt", SearchOption.AllDirectories).Single());
        Assert.Matches(@"TYPE11\|[0-9A-F]{32}\|tester@example.org", uploads);

        Assert.Contains("Canvas/GDPR_DEMO/SendTestInfo: toggle on", Run("click Canvas/MainMenu/NewGame"));
        Run("click Canvas/GDPR_DEMO/SendTestInfo");
        string next = Run("click Canvas/GDPR_DEMO/OK", "wait 1");
        Assert.Contains("(gone) Canvas/GDPR_DEMO\n", next);
        Assert.Contains("Canvas/GameDifficulty/Start/Text", next);
        Assert.True(Globals.DataStoreGeneral.Settings.DontSendTestInfo);
    }

    [Fact]
    public void CancelOnTheWelcomeQuitsWithStatus6()
    {
        Start("--demo");
        Assert.Contains("quit, status 6", Run("click Canvas/DEMO/Cancel", "wait 1"));
    }

    [Fact]
    public void DemoLinkClickOpensItsOwnLink()
    {
        Start("--demo");
        Run("click Canvas/DEMO/OK", "wait 1");
        // Console output goes to a writer to catch the OpenURL line, and is put back in finally so
        // that a failing click still leaves later tests writing to the real console.
        TextWriter stdout = System.Console.Out;
        var console = new StringWriter();
        System.Console.SetOut(console);
        try
        {
            Run("click Canvas/MainMenu/DemoLinks/Discord");
        }
        finally
        {
            System.Console.SetOut(stdout);
        }
        Assert.Contains("OpenURL: " + Consts.DEMO_LINKS[1], console.ToString());
    }
}
