using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. It builds the scene, then runs the player's commands typed
/// on standard input, one a line (see Player).
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.BuildScene = Scene.Build;
        Engine.LoadScene("Main");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Player.Do(line);
        }
    }
}
