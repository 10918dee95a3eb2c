using UnityEngine;

// A component made once, on its own GameObject kept across scenes, unless one is already in the scene.
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
            }
            if (_instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<T>();
            }
            return _instance;
        }
    }

    protected virtual void Awake()
    {
        if (_instance == null)
        {
            _instance = (T)this;
        }
    }

    // Removes the singleton and its object; the next Instance makes a new one.
    public virtual void Destroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
        Object.Destroy(gameObject);
    }
}
