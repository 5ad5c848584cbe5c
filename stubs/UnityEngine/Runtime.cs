// Plain stand-in for the Unity engine: time, input, logging, application, screen, player prefs, resources, canvases.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        internal static int frameCount { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        internal static void LogException(Exception e) => Console.Error.WriteLine("Exception: " + e);
    }

    public static class Application
    {
        public delegate void LowMemoryCallback();
        public static event LowMemoryCallback lowMemory;
        public static string persistentDataPath { get; internal set; }
        public static string streamingAssetsPath { get; internal set; }
        public static RuntimePlatform platform => OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// A fixed string in this stub; Unity returns the version set in the player settings.
        /// </summary>
        public static string version => "1.0.0";
        // Set by the host, as a device's connection would change it.
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        // Sends OnApplicationQuit to the live scripts and sets Host.QuitRequested; the host decides when to stop.
        public static void Quit() { Debug.Log("Application.Quit"); Host.Quit(); }
        public static void OpenURL(string url) { Host.LastOpenedUrl = url; Console.WriteLine("OpenURL: " + url); }
        internal static void ClearEvents() => lowMemory = null;
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1920;
        public static int height { get; internal set; } = 1080;
        /// <summary>
        /// The mode is ignored and the size changes at once; Unity applies a new resolution only
        /// after the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, FullScreenMode mode) { Screen.width = width; Screen.height = height; }
    }

    public static class ScreenCapture
    {
        // Writes an empty file (at once rather than at the end of the frame); nothing is drawn.
        public static void CaptureScreenshot(string filename) =>
            File.WriteAllBytes(Path.IsPathRooted(filename) ? filename : Path.Combine(Application.persistentDataPath, filename), new byte[0]);
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKeyUp(KeyCode k) => up.Contains(k);
        public static bool GetMouseButton(int b) => held.Contains(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonDown(int b) => down.Contains(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonUp(int b) => up.Contains(KeyCode.Mouse0 + b);
    }

    // Persisted as a JSON object in persistentDataPath/PlayerPrefs.json.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> data;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        static Dictionary<string, string> Data => data ??= File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
        internal static void Forget() => data = null;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Data.TryGetValue(key, out string v) ? v : defaultValue;
        public static void SetString(string key, string value) { Data[key] = value; Save(); }
        internal static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        // A registered prefab (built once, outside every scene), else null.
        public static Object Load(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject p) && p) return p;
            if (!prefabBuilders.TryGetValue(path, out Func<GameObject> build)) return null;
            Host.buildingPrefab = true;
            try { p = build(); } finally { Host.buildingPrefab = false; }
            p.prefabBuild = build;
            return prefabs[path] = p;
        }

        // Component T of a registered prefab's root; for asset types a blank placeholder named after the path.
        public static T Load<T>(string path) where T : Object
        {
            if (prefabBuilders.ContainsKey(path))
            {
                var p = (GameObject)Load(path);
                return typeof(T) == typeof(GameObject) || typeof(T) == typeof(Object) ? p as T : (T)(object)p.GetComponent(typeof(T));
            }
            // Unity's Resources.Load<T> gives null for any path with no asset under Resources;
            // here only these kinds of type get null, and every other type gets a placeholder.
            if (typeof(Component).IsAssignableFrom(typeof(T)) || typeof(T) == typeof(GameObject) || typeof(T).IsAbstract) return null;
            var o = (T)Activator.CreateInstance(typeof(T), true);
            o.name = Path.GetFileName(path);
            return o;
        }
        /// <summary>
        /// Nothing is unloaded and the operation is done at once; Unity's unloads assets that are
        /// no longer referenced and finishes later.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        internal void Done() => isDone = true;
    }

    public static class GUILayout
    {
        /// <summary>
        /// Every GUILayout call in this stub lays out and draws nothing, unlike Unity's
        /// immediate-mode GUI.
        /// </summary>
        public static void BeginArea(Rect r) { }
        public static void EndArea() { }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        public static void BeginVertical() { }
        public static void EndVertical() { }
        public static void FlexibleSpace() { }
        public static void Box(string text) { }
    }

    public sealed class Canvas : Behaviour
    {
        internal override bool NeedsRectTransform => true;
        public RenderMode renderMode { get; set; }
        public bool pixelPerfect { get; set; }
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        /// <summary>
        /// Does nothing here, as this stub computes no canvas layout.
        /// </summary>
        public static void ForceUpdateCanvases() { }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public sealed class CanvasRenderer : Component { }

    // Line count of the wrapped text, filled when a Text is measured.
    public sealed class TextGenerator
    {
        public int lineCount { get; internal set; }
    }
}
