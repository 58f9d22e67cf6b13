using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game's statics and the stand-in's loop are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes on the stand-in's loop, on simulated time, with the console captured.
/// </summary>
static class Play
{
    public static StringWriter screen = new StringWriter();

    public static void Load(string scene)
    {
        Scenes.Setup();
        screen = new StringWriter();
        Console.SetOut(screen);
        SceneManager.LoadScene(Array.IndexOf(Scenes.buildOrder, scene));
        Engine.Frame(0);
    }

    /// <summary>
    /// Runs frames of a sixtieth of a second for the given time.
    /// </summary>
    public static void Run(float seconds)
    {
        for (var frame = 0; frame < seconds * 60; frame++)
            Engine.Frame(1 / 60f);
    }

    public static T Find<T>() => Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    public static string Shown(string name) => Engine.objects.First(o => o.name == name).GetComponent<Text>().text;
}
