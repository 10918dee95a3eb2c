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
        AudioManager.Instance.Init();
        YouMeVoiceMgr.Instance.Init();
        MonoSingleton<UmengManager>.Instance.init();
        mNetworkManager = new NetworkManager();
        UIManager.Instance.ShowUI("UILogin", 0u, null);
        ShowLoading();
    }

    /// <summary>
    /// The loading screen of the start scene, over the login screen: it shows the tables loading, up to
    /// 100%, and goes with the scene.
    /// </summary>
    public UILoading ShowLoading()
    {
        GameObject prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/UILoading", true, ResourceTag.UI);
        return CommonFunction.InstantiateObject(prefab, null).GetComponent<UILoading>();
    }

    public void Update(float fDeltaTime)
    {
        mNetworkManager.Update(fDeltaTime);
        NetworkProfiler.Instance.Update();
        mClient.Update(fDeltaTime);
        AudioManager.Instance.Update();
    }

    public void LateUpdate(float fDeltaTime)
    {
        mClient.LateUpdate(fDeltaTime);
    }

    // The config tables are joined in GameSystem.Configs.cs once every registered table builds.
    partial void InitConfigs();
}
