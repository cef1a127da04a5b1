// Starts the game on the engine stand-in in StartScreen and reads commands, one per line, from
// standard input (see Commands.Help). An optional argument seeds the random numbers.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Console.WriteLine(Commands.Help);
        Commands commands = Commands.Boot(Console.Out, args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount);
        string line;
        while ((line = Console.ReadLine()) != null && commands.Run(line))
        {
        }
        Engine.Quit();
    }
}
