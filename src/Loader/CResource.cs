/*
 * Caches loaded Unity objects in one dictionary keyed by resource path. Each entry holds a single
 * asset or an asset array, optionally the AssetBundle they came from, and a tag. The getters
 * return null for an unknown path, and every Add replaces the whole entry for its path. Both
 * unload methods first collect the matching keys and only then remove them, because a Dictionary
 * must not change while it is enumerated. Remove unloads an entry's bundle before forgetting the
 * entry.
 */
namespace Loader
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Loaded resources by resource path, with the bundle they came from and their tag.
    /// </summary>
    public class CResource : Singleton<CResource>
    {
        class Entry
        {
            public Object asset;
            public Object[] assets;
            public AssetBundle bundle;
            public ResourceTag tag;
        }

        private readonly Dictionary<string, Entry> m_Entries = new Dictionary<string, Entry>();

        public Object GetAsset(string resPath)
        {
            Entry e;
            // Each getter reads only one field. An entry stored through an array overload
            // therefore gives null here even though its path is known.
            return m_Entries.TryGetValue(resPath, out e) ? e.asset : null;
        }

        public Object[] GetAllAsset(string resPath)
        {
            Entry e;
            return m_Entries.TryGetValue(resPath, out e) ? e.assets : null;
        }

        public AssetBundle GetAssetBundle(string resPath)
        {
            Entry e;
            return m_Entries.TryGetValue(resPath, out e) ? e.bundle : null;
        }

        public bool CheckBundleIsExists(string resPath)
        {
            return GetAssetBundle(resPath) != null;
        }

        public void Add(string resPath, Object asset, ResourceTag tag)
        {
            m_Entries[resPath] = new Entry { asset = asset, tag = tag };
        }

        public void Add(string resPath, Object[] assets, ResourceTag tag)
        {
            m_Entries[resPath] = new Entry { assets = assets, tag = tag };
        }

        public void Add(string resPath, Object[] assets, AssetBundle bundle, ResourceTag tag)
        {
            m_Entries[resPath] = new Entry { assets = assets, bundle = bundle, tag = tag };
        }

        /// <summary>
        /// Drops the resources under a path (the path itself and everything below it).
        /// </summary>
        public void UnloadUnusedAssets(string resPath)
        {
            List<string> keys = new List<string>();
            foreach (string key in m_Entries.Keys)
            {
                // Matching on resPath + "/" keeps a sibling such as "UI/Main2" from being caught
                // when resPath is "UI/Main".
                if (key == resPath || key.StartsWith(resPath + "/"))
                {
                    keys.Add(key);
                }
            }
            foreach (string key in keys)
            {
                Remove(key);
            }
        }

        /// <summary>
        /// Drops every resource of a tag; with unloadAll the objects themselves are unloaded too.
        /// </summary>
        public void UnloadByTag(ResourceTag tag, bool unloadAll)
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, Entry> kv in m_Entries)
            {
                if (kv.Value.tag == tag)
                {
                    keys.Add(kv.Key);
                }
            }
            foreach (string key in keys)
            {
                Entry e = m_Entries[key];
                // Only the single asset field is passed to Resources.UnloadAsset; an entry's asset
                // array is not.
                if (unloadAll && e.asset != null)
                {
                    Resources.UnloadAsset(e.asset);
                }
                Remove(key);
            }
        }

        private void Remove(string key)
        {
            Entry e = m_Entries[key];
            if (e.bundle != null)
            {
                // Unload(false) frees the bundle's own data but leaves the objects already loaded
                // from it alive.
                e.bundle.Unload(false);
            }
            m_Entries.Remove(key);
        }
    }
}
