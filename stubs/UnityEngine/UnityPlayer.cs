// Stand-in for the Unity player: it boots the game's first component, runs frames (lifecycle, coroutines,
// destruction at the end of the frame) and reads typed lines that stand in for the player's devices and the screen.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Runs the game without the engine: Main boots the first object and reads console lines on a
    /// background thread, then after each frame hands at most one waiting line to Execute, which
    /// turns it into a wait, key press, touch, drag, new component or quit. Each RunFrame calls
    /// Start, Update, LateUpdate and OnGUI on the awake, enabled, active behaviours collected at
    /// the frame's start, resumes coroutines after Update and again at the end of the frame, and
    /// destroys objects whose delay has run out.
    /// </summary>
    public static class UnityPlayer
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<float, Object>> toDestroy = new List<KeyValuePair<float, Object>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static bool quitRequested;
        // Frames run at this rate; the interactive player waits for the wall clock, tests may run them at once.
        public const int frameRate = 30;
        public static bool realTime = true;
        public static GameObject bootObject;

        public static void Main(string[] args)
        {
            Boot();
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) lines.Add(line);
                lines.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();
            while (!quitRequested)
            {
                RunFrame();
                string line;
                if (lines.TryTake(out line)) Execute(line);
                else if (lines.IsCompleted) break;
            }
            Shutdown();
            Environment.Exit(0);
        }

        // Puts the game's boot component on the first GameObject, with the Android bridge the start scene holds beside it.
        public static void Boot()
        {
            bootObject = new GameObject("EngineFramework");
            bootObject.AddComponent<EngineFramework>();
            bootObject.AddComponent<AndroidAgent>();
        }

        public static void Shutdown()
        {
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call(c, "OnApplicationQuit");
        }

        // One typed line: the stand-in for the player's devices and the screen.
        public static void Execute(string line)
        {
            line = line.Trim();
            int space = line.IndexOf(' ');
            string verb = space < 0 ? line : line.Substring(0, space);
            string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb)
            {
                case "": break;
                case "wait":
                    float seconds;
                    if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) seconds = 1f;
                    RunFor(seconds);
                    break;
                case "look": Console.Write(Look()); break;
                case "key":
                    KeyCode key;
                    if (!Enum.TryParse(arg, true, out key)) Console.WriteLine("unknown line: " + line);
                    else { Input.Press(key); RunFrame(); }
                    break;
                case "click":
                    GameObject target = GameObject.Find(arg);
                    if (target == null) Console.WriteLine("no active object at " + arg);
                    else { Input.Touch(ScreenPoint(target)); target.SendMessage("OnClick"); RunFrame(); }
                    break;
                case "drag":
                    string[] parts = arg.Split(' ');
                    GameObject dragged = parts.Length == 3 ? GameObject.Find(parts[0]) : null;
                    if (dragged == null) Console.WriteLine("no active object at " + arg);
                    else { dragged.SendMessage("OnDrag", new Vector2(Number(parts[1]), Number(parts[2]))); RunFrame(); }
                    break;
                case "add":
                    Type type = FindType(arg);
                    if (type == null || !typeof(Component).IsAssignableFrom(type)) Console.WriteLine("no component named " + arg);
                    else
                    {
                        // The designer's art is not in the project: the parts the component looks up are made blank.
                        GameObject go = new GameObject(arg);
                        go.placeholder = true;
                        go.AddComponent(type);
                        Console.WriteLine("added " + arg);
                    }
                    break;
                case "quit": Application.Quit(); break;
                default:
                    Action<string> handler;
                    if (commands.TryGetValue(verb, out handler)) handler(arg);
                    else Console.WriteLine("unknown line: " + line);
                    break;
            }
        }

        // Typed lines that later parts of the player answer (for example "lua").
        public static readonly Dictionary<string, Action<string>> commands = new Dictionary<string, Action<string>>();

        static float Number(string s)
        {
            float f;
            return float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : 0f;
        }

        // Where a touch on the object lands: through the camera beside it under its root (a UI root holds its
        // camera), else the main camera, else the middle of the screen.
        static Vector2 ScreenPoint(GameObject go)
        {
            Camera cam = go.transform.root.GetComponentInChildren<Camera>();
            if (cam == null) cam = Camera.main;
            if (cam == null) return new Vector2(Screen.width / 2, Screen.height / 2);
            Vector3 p = cam.WorldToScreenPoint(go.transform.position);
            return new Vector2(p.x, p.y);
        }

        static Type FindType(string name)
        {
            foreach (Type t in typeof(UnityPlayer).Assembly.GetTypes()) if (t.Name == name || t.FullName == name) return t;
            return null;
        }

        // The screen: the active objects' texts and sprites, by path.
        public static string Look()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && go.activeInHierarchy) LookAt(go, go.name, sb);
            return sb.ToString();
        }
        static void LookAt(GameObject go, string path, System.Text.StringBuilder sb)
        {
            foreach (Component c in go.components)
            {
                if (c is Behaviour && !((Behaviour)c).enabled) continue;
                string text = Member(c, "text"), sprite = Member(c, "spriteName");
                if (!string.IsNullOrEmpty(text)) sb.AppendLine(path + ": \"" + text + "\"");
                if (!string.IsNullOrEmpty(sprite)) sb.AppendLine(path + ": [" + sprite + "]");
            }
            foreach (KeyValuePair<GameObject, string> label in GUI.labels)
            {
                if (label.Key == go && !string.IsNullOrEmpty(label.Value))
                {
                    sb.AppendLine(path + ": \"" + label.Value + "\"");
                }
            }
            foreach (Transform child in go.transform)
                if (child.gameObject.activeSelf) LookAt(child.gameObject, path + "/" + child.gameObject.name, sb);
        }
        static string Member(object o, string name)
        {
            PropertyInfo p = o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p != null && p.PropertyType == typeof(string)) return (string)p.GetValue(o, null);
            FieldInfo f = o.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
            return f != null && f.FieldType == typeof(string) ? (string)f.GetValue(o) : null;
        }

        public static void RunFor(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds * frameRate));
            for (int i = 0; i < frames && !quitRequested; i++) RunFrame();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !quitRequested; i++) RunFrame();
        }

        public static void RunFrame()
        {
            Time.Advance(1f / frameRate);
            if (realTime)
            {
                int ahead = (int)(Time.unscaledTime * 1000 - clock.ElapsedMilliseconds);
                if (ahead > 0) Thread.Sleep(ahead);
            }
            List<Behaviour> live = new List<Behaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy) foreach (Component c in go.components.ToArray())
                    if (c is Behaviour && ((Behaviour)c).enabled && ((Behaviour)c).awoken) live.Add((Behaviour)c);
            foreach (Behaviour b in live)
                if (!b.started && !b.destroyed)
                {
                    b.started = true;
                    // A Start that yields runs as a coroutine, as Unity has it.
                    IEnumerator routine = Call(b, "Start") as IEnumerator;
                    if (routine != null) StartCoroutine((MonoBehaviour)b, routine);
                }
            // Unlike Unity, no FixedUpdate is ever called; a frame runs only Start, Update,
            // LateUpdate and OnGUI.
            foreach (Behaviour b in live) if (Runs(b)) Call(b, "Update");
            ResumeCoroutines(false);
            foreach (Behaviour b in live) if (Runs(b)) Call(b, "LateUpdate");
            GUI.labels.Clear();
            foreach (Behaviour b in live)
            {
                if (Runs(b))
                {
                    GUI.drawing = b.gameObject;
                    // OnGUI is called once a frame here, while Unity calls it at least twice a
                    // frame, once for layout and once for repaint, and again for input events.
                    Call(b, "OnGUI");
                }
            }
            ResumeCoroutines(true);
            Input.EndFrame();
            foreach (KeyValuePair<float, Object> d in toDestroy.ToArray())
                if (d.Key <= Time.time) { toDestroy.Remove(d); d.Value.DestroyNow(); }
            Time.frameCount++;
        }
        static bool Runs(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static void Unregister(GameObject go) { objects.Remove(go); }
        internal static IEnumerable<GameObject> AllObjects() { return objects.ToArray(); }
        internal static void DestroyLater(Object obj, float t) { toDestroy.Add(new KeyValuePair<float, Object>(Time.time + t, obj)); }
        internal static void Quit() { quitRequested = true; }

        internal static List<Behaviour> BehavioursIn(GameObject go, bool activeOnly)
        {
            List<Behaviour> list = new List<Behaviour>();
            if (activeOnly && !go.activeInHierarchy) return list;
            foreach (Component c in go.components) if (c is Behaviour) list.Add((Behaviour)c);
            foreach (Transform child in go.transform) list.AddRange(BehavioursIn(child.gameObject, activeOnly));
            return list;
        }

        // Calls a message method (Awake, Update, OnClick, ...) if the object's class has one; errors are logged, as Unity does.
        internal static object Call(object target, string method, object arg = null)
        {
            Type type = target.GetType();
            string key = type.FullName + ":" + method;
            MethodInfo mi;
            if (!methods.TryGetValue(key, out mi))
            {
                for (Type t = type; t != null && mi == null; t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == method && m.GetParameters().Length <= 1) { mi = m; break; }
                methods[key] = mi;
            }
            if (mi == null) return null;
            try { return mi.Invoke(target, mi.GetParameters().Length == 0 ? null : new object[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            co.Step();
            if (!co.done) coroutines.Add(co);
            return co;
        }
        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in coroutines) if (co.owner == owner && (routine == null || co.root == routine)) co.stopped = true;
        }
        internal static IEnumerator InvokeLater(MonoBehaviour owner, string method, float time)
        {
            yield return new WaitForSeconds(time);
            Call(owner, method);
        }
        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (co.Ready(endOfFrame)) co.Step();
            coroutines.RemoveAll(c => c.done);
        }
    }

    public class YieldInstruction { }
    public class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// No case in Coroutine.Ready handles this type, so a coroutine that yields it is treated like
    /// a null yield and resumes on the next frame after Update, while Unity resumes it after the
    /// next physics step.
    /// </summary>
    public class WaitForFixedUpdate : YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// An AsyncOperation here is done from the start, with progress 1, whereas Unity's reports
        /// isDone as false while its load is still running.
        /// </summary>
        public bool isDone { get; internal set; } = true;
        public float progress { get; internal set; } = 1f;
    }

    // A running coroutine: a stack of enumerators (nested ones run inside it) and what it waits for.
    public class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitFor;
        float resumeAt;
        int stepFrame;
        internal bool stopped, done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; root = routine; stack.Push(routine); }

        internal bool Ready(bool endOfFrame)
        {
            if (stopped || (owner != null && (owner.destroyed || !owner.gameObject.activeInHierarchy))) { done = true; return false; }
            if (done) return false;
            if (waitFor is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || stepFrame == Time.frameCount) return false;
            if (waitFor is WaitForSeconds) return Time.time >= resumeAt;
            if (waitFor is Coroutine) return ((Coroutine)waitFor).done;
            if (waitFor is AsyncOperation) return ((AsyncOperation)waitFor).isDone;
            return true;
        }

        internal void Step()
        {
            stepFrame = Time.frameCount;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (stopped) { done = true; return; }
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
                waitFor = y;
                if (y is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)y).seconds;
                return;
            }
            done = true;
        }
    }
}
