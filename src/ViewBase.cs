using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The views' own priority; a view constructed with it has no child slots.
/// </summary>
public enum ViewPriority
{
    View = 0,
}

/// <summary>
/// Priorities the views listen to the match objects with; lower values are told first.
/// </summary>
public static class EventPriority
{
    public const int Default = 0;
}

/// <summary>
/// Views hear an animation after the other listeners.
/// </summary>
public static class ListenerPriority
{
    public const int View = 100;
}

/// <summary>
/// A node of the match view tree: a fixed number of child slots; enabling registers the view's
/// listeners and enables its children, updates run down the tree, preloading pools the prefabs
/// the views list, and loading completion reaches every view, also ones added later.
/// </summary>
public abstract class ViewBase
{
    private readonly ViewBase[] _children;
    private bool _enabled;
    private bool _loadingCompleted;
    protected bool _listenersRegistered;

    protected ViewBase()
        : this(0)
    {
    }

    protected ViewBase(int childCount)
    {
        _children = new ViewBase[childCount];
    }

    public abstract string name { get; }

    public bool enabled
    {
        get { return _enabled; }
        set
        {
            if (_enabled == value)
            {
                return;
            }
            _enabled = value;
            if (value)
            {
                if (!_listenersRegistered)
                {
                    RegisterListeners();
                    _listenersRegistered = true;
                }
                OnEnable();
                foreach (ViewBase child in _children)
                {
                    if (child != null)
                    {
                        child.enabled = true;
                    }
                }
            }
            else
            {
                foreach (ViewBase child in _children)
                {
                    if (child != null)
                    {
                        child.enabled = false;
                    }
                }
                OnDisable();
                if (_listenersRegistered)
                {
                    UnregisterListeners();
                    _listenersRegistered = false;
                }
            }
        }
    }

    /// <summary>
    /// Puts a view in the slot (null empties it). The view follows this one: enabled when it is,
    /// loading-complete when it is.
    /// </summary>
    public void SetChild(int index, ViewBase child)
    {
        _children[index] = child;
        if (child == null)
        {
            return;
        }
        if (_enabled)
        {
            child.enabled = true;
        }
        if (_loadingCompleted)
        {
            child.OnLoadingComplete();
        }
    }

    public T GetChild<T>(int index) where T : ViewBase
    {
        return _children[index] as T;
    }

    public bool HasChild(int index)
    {
        return _children[index] != null;
    }

    public void Update(float deltaTime)
    {
        if (!_enabled)
        {
            return;
        }
        OnUpdate(deltaTime);
        foreach (ViewBase child in _children)
        {
            if (child != null)
            {
                child.Update(deltaTime);
            }
        }
    }

    public void LateUpdate(float deltaTime)
    {
        if (!_enabled)
        {
            return;
        }
        OnLateUpdate(deltaTime);
        foreach (ViewBase child in _children)
        {
            if (child != null)
            {
                child.LateUpdate(deltaTime);
            }
        }
    }

    /// <summary>
    /// Disables the view, destroys its children, then the view itself.
    /// </summary>
    public void Destroy()
    {
        enabled = false;
        for (int i = 0; i < _children.Length; ++i)
        {
            if (_children[i] != null)
            {
                _children[i].Destroy();
                _children[i] = null;
            }
        }
        OnDestroy();
    }

    /// <summary>
    /// Pools the prefabs every view of the tree lists (the counts of a path added up) and waits until
    /// the pool has them.
    /// </summary>
    public IEnumerator Preload()
    {
        Dictionary<string, int> all = new Dictionary<string, int>();
        CollectPreloadList(all);
        int pending = all.Count;
        ObjectPoolManager.Instance.Instantiate(all, (path, go) => { --pending; });
        while (pending > 0)
        {
            yield return null;
        }
    }

    public void OnLoadingComplete()
    {
        _loadingCompleted = true;
        OnLoadingCompleteImpl();
        foreach (ViewBase child in _children)
        {
            if (child != null)
            {
                child.OnLoadingComplete();
            }
        }
    }

    public GameObject TryGetObject(string path)
    {
        return ObjectPoolManager.Instance.TryGetObject(path, ObjectPoolManager.PoolLifeTime.Free);
    }

    public void ReleaseObject(GameObject go, string path)
    {
        ObjectPoolManager.Instance.Release(go, path, ObjectPoolManager.PoolLifeTime.Free);
    }

    private void CollectPreloadList(Dictionary<string, int> all)
    {
        Dictionary<string, int> list;
        InitPreloadList(out list);
        if (list != null)
        {
            foreach (KeyValuePair<string, int> item in list)
            {
                int count;
                all.TryGetValue(item.Key, out count);
                all[item.Key] = count + item.Value;
            }
        }
        foreach (ViewBase child in _children)
        {
            if (child != null)
            {
                child.CollectPreloadList(all);
            }
        }
    }

    protected virtual void InitPreloadList(out Dictionary<string, int> list)
    {
        list = null;
    }

    protected virtual void OnLoadingCompleteImpl()
    {
    }

    protected virtual void RegisterListeners()
    {
    }

    protected virtual void UnregisterListeners()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    protected virtual void OnUpdate(float deltaTime)
    {
    }

    protected virtual void OnLateUpdate(float deltaTime)
    {
    }

    protected virtual void OnDestroy()
    {
    }
}
