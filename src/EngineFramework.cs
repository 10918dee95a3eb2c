using UnityEngine;

// The game's boot component: it lives for the whole game, runs the game's coroutines and starts GameSystem.
public class EngineFramework : MonoSingleton<EngineFramework>
{
    // Set when the application quits, so long work started earlier can stop.
    public static bool IsApplicationExit;
    // The client's build version, which the game server checks for online matches.
    public static string svnVersion = Application.version;

    protected override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(gameObject);
        GameSystem.Instance.Init(this);
    }

    void Update()
    {
        GameSystem.Instance.Update(Time.deltaTime);
    }

    void LateUpdate()
    {
        GameSystem.Instance.LateUpdate(Time.deltaTime);
    }

    void OnApplicationQuit()
    {
        IsApplicationExit = true;
    }
}
