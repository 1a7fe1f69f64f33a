using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene afresh, with the selected level set and the log caught.</summary>
static class Play
{
    static StringWriter log;

    public static void Start(string scene, int level = 2)
    {
        Scenes.Register();
        LevelHandler.selectedLevel = level;
        Console.SetOut(log = new StringWriter());
        Engine.Begin(scene);
    }

    /// <summary>A scene of just the objects that a test makes.</summary>
    public static void Start(Action build)
    {
        Engine.Scenes["Test"] = build;
        Start("Test");
    }

    public static string Text { get { return log.ToString(); } }

    /// <summary>Checks the scene that is loaded and the lines that the log holds.</summary>
    public static void Loaded(string scene, params string[] lines)
    {
        Assert.Equal(scene, Engine.Scene);
        foreach (var line in lines) Assert.Contains(line, Text);
    }

    public static bool Shown(string name) { return Player.Enabled<MeshRenderer>(name); }
}
