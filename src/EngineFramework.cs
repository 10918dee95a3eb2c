using System;
using UnityEngine;

// The game's boot component: it lives for the whole game, runs the game's coroutines and starts GameSystem.
public class EngineFramework : MonoSingleton<EngineFramework>
{
    // Set when the application quits, so long work started earlier can stop.
    public static bool IsApplicationExit;
    // The client's build version, which the game server checks for online matches.
    public static string svnVersion = Application.version;
    // Purchases go to the app store's test environment (sandbox) when set.
    public static bool IsSanBoxPay;

    // An exception thrown by a callback (Lua's, a UI event's) is logged and the game goes on.
    public static void HandleException(Exception e)
    {
        Debug.LogException(e);
    }

    // Lua lets go of the C# objects it no longer holds: a full collection drops them from the bridge.
    public void TriggerObjectTranslatorClear()
    {
        GameSystem.Instance.mLuaScriptMgr.DoString("collectgarbage()");
    }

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
