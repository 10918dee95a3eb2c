using UnityEngine;

// The game's systems, created at start by the boot component and kept for the game's life.
public partial class GameSystem : Singleton<GameSystem>
{
    public EngineFramework mEngineFramework;
    public LuaScriptMgr mLuaScriptMgr = new LuaScriptMgr();

    public void Init(EngineFramework framework)
    {
        mEngineFramework = framework;
        Debug.Log("Game started");
        InitConfigs();
    }

    // The config tables are joined in GameSystem.Configs.cs once every registered table builds.
    partial void InitConfigs();
}
