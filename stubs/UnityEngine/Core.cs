// Stand-in for the Unity engine's services: Time, Debug (to the console), Application, PlayerPrefs (a file),
// Resources (files under Resources/, blank placeholders for art), Input (fed by typed "key" lines) and Screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// The player loop's clock, logging, fixed platform facts, saved settings, file-backed loading
    /// and typed input stand in for the engine. Time moves only when Advance is called, and Input
    /// forgets its keys and touches at EndFrame. PlayerPrefs reads its file once on first use and
    /// then works from memory.
    /// </summary>
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
        public static string persistentDataPath
        {
            get { string p = Path.Combine(AppContext.BaseDirectory, "PersistentData"); Directory.CreateDirectory(p); return p; }
        }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static string version { get { return "1.0.0"; } }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// A local network is reported whatever the machine's state, where Unity gives the real
        /// state.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        public static void Quit() { UnityPlayer.Quit(); }
    }

    // Kept in a file under persistentDataPath, one "key<TAB>type<TAB>value" line each.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t"); }
        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length) { i++; sb.Append(s[i] == 'n' ? '\n' : s[i] == 't' ? '\t' : s[i]); }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }
        /// <summary>
        /// The file is rewritten on every set, where Unity writes on Save or quit.
        /// </summary>
        static void Set(string key, string value) { Values[key] = value; Save(); }
        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        /// <summary>
        /// Every value is kept as text, so a number stored by SetString is read here, where Unity
        /// gives the default for a key of another type.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0)
        {
            string s; int v;
            return Values.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
        }
        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string s; float v;
            return Values.TryGetValue(key, out s) && float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }
        public static string GetString(string key, string defaultValue = "")
        {
            string s;
            return Values.TryGetValue(key, out s) ? s : defaultValue;
        }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in Values) sb.Append(kv.Key).Append('\t').Append(Escape(kv.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString());
        }
    }

    public class TextAsset : Object
    {
        public readonly byte[] bytes;
        public TextAsset(string name, byte[] bytes) { this.name = name; this.bytes = bytes; }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    // Reads Resources/<path>.* beside the program: text, XML and bytes give a TextAsset; art with no file is a blank placeholder.
    public static class Resources
    {
        static readonly string[] textKinds = { ".txt", ".xml", ".bytes", ".json", ".csv", ".lua" };
        public static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        static string FindFile(string path)
        {
            foreach (string ext in textKinds)
            {
                string f = Path.Combine(Root, path + ext);
                if (File.Exists(f)) return f;
            }
            return null;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            string file = FindFile(path);
            if (file != null && type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
            if (type == typeof(TextAsset)) return null;
            string name = Path.GetFileName(path);
            // A material the art has is named by a .mat file (its look is not kept).
            if (type.IsAssignableFrom(typeof(Material)) && File.Exists(Path.Combine(Root, path + ".mat"))) return new Material() { name = name };
            if (type.IsAssignableFrom(typeof(GameObject))) return Prefab.Load(path) ?? Placeholder(name);
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
            Object blank = (Object)Activator.CreateInstance(type);
            blank.name = name;
            return blank;
        }

        // A prefab asset standing in for art that has no file: not in the scene, blank parts made on demand.
        public static GameObject Placeholder(string name)
        {
            GameObject go = new GameObject(name);
            go.placeholder = true;
            UnityPlayer.Unregister(go);
            return go;
        }

        public static void UnloadAsset(Object asset) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        // The typed clicks are light touches on a screen that senses no pressure.
        public float pressure;
        public float maximumPossiblePressure;
    }

    // Fed by the typed "key" lines: a key is down for one frame; a typed "click" is a touch that ends in that frame.
    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly List<Touch> touches = new List<Touch>();
        internal static void Press(KeyCode key) { down.Add(key); }
        internal static void Touch(Vector2 position) { touches.Add(new Touch { position = position, phase = TouchPhase.Ended }); }
        internal static void EndFrame() { down.Clear(); touches.Clear(); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        /// <summary>
        /// A held button counts only in the frame it is typed, where Unity's GetMouseButton stays
        /// true while the button is held.
        /// </summary>
        public static bool GetMouseButton(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1280 by 720, where Unity gives the real window's size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    // Scenes load blank: loading one keeps only the objects marked DontDestroyOnLoad. A scene that has a file,
    // Resources/Scenes/<name>.prefab, brings the objects it lists, under one object named as the scene.
    public static class SceneManager
    {
        static Scene active = new Scene { name = "Startup" };
        public static Scene GetActiveScene() { return active; }
        public static void LoadScene(string name)
        {
            // Objects are destroyed and the scene comes up at once, where Unity finishes a
            // LoadScene in the next frame.
            foreach (GameObject go in UnityPlayer.AllObjects())
                if (go.transform.parent == null && !go.keepOnLoad) go.DestroyNow();
            active = new Scene { name = name };
            GameObject scene = Prefab.Load("Scenes/" + name);
            if (scene != null) Object.Instantiate(scene).name = name;
        }
        // Loads over a few frames, its progress rising to 0.9, then the scene comes up, as Unity's does.
        public static AsyncOperation LoadSceneAsync(string name)
        {
            AsyncOperation op = new AsyncOperation { isDone = false, progress = 0f };
            UnityPlayer.StartCoroutine(null, Load(name, op));
            return op;
        }
        static IEnumerator Load(string name, AsyncOperation op)
        {
            for (int step = 1; step <= 9; step++)
            {
                yield return null;
                op.progress = step / 10f;
            }
            yield return null;
            LoadScene(name);
            op.progress = 1f;
            op.isDone = true;
        }
    }
}

// The profiler's namespace, which ConfigManager imports (no type of it is used).
namespace UnityEngine.Profiling
{
}
