// Stand-in for the Unity engine's static services: Time, Input, PlayerPrefs (kept in memory),
// Application (records the level it is asked for; no scenes exist), Cursor, quality and render
// settings.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;

        internal static void Reset()
        {
            deltaTime = time = 0;
            timeScale = 1;
        }
    }

    public enum KeyCode { None, A, D, E, F, G, N, S, T, W, Space, Escape, Tab, LeftShift, LeftControl, Mouse0 }

    /// <summary>Keys are held for one frame by Engine.Frame; down and up come from the change
    /// since the previous frame. Axes set here hold for the next frame.</summary>
    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        internal static void Hold(KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        internal static void Reset()
        {
            held.Clear();
            before.Clear();
            axes.Clear();
        }

        public static void SetAxis(string name, float value) => axes[name] = value;
        internal static void ClearAxes() => axes.Clear();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
        public static bool GetKey(string name) => GetKey(Code(name));
        public static bool GetKeyDown(string name) => GetKeyDown(Code(name));
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);

        /// <summary>Unity's key names: "w", "left shift".</summary>
        static KeyCode Code(string name) =>
            Enum.Parse<KeyCode>(string.Concat(name.Split(' ').Select(w => char.ToUpper(w[0]) + w.Substring(1))));
    }

    /// <summary>Kept in memory; a missing key gives 0. Ints and floats are stored apart.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static float GetFloat(string key) => floats.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void SetFloat(string key, float value) => floats[key] = value;

        public static void DeleteAll()
        {
            ints.Clear();
            floats.Clear();
        }
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static string openedURL;

        /// <summary>No scene is loaded, since none exist: the name is recorded and every object
        /// not kept by DontDestroyOnLoad is destroyed.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            foreach (var o in Engine.objects.Where(o => !o.kept)) Object.Destroy(o);
        }

        public static void LoadLevelAsync(string name) => LoadLevel(name);

        /// <summary>Records and prints the address; opens nothing.</summary>
        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("OpenURL " + url);
        }
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel = QualityLevel.Good;
        public static float shadowDistance;
        public static int vSyncCount;
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
    }
}
