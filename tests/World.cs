// Test helper: a fresh world on the engine stand-in, with its own saved preferences, booted as the
// host boots it, and what the host would print collected in Output.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
        // A fresh start of the program: the game's statistics are made anew from the saved ones.
        typeof(GameStatisticsModel).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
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

    // A saved game at this board, loaded and drawn: the first seed whose cell right of the start is
    // open and whose board holds the needed piece types.
    public static World At(int game, int level = 0, int difficulty = 0, int lives = 4, params int[] needs)
    {
        for (int seed = 1; ; seed++)
        {
            World world = new World(seed);
            foreach (var (key, value) in new[] { ("hiScore", 1), ("game", game), ("level", level), ("difficulty", difficulty), ("lives", lives), ("slowTracksMaximum", 2), ("cloudTracksMaximum", 2) })
            {
                PlayerPrefs.SetInt(key, value);
            }
            PlayerPrefs.Save();
            world.Play("click Start", "button Load Game", "wait 5");
            if (Board.GamePieces[1, Board.startModel.StartPoint].Status != GamePieceModel.statuses.connected && needs.All(Has))
            {
                return world;
            }
        }
    }

    public static GameBoardModel Board
    {
        get { return GameBoardModel.Instance; }
    }

    public static GameStatisticsModel Stats
    {
        get { return GameStatisticsModel.Instance; }
    }

    private static bool Has(int type)
    {
        return Board.GamePieces.Cast<GamePieceModel>().Any(p => p.PieceType == type && p.Status != GamePieceModel.statuses.connected);
    }

    // The first unconnected cell holding one of these piece types.
    public static (int x, int y) Find(params int[] types)
    {
        for (int x = 0; x < Board.BoardWidth; x++)
        {
            for (int y = 0; y < Board.BoardHeight; y++)
            {
                if (types.Contains(Board.GamePieces[x, y].PieceType) && Board.GamePieces[x, y].Status != GamePieceModel.statuses.connected)
                {
                    return (x, y);
                }
            }
        }
        throw new InvalidOperationException("no such piece on the board");
    }

    // Drags the piece of this type into the open cell right of the start, where it connects.
    public (int x, int y) Connect(params int[] types)
    {
        var (x, y) = Find(types);
        Play("drag " + x + " " + y + " 1 " + Board.startModel.StartPoint);
        return (1, Board.startModel.StartPoint);
    }

    public static string Text(string name)
    {
        Component holder = GameObject.Find(name).GetComponent("Text") ?? GameObject.Find(name).GetComponent("TextMesh");
        return (holder as UnityEngine.UI.Text)?.text ?? ((TextMesh)holder).text;
    }
}
