// Stand-in for the engine (not the engine itself): time, preferences, scene loading, input and
// the device. What a person would see or hear of the host prints one line on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    /// <summary>Keeps ints and strings by key for the run; a missing key reads 0 or "".</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void Save() { }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        /// <summary>The load takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.pendingLevel = index;
        }

        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = Array.FindIndex(Engine.buildSettings, scene => scene.name == name);
        }

        public static void OpenURL(string url)
        {
            Engine.Print("url " + url);
        }

        public static void Quit()
        {
            Engine.Print("quit");
        }
    }

    public enum KeyCode { Escape = 27 }

    /// <summary>A key press lasts one frame, so it is both down and held in that frame.</summary>
    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.pressed.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.pressed.Contains(key);
        }
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }

        public static void StartActivityIndicator()
        {
            Engine.Print("spinner");
        }
    }
}
