// Stand-in for the Unity engine's art components and assets: animation, audio, cameras, renderers, materials,
// textures, particles, colliders, lights, asset bundles and WWW. They hold their values and play nothing;
// an animation or a sound that is playing ends after its clip's length (0 for the blank clips of art with no file).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum AnimationBlendMode { Blend, Additive }
    public enum AnimationCullingType { AlwaysAnimate, BasedOnRenderers }
    public enum Space { World, Self }
    public enum LightShadows { None, Hard, Soft }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class AnimationState
    {
        public string name { get; internal set; }
        public AnimationClip clip { get; internal set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip.length; } }
        public void AddMixingTransform(Transform mix) { }
    }

    // The legacy Animation component: the states it has are those asked for (blank clips, art has no file).
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationClip clip { get; set; }
        public AnimationCullingType cullingType { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                if (!states.TryGetValue(name, out state))
                {
                    AnimationClip blank = new AnimationClip();
                    blank.name = name;
                    state = states[name] = new AnimationState { name = name, clip = blank };
                }
                return state;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in states.Values) if (s.enabled) return true;
                return false;
            }
        }
        public bool IsPlaying(string name)
        {
            AnimationState state;
            return states.TryGetValue(name, out state) && state.enabled;
        }

        public bool Play()
        {
            return clip != null && Play(clip.name);
        }
        // A clip already playing goes on from where it is; one that was stopped starts from the beginning.
        public bool Play(string name)
        {
            AnimationState state = this[name];
            foreach (AnimationState s in states.Values)
                if (s != state && s.layer == state.layer) s.enabled = false;
            if (!state.enabled) state.time = 0f;
            state.enabled = true;
            return true;
        }
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        public void Stop()
        {
            foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0f; }
        }
        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState { name = newName, clip = clip };
        }
        public void Sample() { }

        void Update()
        {
            foreach (AnimationState s in states.Values)
            {
                if (!s.enabled) continue;
                s.time += Time.deltaTime * s.speed;
                if (s.time >= s.length) { s.enabled = false; s.time = 0f; }
            }
        }
    }

    // No state machine runs: a trigger is taken and nothing follows.
    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }
        public float time { get; set; }

        public void Play() { time = 0f; isPlaying = clip != null; }
        public void Stop() { time = 0f; isPlaying = false; }

        void Update()
        {
            if (!isPlaying || loop) return;
            time += Time.unscaledDeltaTime * Math.Abs(pitch);
            if (clip == null || time >= clip.length) Stop();
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public int cullingMask { get; set; } = -1;
        public RenderTexture targetTexture { get; set; }
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }

        // The first enabled camera tagged "MainCamera", as Unity has it.
        public static Camera main
        {
            get
            {
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (c.enabled && c.gameObject.tag == "MainCamera") return c;
                }
                return null;
            }
        }

        // Half the view's extent at distance z (1 for orthographic cameras, which ignore it).
        Vector2 HalfExtent(float z)
        {
            float h = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            Vector2 half = HalfExtent(v.z);
            if (half.y == 0f) return new Vector3(0.5f, 0.5f, v.z);
            return new Vector3(v.x / half.x * 0.5f + 0.5f, v.y / half.y * 0.5f + 0.5f, v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            Vector2 half = HalfExtent(p.z);
            Vector3 v = new Vector3((p.x - 0.5f) * 2f * half.x, (p.y - 0.5f) * 2f * half.y, p.z);
            return transform.position + transform.rotation * v;
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }
    }

    public class GUILayer : Behaviour { }

    public class Light : Behaviour
    {
        public LightShadows shadows { get; set; }
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            Shader s = new Shader();
            s.name = name;
            return s;
        }
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }
    // Nothing is drawn, so the screen it reads is black; a PNG of it is a real (black) image of its size.
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        public byte[] EncodeToPNG()
        {
            MemoryStream raw = new MemoryStream();
            using (System.IO.Compression.ZLibStream z = new System.IO.Compression.ZLibStream(raw, System.IO.Compression.CompressionLevel.Fastest, true))
                for (int y = 0; y < height; y++) z.Write(new byte[1 + width * 3], 0, 1 + width * 3);
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            BigEndian(header, 0, (uint)width);
            BigEndian(header, 4, (uint)height);
            header[8] = 8; header[9] = 2;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void BigEndian(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] b = new byte[12 + data.Length];
            BigEndian(b, 0, (uint)data.Length);
            System.Text.Encoding.ASCII.GetBytes(type, 0, 4, b, 4);
            data.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BigEndian(b, 8 + data.Length, ~crc);
            s.Write(b, 0, b.Length);
        }
    }
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; } = 2000;

        public Material() { }
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            color = source.color;
            renderQueue = source.renderQueue;
            properties = new Dictionary<string, object>(source.properties);
        }

        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public void SetFloat(string property, float value) { properties[property] = value; }
        public void SetColor(string property, Color value) { properties[property] = value; }
        public void SetTexture(string property, Texture value) { properties[property] = value; }
        public Texture GetTexture(string property)
        {
            object v;
            return properties.TryGetValue(property, out v) ? v as Texture : null;
        }
    }

    // A renderer of blank art has a blank material; reading material gives the renderer its own copy, as Unity does.
    public class Renderer : Component
    {
        Material shared;
        bool ownCopy;
        public bool enabled { get; set; } = true;
        public Material sharedMaterial
        {
            get { if (shared == null) shared = new Material(); return shared; }
            set { shared = value; ownCopy = false; }
        }
        public Material material
        {
            get
            {
                if (!ownCopy) { shared = new Material(sharedMaterial); ownCopy = true; }
                return shared;
            }
            set { shared = value; ownCopy = true; }
        }
    }
    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool loop { get; set; } = true;
        public float time { get; set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    // No physics runs: colliders hold their switch and are never touched.
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
    public class BoxCollider : Collider { }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    // The project's layer list is not here: Unity's built-in layers keep their numbers, and any other
    // name gets the next user layer (8 and up) when it is first asked for.
    public struct LayerMask
    {
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        public static int NameToLayer(string name)
        {
            if (string.IsNullOrEmpty(name)) return -1;
            int i = layers.IndexOf(name);
            if (i < 0) { i = layers.Count; layers.Add(name); }
            return i;
        }
    }

    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject root) { }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }

    // A bundle stands in as a folder of loose files: its assets are the files in it, read as TextAssets.
    public class AssetBundle : Object
    {
        readonly string folder;
        AssetBundle(string folder) { this.folder = folder; name = Path.GetFileName(folder); }

        public static AssetBundle LoadFromFile(string path)
        {
            if (Directory.Exists(path)) return new AssetBundle(path);
            Debug.LogError("no asset bundle at " + path);
            return null;
        }
        public T LoadAsset<T>(string assetName) where T : Object { return LoadAsset(assetName, typeof(T)) as T; }
        public Object LoadAsset(string assetName, Type type)
        {
            string file = Path.Combine(folder, assetName);
            if (type == typeof(AssetBundleManifest)) return File.Exists(file) ? new AssetBundleManifest(File.ReadAllLines(file)) : null;
            if (!File.Exists(file) || !type.IsAssignableFrom(typeof(TextAsset))) return null;
            return new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
        }
        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public Object[] LoadAllAssets(Type type)
        {
            List<Object> assets = new List<Object>();
            if (type.IsAssignableFrom(typeof(TextAsset)))
                foreach (string file in Directory.GetFiles(folder))
                    assets.Add(new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file)));
            return assets.ToArray();
        }
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    // Reads file:// addresses at once; there is no network behind other addresses.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly string path;
        public string url { get; private set; }
        public string error { get; private set; }
        public byte[] bytes { get; private set; }

        public WWW(string url)
        {
            this.url = url;
            if (url.StartsWith("file://"))
            {
                path = url.Substring(7);
                if (path.StartsWith("//")) path = path.Substring(1);
                if (File.Exists(path)) bytes = File.ReadAllBytes(path);
                else if (!Directory.Exists(path)) error = "Couldn't open file " + path;
            }
            else error = "Cannot connect to destination host";
        }
        public override bool keepWaiting { get { return false; } }
        public string text { get { return bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes); } }
        public Texture2D textureNonReadable
        {
            get
            {
                Texture2D tex = new Texture2D();
                tex.name = Path.GetFileNameWithoutExtension(path ?? url);
                return tex;
            }
        }
        public AssetBundle assetBundle { get { return path == null ? null : AssetBundle.LoadFromFile(path); } }
        public void Dispose() { }
    }
}
