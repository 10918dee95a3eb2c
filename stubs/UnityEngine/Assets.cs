// Stand-in for Unity's asset bundle manifest and animation wrap modes. The manifest is the bundle's
// "AssetBundleManifest" file, one "bundle<TAB>dependency<TAB>..." line per bundle.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> dependencies = new Dictionary<string, string[]>();
        internal AssetBundleManifest(string[] lines)
        {
            foreach (string line in lines)
            {
                if (line.Trim().Length == 0) continue;
                string[] cells = line.Trim().Split('\t');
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

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
}
