// Stand-in for the Unity engine: only what the scripts use; it plays no scene and opens nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Behaviour
{
    public GameObject gameObject;
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    public static void print(object message) => Console.WriteLine(message);
}

public class Camera : Behaviour { public bool hdr; }

public class GUITexture : Behaviour { public Rect pixelInset; }

public record struct Rect(float x, float y, float width, float height);

public class GameObject
{
    List<Behaviour> components = new();

    public T AddComponent<T>() where T : Behaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

/// <summary>
/// This stub fixes the width at 800 and lets code write it, unlike Unity, which reports the actual
/// screen width.
/// </summary>
public static class Screen { public static int width = 800; }

public static class Time { public static float timeScale = 1; }

public static class AudioListener { public static float volume = 1; }

public static class PlayerPrefs
{
    /// <summary>
    /// Values live in memory for one run only, unlike Unity, which keeps PlayerPrefs between
    /// sessions.
    /// </summary>
    static Dictionary<string, int> store = new();

    public static int GetInt(string key, int defaultValue) => store.GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) => store[key] = value;
}

public static class Application
{
    public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + name);

    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

    public static void Quit() => Console.WriteLine("Quit");
}
