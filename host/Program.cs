// Starts the game on the engine stand-in in StartScreen and reads commands, one per line, from
// standard input (see Commands.Help).
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Console.WriteLine(Commands.Help);
        Commands commands = Commands.Boot(Console.Out, Environment.TickCount);
        string line;
        while ((line = Console.ReadLine()) != null && commands.Run(line))
        {
        }
        Engine.Quit();
    }
}
