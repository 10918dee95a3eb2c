using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Copies of prefabs kept for reuse, by prefab path: TryGetObject takes a copy (making one when the
/// pool has none left), Release gives it back, inactive under the pool's object; Instantiate fills
/// pools ahead of use. A copy keeps Unity's copy name ("&lt;name&gt;(Clone)").
/// </summary>
public class ObjectPoolManager : Singleton<ObjectPoolManager>
{
    /// <summary>
    /// How long the copies of a pool are kept: Free pools give theirs up with the scene.
    /// </summary>
    public enum PoolLifeTime
    {
        Free,
    }

    private readonly Dictionary<string, Stack<GameObject>> m_pools = new Dictionary<string, Stack<GameObject>>();
    private readonly Dictionary<GameObject, string> m_paths = new Dictionary<GameObject, string>();
    private GameObject m_root;

    /// <summary>
    /// Moves a pooled copy under parent (none: the scene's root) at the local position and scale.
    /// </summary>
    public static void ResetParent(Transform t, Transform parent)
    {
        ResetParent(t, parent, Vector3.zero, Vector3.one);
    }

    public static void ResetParent(Transform t, Transform parent, Vector3 localPosition, Vector3 localScale)
    {
        t.SetParent(parent, false);
        t.localPosition = localPosition;
        t.localScale = localScale;
    }

    /// <summary>
    /// A copy of the prefab at path, active unless asked otherwise; count is how many are made when
    /// the pool is empty.
    /// </summary>
    public GameObject TryGetObject(string path, PoolLifeTime lifeTime, int count = 1, bool active = true)
    {
        Stack<GameObject> pool = Pool(path);
        while (pool.Count > 0 && pool.Peek() == null)
        {
            pool.Pop();
        }
        if (pool.Count == 0)
        {
            Fill(path, Math.Max(1, count));
        }
        GameObject go = pool.Pop();
        go.transform.SetParent(null, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Gives a copy back to the pool of key, or of the path it was taken from when key is empty.
    /// </summary>
    public void Release(GameObject go, string key, PoolLifeTime lifeTime)
    {
        if (go == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(key) && !m_paths.TryGetValue(go, out key))
        {
            UnityEngine.Object.Destroy(go);
            return;
        }
        go.SetActive(false);
        go.transform.SetParent(Root().transform, false);
        if (!Pool(key).Contains(go))
        {
            Pool(key).Push(go);
        }
    }

    /// <summary>
    /// Makes the counts of copies of each path; done(path, a copy) is called for each path.
    /// </summary>
    public void Instantiate(Dictionary<string, int> paths, Action<string, GameObject> done)
    {
        foreach (KeyValuePair<string, int> item in paths)
        {
            Fill(item.Key, item.Value);
            if (done != null)
            {
                done(item.Key, Pool(item.Key).Peek());
            }
        }
    }

    private Stack<GameObject> Pool(string path)
    {
        Stack<GameObject> pool;
        if (!m_pools.TryGetValue(path, out pool))
        {
            pool = new Stack<GameObject>();
            m_pools.Add(path, pool);
        }
        return pool;
    }

    private void Fill(string path, int count)
    {
        GameObject prefab = Singleton<ResourceLoadManager>.Instance.LoadPrefab(path, true, ResourceTag.Match);
        for (int i = 0; i < count; ++i)
        {
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab, Root().transform);
            go.SetActive(false);
            m_paths[go] = path;
            Pool(path).Push(go);
        }
    }

    private GameObject Root()
    {
        if (m_root == null)
        {
            m_root = new GameObject("ObjectPool");
        }
        return m_root;
    }
}
