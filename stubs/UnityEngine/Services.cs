// Stand-in for the 2D engine's services: the clock, the log, PlayerPrefs (kept in a file under
// Application.persistentDataPath, which the GAME_DATA_PATH environment setting may point elsewhere),
// Application and its scene loading, Resources (TextAssets from the Resources folder, blank
// placeholders for everything else), Screen, Input, SystemInfo, Camera and IMGUI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }

        internal static void Advance(float seconds)
        {
            frameCount++;
            unscaledDeltaTime = seconds;
            realtimeSinceStartup += seconds;
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { timeScale = 1f; time = deltaTime = unscaledDeltaTime = realtimeSinceStartup = 0f; frameCount = 0; }
    }

    public static class Debug
    {
        public static bool quiet = Environment.GetEnvironmentVariable("GAME_QUIET") != null;
        public static void Log(object message) { if (!quiet) Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
        static Dictionary<string, string> Values { get { if (values == null) Load(); return values; } }

        internal static void Load()
        {
            values = new Dictionary<string, string>();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] kv = line.Split('\t');
                if (kv.Length == 2) values[Decode(kv[0])] = Decode(kv[1]);
            }
        }
        static string Encode(string s) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(s)); }
        static string Decode(string s) { return Encoding.UTF8.GetString(Convert.FromBase64String(s)); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Values) lines.Add(Encode(kv.Key) + "\t" + Encode(kv.Value));
            File.WriteAllLines(FilePath, lines);
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string v; int i;
            return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : defaultValue;
        }
        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            string v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); }
        public static void DeleteAll() { Values.Clear(); }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string scene;
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate = -1;
        /// <summary>What the code asked of the device: URLs opened, screenshots, quit.</summary>
        public static readonly List<string> requests = new List<string>();
        public static bool quitRequested;

        public static string persistentDataPath
        {
            get
            {
                return Environment.GetEnvironmentVariable("GAME_DATA_PATH")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
            }
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation load = new AsyncOperation { scene = name, progress = 0.9f };
            Engine.loads.Add(load);
            return load;
        }
        /// <summary>
        /// OpenURL and CaptureScreenshot only record the request in requests, and Quit only sets
        /// quitRequested; Unity opens the link, writes the image file or closes the player.
        /// </summary>
        public static void OpenURL(string url) { requests.Add("OpenURL " + url); }
        public static void CaptureScreenshot(string file) { requests.Add("CaptureScreenshot " + file); }
        public static void Quit() { quitRequested = true; }
        internal static void Reset()
        {
            loadedLevelName = "";
            requests.Clear();
            quitRequested = false;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>Prefabs by path, as the editor would hold them; a path with none loads a blank placeholder.</summary>
        public static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        /// <summary>
        /// A path with no entry in prefabs and no matching text file yields a new blank object that
        /// is then cached in prefabs, where Unity returns null; here only a missing TextAsset gives
        /// null.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            Object found;
            if (prefabs.TryGetValue(path, out found)) return found;
            foreach (string ext in new[] { ".xml", ".txt", ".json", ".bytes" })
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                if (File.Exists(file) && type.IsAssignableFrom(typeof(TextAsset)))
                    return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
            }
            string name = Path.GetFileName(path);
            if (type == typeof(GameObject) || type == typeof(Object)) found = new GameObject(name, true);
            else if (typeof(Component).IsAssignableFrom(type)) found = new GameObject(name, true).AddComponent(type);
            else if (type == typeof(TextAsset)) return null;
            else { found = (Object)Activator.CreateInstance(type, true); found.name = name; }
            prefabs[path] = found;
            return found;
        }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1f }; }
    }

    public static class Screen
    {
        public static int width = 480, height = 800;
        public static int sleepTimeout;
        /// <summary>
        /// The fullscreen argument is ignored here; Unity also switches fullscreen mode.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static int pressedFrame = -1;
        public static IMECompositionMode imeCompositionMode;
        public static bool multiTouchEnabled = true;

        /// <summary>Presses a key for the next frame, as a player would.</summary>
        public static void Press(KeyCode key) { down.Add(key); pressedFrame = Time.frameCount + 1; }
        public static bool GetKeyDown(KeyCode key) { return Time.frameCount == pressedFrame && down.Contains(key); }
        /// <summary>
        /// GetKey is true only on the frame after Press, like GetKeyDown; in Unity it stays true
        /// for every frame the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) { return GetKeyDown(key); }
        internal static void Reset() { down.Clear(); }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }

    public class Camera : Behaviour
    {
        static Camera mainOne;
        public float orthographicSize = 1f;
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        /// <summary>
        /// Unity gives the camera tagged MainCamera, or null when there is none; this stub makes a
        /// camera object on first use and keeps it.
        /// </summary>
        public static Camera main { get { return mainOne ?? (mainOne = new GameObject("Main Camera", true).AddComponent<Camera>()); } }
        public static Camera mainCamera { get { return main; } }

        /// <summary>An orthographic camera at the origin whose half-height is orthographicSize.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float unit = pixelHeight / (2f * orthographicSize);
            return new Vector3(pixelWidth / 2f + p.x * unit, pixelHeight / 2f + p.y * unit, p.z);
        }
    }

    public class GUIStyle { public int fontSize; }
    public class GUISkin { public GUIStyle textField = new GUIStyle(), textArea = new GUIStyle(); }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static string TextField(Rect position, string text, int maxLength) { return text; }
        public static string TextArea(Rect position, string text, int maxLength) { return text; }
    }

    public class TouchScreenKeyboard { public string text = ""; }
}
