using System;
using UnityEngine;

/// <summary>
/// The start: builds the game's scene (or, with "samples", the tween samples' scene), runs its first
/// frame and then one command a line from standard input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "samples") SampleScene.Build();
        else GameScene.Build();
        EngineHost.Frame();
        Console.WriteLine("Ready. " + PlayHost.Help);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!PlayHost.Run(line)) break;
        }
    }
}
