using System;

// A plain class made once, on first use.
public class Singleton<T> where T : class
{
    static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = (T)Activator.CreateInstance(typeof(T), true);
            }
            return _instance;
        }
    }

    public virtual void Destroy()
    {
    }
}
