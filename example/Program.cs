// The start: plays Unity's part for the game's scripts. It loads SCENE (default "levels"), runs
// the frame loop in real time and reads the player's lines from the console without stopping it;
// the program ends when its input ends.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

var first = args.Length > 0 ? args[0] : "levels";
var index = Array.IndexOf(Scenes.buildOrder, first);
if (index < 0)
{
    Console.Error.WriteLine("scenes: " + string.Join(" ", Scenes.buildOrder));
    return 1;
}
Scenes.Setup();
SceneManager.LoadScene(index);

var typed = new BlockingCollection<string>();
new Thread(() =>
{
    for (string line; (line = Console.ReadLine()) != null;)
        typed.Add(line);
    typed.CompleteAdding();
}) { IsBackground = true }.Start();

// One typed line a frame, about 60 frames a second.
var clock = Stopwatch.StartNew();
var last = 0f;
while (!typed.IsCompleted)
{
    if (typed.TryTake(out var line))
        Scenes.Input(line);
    var now = (float)clock.Elapsed.TotalSeconds;
    Engine.Frame(now - last);
    last = now;
    Thread.Sleep(16);
}
return 0;
