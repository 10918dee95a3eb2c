using UnityEngine;

// The game's systems, created at start by the boot component and kept for the game's life.
public partial class GameSystem : Singleton<GameSystem>
{
    public EngineFramework mEngineFramework;
    public LuaScriptMgr mLuaScriptMgr = new LuaScriptMgr();
    public NetworkManager mNetworkManager;
    public Client mClient = new Client();
    public bool appPaused;
    public static long AppPauseTime;

    public void Init(EngineFramework framework)
    {
        mEngineFramework = framework;
        Debug.Log("Game started");
        InitConfigs();
        YouMeVoiceMgr.Instance.Init();
        mNetworkManager = new NetworkManager();
        UIManager.Instance.ShowUI("UILogin", 0u, null);
    }

    public void Update(float fDeltaTime)
    {
        mNetworkManager.Update(fDeltaTime);
        NetworkProfiler.Instance.Update();
        mClient.Update(fDeltaTime);
    }

    // The config tables are joined in GameSystem.Configs.cs once every registered table builds.
    partial void InitConfigs();
}
