using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's prefabs and atlases and keeps the loaded ones by path.
/// </summary>
public class ResourceLoadManager : Singleton<ResourceLoadManager>
{
    private Dictionary<string, Object> m_loaded = new Dictionary<string, Object>();

    /// <summary>
    /// bCache: the prefab is kept for later loads. tag names the group it belongs to, for unloading
    /// a group, which nothing here does yet.
    /// </summary>
    public GameObject LoadPrefab(string path, bool bCache, ResourceTag tag)
    {
        Object asset;
        if (m_loaded.TryGetValue(path, out asset))
        {
            return (GameObject)asset;
        }
        GameObject prefab = Resources.Load<GameObject>(path);
        if (bCache)
        {
            m_loaded[path] = prefab;
        }
        return prefab;
    }

    public GameObject LoadPrefab(string path)
    {
        return LoadPrefab(path, false, ResourceTag.UI);
    }

    public UIAtlas GetAtlas(string path)
    {
        GameObject go = LoadPrefab(path, true, ResourceTag.UI);
        return go != null ? go.GetComponent<UIAtlas>() : null;
    }
}
