// Stand-in for Unity's asset bundles, bundle manifest, WWW, textures and wrap modes. A bundle file lists, one a line,
// the Resources paths of the assets it holds; the manifest bundle lists "bundle<TAB>dependency<TAB>..." lines.
// WWW reads file:// URLs and local paths.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly string[] lines;

        AssetBundle(string path, string[] lines) { name = Path.GetFileName(path); this.lines = lines; }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            List<string> kept = new List<string>();
            foreach (string line in File.ReadAllLines(path)) if (line.Trim().Length > 0) kept.Add(line.Trim());
            return new AssetBundle(path, kept.ToArray());
        }

        public T LoadAsset<T>(string assetName) where T : Object { return (T)LoadAsset(assetName, typeof(T)); }
        public Object LoadAsset(string assetName, Type type)
        {
            if (type == typeof(AssetBundleManifest)) return new AssetBundleManifest(lines);
            foreach (string line in lines)
                if (Path.GetFileName(line) == assetName) return Resources.Load(line, type);
            return null;
        }
        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public Object[] LoadAllAssets(Type type)
        {
            List<Object> all = new List<Object>();
            foreach (string line in lines)
            {
                Object o = Resources.Load(line, type);
                if (o != null) all.Add(o);
            }
            return all.ToArray();
        }
        public void Unload(bool unloadAllLoadedObjects) { DestroyNow(); }
    }

    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> dependencies = new Dictionary<string, string[]>();
        internal AssetBundleManifest(string[] lines)
        {
            foreach (string line in lines)
            {
                string[] cells = line.Split('\t');
                string[] deps = new string[cells.Length - 1];
                Array.Copy(cells, 1, deps, 0, deps.Length);
                dependencies[cells[0]] = deps;
            }
        }
        public string[] GetAllDependencies(string assetBundleName)
        {
            string[] deps;
            return dependencies.TryGetValue(assetBundleName, out deps) ? deps : new string[0];
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    // Reads at once, so it is done when first yielded.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly string path;
        public string url { get; private set; }
        public string error { get; private set; }
        public byte[] bytes { get; private set; }
        public bool isDone { get { return true; } }
        public override bool keepWaiting { get { return false; } }

        public WWW(string url)
        {
            this.url = url;
            path = url.StartsWith("file://") ? "/" + url.Substring(7).TrimStart('/') : url.Contains("://") ? null : url;
            if (path == null) error = "unsupported URL";
            else if (!File.Exists(path)) error = "file not found: " + path;
            else bytes = File.ReadAllBytes(path);
        }

        public string text { get { return bytes == null ? null : System.Text.Encoding.UTF8.GetString(bytes); } }
        public AssetBundle assetBundle { get { return bytes == null ? null : AssetBundle.LoadFromFile(path); } }
        public Texture2D textureNonReadable
        {
            get { return bytes == null ? null : new Texture2D { name = Path.GetFileNameWithoutExtension(path) }; }
        }
        public void Dispose() { }
    }
}
