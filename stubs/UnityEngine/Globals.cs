// Stands in for the Unity engine's global services: Time, Physics, Screen, Application, PlayerPrefs, Input and Gizmos.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        /// <summary>Game time advances by the frame's time multiplied by this.</summary>
        public static float timeScale = 1;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1024;
        public static int height { get; private set; } = 768;

        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = string.Empty;

        /// <summary>Empties the scene and builds the named one, at the end of this frame.</summary>
        public static void LoadLevel(string name) { Engine.LoadLater(name, false); }

        public static void LoadLevel(int index)
        {
            LoadLevel(index >= 0 && index < Engine.scenes.Count ? Engine.scenes[index].Key : string.Empty);
        }

        /// <summary>Builds the named scene beside what is there, at the end of this frame.</summary>
        public static void LoadLevelAdditive(string name) { Engine.LoadLater(name, true); }
    }

    /// <summary>Saved values, kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : string.Empty; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    /// <summary>The mouse, as the host sets it through Engine.Mouse.</summary>
    public static class Input
    {
        internal static bool pressed, wasPressed;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button) { return button == 0 && pressed; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && pressed && !wasPressed; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !pressed && wasPressed; }
    }

    public static class Gizmos
    {
        /// <summary>An editor drawing: nothing is drawn here.</summary>
        public static void DrawIcon(Vector3 center, string name) { }
    }
}
