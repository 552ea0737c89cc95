// Plays the engine's part: reads one event a line and starts the scripts as Unity would.
using System;
using System.Reflection;
using UnityEngine;

// Each line is one event: a word, a space, then its argument. Reading stops at end of input.
for (string line; (line = Console.ReadLine()) != null;)
{
    // A limit of 2 keeps names with spaces, such as "Back to Main Menu", whole in e[1].
    var e = line.Split(' ', 2);
    // A new object is made for each event, so only static state carries from line to line.
    var gameObject = new GameObject();
    if (e[0] == "glowing")
    {
        PlayerPrefs.SetInt("glowing", int.Parse(e[1]));
        var glow = gameObject.AddComponent<glowCamera>();
        glow.cam = gameObject.AddComponent<Camera>();
        glow.bloom = gameObject.AddComponent<MonoBehaviour>();
        glow.Start();
        Console.WriteLine($"hdr {glow.cam.hdr} bloom {glow.bloom.enabled}");
    }
    else
    {
        gameObject.AddComponent<GUITexture>();
        var press = gameObject.AddComponent<mousePress>();
        press.button = e[1];
        // For example, "click restartGame" invokes restartGame, "down Restart" invokes
        // OnMouseDown, and any other word invokes OnMouseUp.
        var message = e[0] == "click" ? e[1] : e[0] == "down" ? "OnMouseDown" : "OnMouseUp";
        // Non-public methods are searched too, so private message handlers are found. An unknown
        // name gives null, and Invoke then throws.
        typeof(mousePress).GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(press, null);
    }
    Console.WriteLine($"timeScale {Time.timeScale} volume {AudioListener.volume} paused {PauseMenu.paused} updateScore {score.updateScore} up {mousePress.up} down {mousePress.down} left {mousePress.left} right {mousePress.right}");
}
