using System;
using UnityEngine;

/// <summary>
/// The start: loads the first scene, then runs the commands read from standard input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Shell shell = new Shell(Console.Out, "game.prefs");
        shell.Start();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            shell.Do(line);
        }
        Engine.FlushLog();
        PlayerPrefs.Save();
    }
}
