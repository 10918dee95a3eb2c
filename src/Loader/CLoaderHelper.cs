namespace Loader
{
    using UnityEngine;

    /// <summary>
    /// Reads the config tables of the current region: configPath is the resource folder that holds
    /// them ("Config", or a region's folder chosen on the server list).
    /// </summary>
    public class CLoaderHelper : Singleton<CLoaderHelper>
    {
        public string configPath = "Config";

        /// <summary>
        /// A table by its bare name, from the cache or from configPath; a table the region's folder
        /// does not hold is the one of "Config"; null when there is no such file.
        /// </summary>
        public TextAsset GetConfigByName(string name, ResourceTag tag)
        {
            string path = configPath + "/" + name;
            TextAsset ta = CResource.Instance.GetAsset(path) as TextAsset;
            if (ta == null)
            {
                ta = Resources.Load<TextAsset>(path) ?? Resources.Load<TextAsset>("Config/" + name);
                if (ta != null)
                {
                    CResource.Instance.Add(path, ta, tag);
                }
            }
            return ta;
        }

        /// <summary>
        /// An asset by resource path, from the cache or loaded and kept under tag.
        /// </summary>
        public T LoadAsset<T>(string path, ResourceTag tag) where T : Object
        {
            T asset = CResource.Instance.GetAsset(path) as T;
            if (asset == null)
            {
                asset = Resources.Load<T>(path);
                if (asset != null)
                {
                    CResource.Instance.Add(path, asset, tag);
                }
            }
            return asset;
        }

        /// <summary>
        /// Drops the cached tables once they are parsed; unloadAll also unloads the text assets,
        /// unloadUnused then frees what nothing references.
        /// </summary>
        public void ClearConfigCache(bool unloadAll, bool unloadUnused)
        {
            CResource.Instance.UnloadByTag(ResourceTag.etConfigRes, unloadAll);
            if (unloadUnused)
            {
                Resources.UnloadUnusedAssets();
            }
        }
    }
}
