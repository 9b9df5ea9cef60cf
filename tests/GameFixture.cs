using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game in the host with its own empty home folder, so each test begins at a first
/// start.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string Home = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
    protected Host Game;

    protected GameTest()
    {
        Directory.CreateDirectory(Home);
        Environment.SetEnvironmentVariable("HOME", Home);
    }

    protected Host Start(params string[] switches)
    {
        Game = new Host(switches);
        return Game;
    }

    /// <summary>Runs command lines and returns what the host printed.</summary>
    protected string Run(params string[] lines)
    {
        Game.Take();
        foreach (string line in lines)
        {
            Game.Run(line);
        }
        return Game.Take();
    }

    public void Dispose()
    {
        Directory.Delete(Home, true);
    }
}
