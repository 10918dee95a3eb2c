using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's prefabs, atlases and other resources and keeps the loaded ones by path, with
/// the tag of the group each belongs to, so a group can be dropped together.
/// </summary>
public class ResourceLoadManager : Singleton<ResourceLoadManager>
{
    private Dictionary<string, Object> m_loaded = new Dictionary<string, Object>();
    private Dictionary<string, ResourceTag> m_tags = new Dictionary<string, ResourceTag>();

    public GameObject LoadPrefab(string path)
    {
        return LoadPrefab(path, true, ResourceTag.RESIDENT);
    }

    public GameObject LoadPrefab(string path, bool bCache)
    {
        return LoadPrefab(path, bCache, ResourceTag.RESIDENT);
    }

    /// <summary>
    /// bCache: the prefab is kept for later loads, in the group of tag.
    /// </summary>
    public GameObject LoadPrefab(string path, bool bCache, ResourceTag tag)
    {
        return (GameObject)Load(path, typeof(GameObject), bCache, tag);
    }

    /// <summary>
    /// Any resource by path (an effect, a clip, a texture).
    /// </summary>
    public Object GetResources(string path, bool bCache = true)
    {
        return Load(path, typeof(Object), bCache, ResourceTag.RESIDENT);
    }

    public UIAtlas GetAtlas(string path)
    {
        GameObject go = LoadPrefab(path, true, ResourceTag.UI);
        return go != null ? go.GetComponent<UIAtlas>() : null;
    }

    /// <summary>
    /// Drops the loaded resources of the group; unloadAll also unloads the assets themselves.
    /// </summary>
    public void UnLoadResource(ResourceTag tag, bool unloadAll)
    {
        List<string> paths = new List<string>();
        foreach (KeyValuePair<string, ResourceTag> item in m_tags)
        {
            if (item.Value == tag)
                paths.Add(item.Key);
        }
        foreach (string path in paths)
        {
            if (unloadAll)
                Resources.UnloadAsset(m_loaded[path]);
            UnLoadResource(path);
        }
    }

    public void UnLoadResource(List<ResourceTag> tags, bool unloadAll)
    {
        foreach (ResourceTag tag in tags)
            UnLoadResource(tag, unloadAll);
    }

    public void UnLoadResource(string path)
    {
        m_loaded.Remove(path);
        m_tags.Remove(path);
    }

    private Object Load(string path, System.Type type, bool bCache, ResourceTag tag)
    {
        Object asset;
        if (m_loaded.TryGetValue(path, out asset))
        {
            return asset;
        }
        asset = Resources.Load(path, type);
        if (bCache && asset != null)
        {
            m_loaded[path] = asset;
            m_tags[path] = tag;
        }
        return asset;
    }
}
