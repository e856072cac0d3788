using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the game in the host, as on a player's device: the game's statics as the
/// program starts them, the given prefs, then the first scene.
/// </summary>
public class Session
{
    public readonly StringWriter Output = new StringWriter();
    readonly Shell shell;

    public Session(params string[] prefs) : this(1, prefs) { }

    /// <summary>The seed makes the game's random draws (laps, odds) repeat from run to run.</summary>
    public Session(int seed, params string[] prefs) : this(seed, null, prefs) { }

    /// <summary>A test's own small scene instead of the game's first one.</summary>
    public Session(Action scene, params string[] prefs) : this(1, scene, prefs) { }

    Session(int seed, Action scene, string[] prefs)
    {
        foreach (Type type in typeof(GuiController).Assembly.GetTypes().Where(t => t.Namespace == null && !t.Name.Contains("<")))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
            if (type.TypeInitializer != null)
            {
                type.TypeInitializer.Invoke(null, null);
            }
        }
        UnityEngine.Random.InitState(seed);
        shell = new Shell(Output);
        foreach (string pref in prefs)
        {
            PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
        }
        if (scene == null)
        {
            shell.Start();
            return;
        }
        Engine.AddScene("Test", scene);
        Application.LoadLevel("Test");
        Engine.Frame();
    }

    public Session Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            shell.Do(command);
        }
        return this;
    }

    /// <summary>From the menu: the mode, the dog shown first, Play, then to the start signal.</summary>
    public Session Race(string mode)
    {
        return Do("click Play", "click " + mode, "click Play", "wait 7.5");
    }

    /// <summary>Holds the screen until a result panel shows, a minute at most.</summary>
    public Session HoldToTheEnd()
    {
        Do("hold");
        for (int i = 0; i < 60 && !Find("GameOver").activeInHierarchy && !Find("MissionComplete").activeInHierarchy; i++)
        {
            Do("wait 1");
        }
        return Do("release");
    }

    public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    public static T Get<T>(string name) { return Find(name).GetComponent<T>(); }

    /// <summary>The active object of that name, else the first one.</summary>
    public static GameObject Find(string name)
    {
        GameObject[] named = Engine.Objects().Where(o => o.name == name).ToArray();
        return named.FirstOrDefault(o => o.activeInHierarchy) ?? named.FirstOrDefault();
    }

    public static string Text(string name) { return Find(name).GetComponent<Text>().text; }

    /// <summary>Active, and neither scaled to zero nor moved off screen.</summary>
    public static bool Shown(string name) { return Find(name).activeInHierarchy && Shell.Hidden(Find(name)) == null; }

    public static bool Logged(string line) { return Engine.Lines.Contains(line); }

    public void NoErrors() { Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors)); }
}
