using System;
using System.Collections.Generic;
using Loader;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loads the game's resources (prefabs, atlases, fonts, sounds, textures, config and Lua text) and keeps the
/// cached ones in CResource by path, under the tag of the group they belong to, so a group can be dropped
/// together. Everything comes from Resources: no asset bundle is loaded.
/// </summary>
public class ResourceLoadManager : Singleton<ResourceLoadManager>
{
    public static string streamingAssetsPath
    {
        get { return Application.streamingAssetsPath; }
    }

    public static void UnloadUnusedAssets()
    {
        Resources.UnloadUnusedAssets();
    }

    public static void UnloadUnusedAssetsImmediately()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    /// <summary>
    /// bCache: the resource is kept for later loads, under tag.
    /// </summary>
    public Object GetResources(string path, Type type, bool bCache, ResourceTag tag)
    {
        Object asset = CResource.Instance.GetAsset(path);
        if (asset != null)
        {
            return asset;
        }
        asset = Resources.Load(path, type);
        if (bCache && asset != null)
        {
            CResource.Instance.Add(path, asset, tag);
        }
        return asset;
    }

    public Object GetResources(string path, bool bCache, ResourceTag tag)
    {
        return GetResources(path, typeof(Object), bCache, tag);
    }

    public Object GetResources(string path, bool bCache)
    {
        return GetResources(path, bCache, ResourceTag.RESIDENT);
    }

    public Object GetResources(string path)
    {
        return GetResources(path, false, ResourceTag.RESIDENT);
    }

    public GameObject LoadPrefab(string path, bool bCache, ResourceTag tag)
    {
        return GetResources(path, typeof(GameObject), bCache, tag) as GameObject;
    }

    public GameObject LoadPrefab(string path)
    {
        return LoadPrefab(path, false, ResourceTag.UI);
    }

    public GameObject LoadPrefab(string path, bool bCache)
    {
        return LoadPrefab(path, bCache, ResourceTag.RESIDENT);
    }

    public UIAtlas GetAtlas(string path, bool bCache)
    {
        return GetAtlas(path);
    }

    public UIAtlas GetAtlas(string path)
    {
        GameObject go = LoadPrefab(path, true, ResourceTag.UI);
        return go != null ? go.GetComponent<UIAtlas>() : null;
    }

    public UIFont GetBitMapFont(string path)
    {
        GameObject go = LoadPrefab(path, true, ResourceTag.UI);
        return go != null ? go.GetComponent<UIFont>() : null;
    }

    public void SetSpriteName(UISprite sprite, string atlasPath, string spriteName)
    {
        sprite.atlas = GetAtlas(atlasPath);
        sprite.spriteName = spriteName;
    }

    public Texture LoadTextureDefault(string path)
    {
        return GetResources(path, typeof(Texture), false, ResourceTag.UI) as Texture;
    }

    // Loads at once: onLoaded gets the sound, or onFailed the path when there is none.
    public void LoadSound(string path, Action<Object> onLoaded, Action<string> onFailed, bool bCache, ResourceTag tag)
    {
        Object clip = GetResources(path, typeof(AudioClip), bCache, tag);
        if (clip == null)
        {
            if (onFailed != null)
            {
                onFailed(path);
            }
        }
        else if (onLoaded != null)
        {
            onLoaded(clip);
        }
    }

    public void LoadCharacter(string path, Action<GameObject> onLoaded, Action<string> onFailed, bool bCache, ResourceTag tag)
    {
        GameObject prefab = LoadPrefab(path, bCache, tag);
        if (prefab == null)
        {
            if (onFailed != null)
            {
                onFailed(path);
            }
        }
        else if (onLoaded != null)
        {
            onLoaded(prefab);
        }
    }

    /// <summary>
    /// A config table of the current region by its bare name; onLoaded gets the name and the table too.
    /// </summary>
    public TextAsset GetConfigResource(string name, Action<string, Object> onLoaded)
    {
        TextAsset asset = CLoaderHelper.Instance.GetConfigByName(name, ResourceTag.etConfigRes);
        if (onLoaded != null)
        {
            onLoaded(name, asset);
        }
        return asset;
    }

    /// <summary>
    /// A text the Lua scripts read (such as a proto schema), by its name under Resources/Lua.
    /// </summary>
    public TextAsset GetLuaResource(string name)
    {
        return Resources.Load<TextAsset>("Lua/" + name);
    }

    // The bundles a loaded bundle depends on would be dropped here; none is loaded.
    public void UnloadDependAB()
    {
    }

    public void UnLoadResource(string path)
    {
        CResource.Instance.UnloadUnusedAssets(path);
    }

    public void UnLoadResource(ResourceTag tag, bool unloadAll)
    {
        CResource.Instance.UnloadByTag(tag, unloadAll);
    }

    public void UnLoadResource(List<ResourceTag> tags, bool unloadAll)
    {
        foreach (ResourceTag tag in tags)
        {
            UnLoadResource(tag, unloadAll);
        }
    }
}
