// Test helper: a fresh world on the engine stand-in, with its own saved preferences, booted as the
// host boots it, and what the host would print collected in Output.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class World
{
    public readonly StringWriter Output = new StringWriter();
    public readonly Commands Commands;

    public World(int seed = 1, bool keepPrefs = false)
    {
        string prefs = Path.Combine(Path.GetTempPath(), "traintrack-tests.prefs");
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
        if (!keepPrefs)
        {
            File.Delete(prefs);
        }
        Commands = Commands.Boot(Output, seed);
    }

    // Runs host commands, one per line, and returns what they printed.
    public string Play(params string[] lines)
    {
        int start = Output.GetStringBuilder().Length;
        foreach (string line in lines)
        {
            Commands.Run(line);
        }
        return Output.ToString().Substring(start);
    }

    // New game on Easy, through to the drawn board.
    public string NewBoard()
    {
        return Play("click Start", "button New Game", "button Easy", "wait 5");
    }
}
