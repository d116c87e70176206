using System;
using UnityEngine;

/// <summary>
/// The start: registers the game's scenes with the Unity stand-in, opens the scene named on the
/// command line ("login" when none is) and runs the player loop, reading the touch-screen
/// stand-in's commands from standard input.
/// </summary>
public static class Start
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        TouchScreen.Run(args.Length > 0 ? args[0] : Scenes.Login, Console.In, Console.Out);
    }
}
