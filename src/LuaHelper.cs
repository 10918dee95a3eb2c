/*
 * Gives Lua static bridge functions into the C# game code. They cover proto and component lookups,
 * wrappers that turn Lua functions into C# delegates, sending network messages and registering
 * message handlers, reflective config queries, and thin forwards to game singletons for player
 * data, ads, voice, sharing, statistics and controller input. Most methods read or write shared
 * singletons such as MainPlayer, GameSystem and ConfigManager directly, so results reflect
 * whatever those hold at call time. Message handlers are kept per connection type in two static
 * tables keyed by UI name, then message ID, so unregistering can hand back the exact delegate that
 * was registered. protoBundle decides where GetProtoResource reads from until ReleaseBundle clears
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Gamesir;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds no instance state; besides the two handler tables, the only field is protoBundle, which
/// carries NoToLua so it stays out of the Lua binding.
/// </summary>
public static class LuaHelper
{
    /// <summary>
    /// Editor模式下将protobuf资源打成ab供lua获取
    /// </summary>
    [NoToLua]
    public static AssetBundle protoBundle = null;

    /// <summary> 
    /// 获取包资源
    /// </summary> 
    public static TextAsset GetProtoResource(string fileName)
    {
        TextAsset asset = null;
        // With a bundle loaded, the name gets a .txt suffix before lookup, so "login" is looked up
        // as "login.txt"; without one, the bare name goes to the Lua resource loader, so callers
        // pass names without an extension.
        if (protoBundle != null)
        {
            fileName += ".txt";
            // The as cast yields null when the asset is missing or is not a TextAsset, and that
            // null is what the caller receives.
            asset = protoBundle.LoadAsset(fileName, typeof(TextAsset)) as TextAsset;
        }
        else
        {
            asset = ResourceLoadManager.Instance.GetLuaResource(fileName);
        }
        return asset;
    }

    /// <summary>
    /// 释放proto包所在的bundle
    /// </summary>
    public static void ReleaseBundle()
    {
        Debug.Log("释放bundle");
        if (protoBundle != null)
        {
            // Unload(true) also destroys assets already loaded from the bundle, so TextAssets
            // returned earlier by GetProtoResource stop being usable after this call.
            protoBundle.Unload(true);
        }
        // Cleared in every case, so later GetProtoResource calls fall back to the resource loader
        // even if no bundle was loaded.
        protoBundle = null;
    }

    /// <summary> 
    /// 获取类型
    /// </summary> 
    public static Type GetType(string classname)
    {
        // Null or empty names return null before any reflection is done.
        if (string.IsNullOrEmpty(classname)) return null;
        Assembly currentAP = Assembly.GetExecutingAssembly();

        Type t = null;
        // Assembly.GetType searches only this assembly and needs the full namespace-qualified
        // name, so engine types such as UnityEngine components resolve to null here.
        t = currentAP.GetType(classname);
        if (t == null)
        {
            t = currentAP.GetType(classname);
        }
        return t;
    }

    /// <summary>
    /// GameObject.GetComponentInChildren不能获取无效的GameObject
    /// </summary>
    public static Component GetComponentInChildren(GameObject obj, string classname)
    {
        // The name is resolved through GetType above, so only component types from the executing
        // assembly can be found; an unknown name or a null obj returns null.
        var t = GetType(classname);
        Component comp = null;
        if (t != null && obj != null)
        {
            comp = obj.GetComponentInChildren(t);
        }
        return comp;
    }

    /// <summary>
    /// GameObject.GetComponent会报"GameObject is null"错误
    /// </summary>
    public static Component GetComponent(GameObject obj, string classname)
    {

        // Unity's overloaded == also treats a destroyed GameObject as null, so destroyed objects
        // return null too.
        if (obj == null)
        {
            return null;
        }
        // Unlike the neighbouring lookups, this uses Unity's string overload, so the name is
        // resolved by the engine rather than through GetType and is not limited to this assembly.
        return obj.GetComponent(classname);
    }

    /// <summary>
    /// GameObject.GetComponentsInChildren不能获取无效的GameObject
    /// </summary>
    public static Component[] GetComponentsInChildren(GameObject obj, string classname)
    {
        Type t = GetType(classname);
        if (t != null && obj != null)
        {
            // The result also includes matching components on obj itself; when the type or object
            // is missing the method returns null, not an empty array.
            return obj.transform.GetComponentsInChildren(t);
        }
        return null;
    }

    /// <summary>
    /// Lists only direct children in sibling order; an object with no children yields an empty
    /// array, and obj must not be null because its transform is read at once.
    /// </summary>
    public static Transform[] GetAllChild(GameObject obj)
    {
        Transform[] list = null;
        int count = obj.transform.childCount;
        list = new Transform[count];
        for (int j = 0; j < count; j++)
        {
            list[j] = obj.transform.GetChild(j);
        }
        return list;
    }

    /// <summary>
    /// 充值传参
    /// </summary>
    public static void PayLimit(uint id)
    {
        SDKManager.PaymentManager.Instance.PayRecharge(id);
    }

    /// <summary>
    /// 获取充值限购的lua表
    /// </summary>
    public static LuaTable GetRechargeLimitTable()
    {
        // Builds a 1-based Lua array holding one converted table per entry of the player's
        // recharge-limit list, in list order; an empty list gives an empty table.
        var table = LuaTool.CreateLuaTable();
        uint i = 1;
        foreach (var limit in Singleton<MainPlayer>.Instance.RechargeLimitedList)
        {
            LuaTable t = LuaTool.CreateLuaTable();
            t = LuaTool.ObjectToLuaTable(limit);
            table[i] = t;
            i++;
        }
        return table;
    }

    public static void UpdateRechargeLimitData(int idx, uint id)
    {
        var limitDataList = Singleton<MainPlayer>.Instance.RechargeLimitedList;
        // idx indexes the C# list directly, so it is zero-based, unlike the 1-based table from
        // GetRechargeLimitTable. The entry at idx must still carry the given id, otherwise nothing
        // changes and an error is logged.
        if (idx <= limitDataList.Count - 1 && limitDataList[idx].id == id)
        {
            limitDataList[idx].recharged = true;
        }
        else
        {
            Debug.LogError("同步没有成功！！recharged");
        }
    }

    // 更新倒计时
    public static void UpdateRechargeTime(int idx, uint id)
    {
        var limitDataList = Singleton<MainPlayer>.Instance.RechargeLimitedList;
        if (idx <= limitDataList.Count - 1 && limitDataList[idx].id == id)
        {
            // Each call lowers expire by exactly one, under the same index-and-id check as
            // UpdateRechargeLimitData.
            limitDataList[idx].expire--;
        }
        else
        {
            Debug.LogError("同步没有成功！！expire");
        }

    }

    /// <summary>
    /// 绑定Action, C#->Lua->C#
    /// </summary> 
    public static System.Action Action(LuaFunction func)
    {
        // A null func logs an error and returns null, which the caller must handle.
        if (func == null)
        {
            Debug.LogError("LuaHelper.Action got null func!");
            return null;
        }
        // The delegate captures func, so the Lua function stays referenced as long as the delegate
        // is held. Exceptions from the Lua call reach whoever invokes the delegate, unlike
        // BoolDelegate and VoidDelegate.
        System.Action instance = delegate ()
        {
            func.Call();
        };

        return instance;
    }


    /// <summary>
    /// 绑定EventDelegate.Callback, C#->Lua->C#
    /// </summary> 
    public static EventDelegate.Callback Callback(LuaFunction func)
    {
        // Same pattern as Action, producing the UI event callback type instead; exceptions are not
        // caught here either.
        if (func == null)
        {
            Debug.LogError("LuaHelper.Callback got a null func!");
            return null;
        }
        EventDelegate.Callback instance = delegate ()
        {
            func.Call();
        };

        return instance;
    }

    public static void OnCallLuaFunc(LuaStringBuffer data, LuaFunction func)
    {
        // Buffer is read before any check, so data must be non-null; the buffer and its length are
        // logged as a warning.
        var tempData = data.Buffer;
        Debug.LogWarningFormat("OnCallLuaFunc buffer:>>{0} lenght:>>{1}", tempData, tempData.Length);

        if (func == null) return;
    }

    public static UIEventListener.BoolDelegate BoolDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Debug.LogError("LuaHelper.BoolDelegate got null func!");
            return null;
        }
        UIEventListener.BoolDelegate instance = delegate (GameObject go, bool isPressed)
        {
            // The try/catch sends an error in the Lua press handler to
            // EngineFramework.HandleException instead of letting it escape into the UI event
            // dispatch.
            try
            {
                func.Call(go, isPressed);
            }
            catch (Exception e)
            {
                EngineFramework.HandleException(e);
            }
        };

        return instance;
    }

    public static UIEventListener.VoidDelegate VoidDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Debug.LogError("LuaHelper.VoidDelegate got null func!");
            return null;
        }
        UIEventListener.VoidDelegate instance = delegate (GameObject go)
        {
            // Same guard as BoolDelegate: an exception from the Lua click handler is passed to
            // EngineFramework.HandleException.
            try
            {
                func.Call(go);
            }
            catch (Exception e)
            {
                EngineFramework.HandleException(e);
            }
        };

        return instance;
    }

    public static UIEventListener.VectorDelegate VectorDelegate(LuaFunction func)
    {
        if (func == null)
        {
            Debug.LogError("LuaHelper.VectorDelegate got null func!");
            return null;
        }
        UIEventListener.VectorDelegate instance = delegate (GameObject go, Vector2 delta)
        {
            // No try/catch here, so an exception from the Lua call propagates to the code invoking
            // the delegate.
            func.Call(go, delta);
        };

        return instance;
    }

    public static BetterList<UnityEngine.Transform>.CompareFunc BetterListCB(LuaFunction func)
    {
        if (func == null)
        {
            Debug.LogError("LuaHelper.BetterListCB got null func!");
            return null;
        }
        BetterList<UnityEngine.Transform>.CompareFunc instance = delegate (Transform a, Transform b)
        {
            object[] temp = func.Call(a, b);
            // Lua numbers come back as double and only the first return value is used, truncated
            // toward zero: -0.5 becomes 0 (equal) and 1.9 becomes 1. The Lua function must return
            // a number, since a missing or non-numeric first value makes this line throw.
            return (int)((double)temp[0]);
        };
        return instance;
    }

    /// <summary>
    /// 通过平台服务器发送协议
    /// </summary>
    public static void SendPlatMsgFromLua(uint msgID, LuaStringBuffer data)
    {
        // Two message IDs are special-cased before sending: 8984 stores the buffer as
        // PlatNetwork's cached enter-game request and 8986 clears that cache. Both run whether or
        // not a connection exists.
        if (msgID == 8984u)
        {
            Singleton<PlatNetwork>.Instance.cachedEnterGameReq = data;
        }
        else if (msgID == 8986u)
        {
            Singleton<PlatNetwork>.Instance.cachedEnterGameReq = null;
        }
        // Without a platform connection the message is dropped and only the profiler's
        // send-failure counter increases.
        if (GameSystem.Instance.mNetworkManager.m_platConn != null)
        {
            GameSystem.Instance.mNetworkManager.m_platConn.SendMsgFromLua(msgID, data);
        }
        else
        {
            Singleton<NetworkProfiler>.Instance.platSendpackFailCount++;
        }
    }

    /// <summary>
    /// 通过游戏服务器发送协议
    /// </summary>
    public static void SendGameMsgFromLua(uint msgID, LuaStringBuffer data)
    {
        // Unlike the platform path, a missing game connection drops the message without any
        // counter or log.
        if (GameSystem.Instance.mNetworkManager.m_gameConn != null)
        {
            GameSystem.Instance.mNetworkManager.m_gameConn.SendMsgFromLua(msgID, data);
        }
    }

    /// <summary>
    /// 注册平台服务器协议回调
    /// </summary>
    public static void RegisterPlatMsgHandler(uint msgID, LuaFunction func, string uiName)
    {
        // A null func is rejected here, before RegisterMsgHandler builds a delegate around it.
        if (func == null)
        {
            Debug.LogError("LuaHelper.RegisterPlatMsgHandler got null func!");
            return;
        }
        RegisterMsgHandler(NetworkConnType.ePlatformServer, msgID, func, uiName);
    }

    /// <summary>
    /// 注销平台服务器协议回调
    /// </summary>
    public static void UnRegisterPlatMsgHandler(uint msgID, string uiName)
    {
        // Must pass the same uiName used at registration, because handlers are found by uiName
        // first and msgID second.
        UnRegisterMsgHandler(NetworkConnType.ePlatformServer, msgID, uiName);
    }

    /// <summary>
    /// 注册游戏服务器协议回调
    /// </summary>
    public static void RegisterGameMsgHandler(uint msgID, LuaFunction func, string uiName)
    {
        if (func == null)
        {
            Debug.LogError("LuaHelper.RegisterGameMsgHandler got null func!");
            return;
        }
        RegisterMsgHandler(NetworkConnType.eGameServer, msgID, func, uiName);
    }

    /// <summary>
    /// 注销游戏服务器协议回调
    /// </summary>
    public static void UnRegisterGameMsgHandler(uint msgID, string uiName)
    {
        UnRegisterMsgHandler(NetworkConnType.eGameServer, msgID, uiName);
    }


    /// <summary>
    /// Maps UI name to message ID to the delegate built at registration; this exact instance is
    /// what UnRegisterMsgHandler passes to the network handler.
    /// </summary>
    private static Dictionary<string, Dictionary<uint, MsgHandler.Handle>> platMsgHandlers
        = new Dictionary<string, Dictionary<uint, MsgHandler.Handle>>();

    /// <summary>
    /// Same layout as platMsgHandlers, for the game server connection.
    /// </summary>
    private static Dictionary<string, Dictionary<uint, MsgHandler.Handle>> gameMsgHandlers
        = new Dictionary<string, Dictionary<uint, MsgHandler.Handle>>();

    private static Dictionary<string, Dictionary<uint, MsgHandler.Handle>> GetMsgHandlers(NetworkConnType connType)
    {
        Dictionary<string, Dictionary<uint, MsgHandler.Handle>> handlers = null;

        // Only ePlatformServer and eGameServer have tables; any other value logs an error and
        // yields null.
        if (connType == NetworkConnType.ePlatformServer)
        {
            handlers = platMsgHandlers;
        }
        else if (connType == NetworkConnType.eGameServer)
        {
            handlers = gameMsgHandlers;
        }
        else
        {
            Debug.LogErrorFormat("connType is error! connType={0}", connType);
        }

        return handlers;
    }

    private static void RegisterMsgHandler(NetworkConnType connType, uint msgID, LuaFunction func, string uiName)
    {
        var handlers = GetMsgHandlers(connType);
        Dictionary<uint, MsgHandler.Handle> dict = null;
        // The per-UI dictionary is created on the first registration under that uiName.
        if (!handlers.TryGetValue(uiName, out dict))
        {
            dict = new Dictionary<uint, MsgHandler.Handle>();
            handlers.Add(uiName, dict);
        }

        MsgHandler.Handle handle = null;
        // A fresh delegate is built on every call. It stops the wait indicator, then hands Lua the
        // packet body as a Lua buffer.
        handle = delegate (Pack pack)
            {
                CommonFunction.StopWait();
                func.Call(pack.BodyBuffer.GetLuaBuffer());
            };
        // An existing entry for this uiName and msgID is first unregistered from the network
        // handler, so only the newest delegate stays registered for that pair; other uiNames can
        // still register the same msgID alongside it.
        if (dict.ContainsKey(msgID) && GameSystem.Instance.mNetworkManager != null)
        {
            UnRegisterMsgHandler(connType, msgID, uiName);
        }
        // The table entry is written even without a network manager, in which case it is never
        // registered with a network handler.
        dict[msgID] = handle;

        if (GameSystem.Instance.mNetworkManager != null)
        {
            if (connType == NetworkConnType.ePlatformServer)
            {
                // msgID is cast to the proto MsgID enum as is; any uint value is accepted.
                GameSystem.Instance.mNetworkManager.m_platMsgHandler.RegisterHandler((telnorix.proto.msg.MsgID)msgID, handle);
            }
            else if (connType == NetworkConnType.eGameServer)
            {
                GameSystem.Instance.mNetworkManager.m_gameMsgHandler.RegisterHandler((telnorix.proto.msg.MsgID)msgID, handle);
            }
            else
            {
                Debug.LogWarningFormat("RegisterMsgHandler => {0} MSGID=>{1}", connType, (telnorix.proto.msg.MsgID)msgID);
            }
        }
    }

    private static void UnRegisterMsgHandler(NetworkConnType connType, uint msgID, string uiName)
    {
        var handlers = GetMsgHandlers(connType);
        Dictionary<uint, MsgHandler.Handle> dict = null;
        // An unknown uiName logs a warning and returns; a known uiName without this msgID does
        // nothing.
        if (!handlers.TryGetValue(uiName, out dict))
        {
            Debug.LogWarningFormat("No msg handlers for UI: {0} msgID:{1}", uiName, (telnorix.proto.msg.MsgID)msgID);
            return;
        }

        MsgHandler.Handle handle = null;
        // The entry stays in the dictionary after unregistering; the next RegisterMsgHandler for
        // the same pair overwrites it.
        if (dict.TryGetValue(msgID, out handle))
        {
            if (connType == NetworkConnType.ePlatformServer)
            {
                GameSystem.Instance.mNetworkManager.m_platMsgHandler.UnregisterHandler((telnorix.proto.msg.MsgID)msgID, handle);
            }
            else if (connType == NetworkConnType.eGameServer)
            {
                GameSystem.Instance.mNetworkManager.m_gameMsgHandler.UnregisterHandler((telnorix.proto.msg.MsgID)msgID, handle);
            }
            else
            {
                Debug.LogWarningFormat("UnRegisterMsgHandler => {0} MSGID=>{1}", connType, (telnorix.proto.msg.MsgID)msgID);
            }
        }
    }

    /// <summary>
    /// Json回调接口
    /// </summary>
    public static void OnJsonCallFunc(string data, LuaFunction func)
    {
        try
        {
            // data.Length is read inside the try, so a null data string is caught and logged here
            // instead of being thrown to the caller.
            Debug.LogWarningFormat("OnJsonCallback data:>>{0} lenght:>>{1}", data, data.Length);
            if (func != null)
            {
                func.Call(data);
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// 代理广告刷新过程，完善广告流程
    /// </summary>
    public static void SetAdsRefresh(Action action)
    {
        if (action != null)
        {
            // Only the first non-null action is kept: once OnRefresh is set, later calls leave it
            // unchanged.
            if (MonoSingleton<RewardAdsManager>.Instance.OnRefresh == null)
                MonoSingleton<RewardAdsManager>.Instance.OnRefresh = action;
        }
    }

    /// <summary>
    /// 播放激励广告
    /// </summary>
    /// <param name="ptype">播放类型</param>
    public static void PlayAds(uint ptype)
    {
        MonoSingleton<RewardAdsManager>.Instance.LoadRAds(ptype);
    }

    /// <summary>
    /// 服务器关闭tips
    /// </summary>
    public static string ServerCloseTips()
    {
        return UILogin.Instance.AnnounceNotice;
    }

    /// <summary>
    /// 获取登录推送
    /// </summary>
    public static LuaTable GetLoginPushPopConfig(uint id)
    {
        // An unknown id returns null; otherwise the config entry is converted to a Lua table.
        var login = GameSystem.Instance.LoginPushPopConfig.GetDataById(id);

        if (login == null)
            return null;

        return LuaTool.GetLuaTable<telnorix.proto.msg.LoginPushPopConfig>(login);
    }

    public static void LoadLoginPushPopTexture(uint id, Action<Texture> callBack)
    {
        GameSystem.Instance.LoginPushPopConfig.LoadTexture(id, callBack);
    }

    public static uint GetPrivilegeValue(telnorix.proto.msg.OperatingActivityConfig activity, int i, int j)
    {
        // Each level is null- and count-checked, so i or j at or past its count returns 0. With
        // two privilege entries, i = 2 gives 0, which looks the same to the caller as a stored 0.
        if (activity != null && activity.privilege_value != null
            && activity.privilege_value.Count > i
            && activity.privilege_value[i].value != null
            && activity.privilege_value[i].value.Count > j)
        {
            return activity.privilege_value[i].value[j];
        }

        return 0;
    }

    public static void SetRoleGradeTags(uint _roleId, LuaTable _flags)
    {
        var _role = Singleton<MainPlayer>.Instance.GetRole2(_roleId);

        // The existing flags are cleared before the table is read, so the role ends up with
        // exactly the table's values.
        _role.grade_awards_flag.Clear();

        var iter = _flags.GetEnumerator();
        iter.Reset();
        while(iter.MoveNext())
        {
            // Lua numbers arrive as double and Convert.ToUInt32 rounds half to even, so 3.0
            // becomes 3 and 2.5 becomes 2. Negative or non-numeric values throw, which leaves the
            // list partly filled because it was already cleared.
            uint _value = Convert.ToUInt32(iter.Value);
            _role.grade_awards_flag.Add(_value);
        }
    }

    public static LuaTable GetRoleTaskConfig(uint task_id)
    {
        // Returns null when the config is not loaded or has no entry for task_id.
        RoleTaskConfig _roleTaskCfg = MonoSingleton<ConfigManager>.Instance.GetConfig<RoleTaskConfig>();
        if(_roleTaskCfg == null)
        {
            return null;
        }

        RoleTaskData _roleTaskData = _roleTaskCfg.GetConfig(task_id);
        if(_roleTaskData == null)
        {
            return null;
        }

        return LuaTool.GetLuaTable<RoleTaskData>(_roleTaskData);
    }

    public static LuaTable GetRoleGradeConfig(uint idx)
    {
        // Same two null checks as GetRoleTaskConfig, applied to the grade config and idx.
        RoleGradeConfig _roleGradeCfg = MonoSingleton<ConfigManager>.Instance.GetConfig<RoleGradeConfig>();
        if (_roleGradeCfg == null)
        {
            return null;
        }

        RoleGradeData _roleGradeData = _roleGradeCfg.GetConfig(idx);
        if (_roleGradeData == null)
        {
            return null;
        }

        return LuaTool.GetLuaTable<RoleGradeData>(_roleGradeData);
    }

    public static LuaTable GetExperienceCardData(uint card_id)
    {
        // Only a missing config returns null here; the entry looked up by card_id is passed to the
        // converter without a check.
        var _cfg = MonoSingleton<ConfigManager>.Instance.GetConfig<ExperienceRoleConfig>();
        if(_cfg == null)
        {
            return null;
        }

        var _data = _cfg.GetConfig(card_id);

        return LuaTool.GetLuaTable<ExperienceRoleData>(_data);
    }

    /// <summary>
    /// touch API
    /// </summary>
    public static void Add3DTouchAction(GameObject go, Action action)
    {
        // AddComponent adds a new UI3DTouchTool on every call, so calling twice on one object
        // leaves two components, each holding its own action.
        UI3DTouchTool _touch = go.AddComponent<UI3DTouchTool>();
        if(_touch != null)
        {
            _touch.On3DTouch = action;
        }
    }

    public static LuaTable GetRoleShopData(uint role_id)
    {
        // The table made by CreateLuaTable is replaced by the converted config entry for role_id.
        var _data = GameSystem.Instance.RoleShopConfig.GetConfig(role_id);
        var _luaTable = LuaTool.CreateLuaTable();
        _luaTable = LuaTool.GetLuaTable<RoleShopData>(_data);
        return _luaTable;
    }

    public static LuaTable GetRoleDataByLeagueType(uint roleID, telnorix.proto.msg.LeagueType leagueType)
    {
        var _role = Singleton<MainPlayer>.Instance.GetRole2(roleID);

        // Returns null when the player has no role with this ID.
        if (_role == null)
        {
            return null;
        }

        telnorix.proto.msg.GameData _gameData = null;

        // Qualifying returns the role's own qualifying record. The listed league types get a new
        // GameData whose race and win counts sum the qualifying, clone-fight and regular records;
        // for example, 10 + 4 + 6 races gives race_times 20. Any other league type leaves
        // _gameData null when it is converted.
        if (leagueType == telnorix.proto.msg.LeagueType.LT_QUALIFYING)
        {
            _gameData = _role.qualifying;
        }
        else if (leagueType == telnorix.proto.msg.LeagueType.LT_REGULAR
            || leagueType == telnorix.proto.msg.LeagueType.LT_CLONEFIGHT
            || leagueType == telnorix.proto.msg.LeagueType.LT_ROOM
            || leagueType == telnorix.proto.msg.LeagueType.LT_WEEKMATCH
            || leagueType == telnorix.proto.msg.LeagueType.LT_MONTHMATCH
            || leagueType == telnorix.proto.msg.LeagueType.LT_TEMPMATCH)
        {
            _gameData = new telnorix.proto.msg.GameData();
            _gameData.race_times = _role.qualifying.race_times + _role.clone_fight.race_times + _role.regular.race_times;
            _gameData.win_times = _role.qualifying.win_times + _role.clone_fight.win_times + _role.regular.win_times;
        }

        var _luaTable = LuaTool.GetLuaTable<telnorix.proto.msg.GameData>(_gameData);

        return _luaTable;
    }

    /// <summary>
    /// Trigger AppCmtType
    /// </summary>
    public static void TryTriggerAppCmt(uint id, uint value)
    {
        AppCmtGuideManager.Instance.TryTrigger(id, value);
    }

    /// <summary>
    /// SaveAppCmtType
    /// </summary>
    public static void SaveAppCmtState()
    {
        AppCmtGuideManager.Instance.SavePassedState();
    }

    /// <summary>
    /// Invoke when Click OkButon
    /// </summary>
    public static void SetClickOKCallback(GameObject go, Action func)
    {
        // Only components on go itself are searched, not its children; if both panel types are
        // present, both receive the same callback.
        var _result = go.transform.GetComponent<UIQualifyingResultPanel>();
        if(_result != null)
        {
            _result.ClickOkCallBack = func;
        }

        var _new = go.transform.GetComponent<UIQualifyingNewerNewReason>();
        if(_new != null)
        {
            _new.ClickOkCallBack = func;
        }

    }

    public static LuaTable GetSilentInfo()
    {
        // duration and silentStart are copied from MainPlayer unchanged, and reason is the
        // constant string stored under ACCOUNT_SILENT.
        var _luaTable = LuaTool.CreateLuaTable();
        _luaTable.Set("duration", Singleton<MainPlayer>.Instance.SilentTime);
        _luaTable.Set("silentStart", Singleton<MainPlayer>.Instance.SilentStart);
        _luaTable.Set("reason", CommonFunction.GetConstString("ACCOUNT_SILENT"));
        return _luaTable;
    }

    /// <summary>
    /// Reset client silent time
    /// </summary>
    public static void ResetSilent(uint time)
    {
        // Only the start time is replaced; the duration stays as it was, so GetSilentInfo then
        // reports the old duration counted from the new start.
        Singleton<MainPlayer>.Instance.SilentStart = time;
    }

    public static LuaTable GetFirstBoxWin(uint win_count)
    {
        return FirstBoxWinConfig.GetFirstBoxWinDataConfig(win_count);
    }

    public static LuaTable GetFirstWinEffect(uint goodsid, uint num)
    {
        return FirstBoxWinConfig.GetFirstWinEffectConfig(goodsid, num);
    }


    #region Config常用方法

    /// <summary>
    /// Resolves typeName with Type.GetType, which, without an assembly-qualified name, searches
    /// only the calling assembly and mscorlib. It then requires a ConfigBase subclass, finds a
    /// public method by name alone (overloads with that name make GetMethod throw
    /// AmbiguousMatchException), gets the loaded config of that type from ConfigManager and invokes
    /// the method on it.
    /// </summary>
    private static object CallConfigFunction(string typeName, string methodName, LuaTable param)
    {
        //获取类型
        Type type = Type.GetType(typeName);

        if (type == null)
        {
            Debug.LogErrorFormat("未找到指定类型{0}，请检查类型名称是否正确！", typeName);
            return null;
        }

        if (!type.IsSubclassOf(typeof(ConfigBase)))
        {
            Debug.LogErrorFormat("类型{0}不属于配置类型！", typeName);
            return null;
        }

        //获取方法
        System.Reflection.MethodInfo method = type.GetMethod(methodName);

        if (method == null)
        {
            Debug.LogErrorFormat("未找到指定方法{0}，请检查方法名称是否正确！", methodName);
            return null;
        }

        //获取配置
        ConfigBase config = MonoSingleton<ConfigManager>.Instance.GetConfigByType(type);

        //获取参数
        ArrayList args = new ArrayList();
        System.Reflection.ParameterInfo[] paramInfos = method.GetParameters();

        try
        {
            // Arguments are matched by parameter name, not position: each name is looked up as a
            // key in param. For GetConfig(uint id), the table {id = 5} supplies the double 5.0,
            // which Convert.ChangeType turns into 5u.
            for (int i = 0; i < paramInfos.Length; i++)
            {
                var paramInfoName = paramInfos[i].Name;
                var paramInfoType = paramInfos[i].ParameterType;
                // A missing key gives null; ChangeType keeps null for reference-type parameters
                // but throws for value types, which lands in the catch below.
                var arg = param[paramInfoName];

                args.Add(Convert.ChangeType(arg, paramInfoType));
            }
        }
        catch (Exception)
        {
            // Every conversion failure is reported with the same message and returns null, without
            // saying which parameter failed.
            Debug.LogError("参数列表不匹配！");
            return null;
        }

        //调用方法获取结果
        var result = method.Invoke(config, args.ToArray());

        // Exceptions thrown inside the invoked method are not caught and reach the caller wrapped
        // in TargetInvocationException.
        return result;
    }

    public static LuaTable GetConfigDataLuaTable(string typeName, string methodName, LuaTable param)
    {
        var result = CallConfigFunction(typeName, methodName, param);
        // A null result from CallConfigFunction goes to the converter as is.
        return LuaTool.ObjectToLuaTable(result);
    }

    public static string GetConfigDataString(string typeName, string methodName, LuaTable param)
    {
        var result = CallConfigFunction(typeName, methodName, param);
        // The typed getters below assume a non-null result; when CallConfigFunction returns null,
        // ToString and the unboxing casts throw.
        return result.ToString();
    }

    public static int GetConfigDataInt32(string typeName, string methodName, LuaTable param)
    {
        var result = CallConfigFunction(typeName, methodName, param);
        // Unboxing needs the method's return type to be exactly int; a uint or long result throws
        // InvalidCastException instead of being converted.
        return (int)result;
    }

    public static uint GetConfigDataUInt32(string typeName, string methodName, LuaTable param)
    {
        var result = CallConfigFunction(typeName, methodName, param);
        // Same rule as the int getter: the invoked method must return exactly uint.
        return (uint)result;
    }

    public static LuaTable GetConfigDataIEnumerable(string typeName, string methodName, LuaTable param)
    {
        var result = CallConfigFunction(typeName, methodName, param);
        // The cast fails unless the method returns something enumerable.
        var iEnumerable = (System.Collections.IEnumerable)result;
        return LuaTool.toLuaTable(iEnumerable);
    }

    public static LuaTable GetConfigDataIList(string typeName, string methodName, LuaTable param)
    {
        var result = CallConfigFunction(typeName, methodName, param);
        // Needs an IList result, such as a List or an array.
        var iList = (System.Collections.IList)result;
        return LuaTool.toLuaTable(iList);
    }

    public static LuaTable GetConfigDataIDictionary(string typeName, string methodName, LuaTable param)
    {
        var result = CallConfigFunction(typeName, methodName, param);
        // Needs an IDictionary result; the converter receives the dictionary as is.
        var iDic = (System.Collections.IDictionary)result;
        return LuaTool.toLuaTable(iDic);
    }


    #endregion




    #region 语音广播

    public static void SetMicEnable(bool value)
    {
        GCloudVoiceManager.MicEnable = value;
    }

    public static void SetSpeakerEnable(bool value)
    {
        GCloudVoiceManager.SpeakerEnable = value;
    }

    public static int JoinVoiceRoom(string voideId)
    {
        return GCloudVoiceManager.JoinRoom(voideId, 15000);
    }

    public static int QuitVoiceRoom()
    {
        return GCloudVoiceManager.QuitRoom();
    }

    public static int JoinVoiceRoom(LuaTable accountTable)
    {
        List<string> accounts = new List<string>();

        // Each table value is converted with ToString, so a numeric account held as the Lua double
        // 1001 is passed as "1001".
        var iter = accountTable.Values.GetEnumerator();
        while (iter.MoveNext())
        {
            accounts.Add(iter.Current.ToString());
        }
        return GCloudVoiceManager.JoinRoom(accounts, 15000);
    }

    public static void Init(string openId, bool enableLog = false)
    {
        GCloudVoiceManager.Init(openId, enableLog);
    }

    public static bool isJoinedVoice
    {
        get
        {
            return GCloudVoiceManager.isJoinedVoice;
        }
    }

    /// <summary>
    /// Join Room
    /// </summary>
    public static void JoinRoomByCachedName(string roomId)
    {
        GCloudVoiceManager.JoinRoomByCachedName(roomId);
    }

    public static string GetVoiceRoomId(string baseRoomId, bool isHome, telnorix.proto.msg.LeagueType ltype, telnorix.proto.msg.MatchType mType)
    {
        return GCloudVoiceManager.GetVoiceRoomId(baseRoomId, isHome, ltype, mType);
    }
    #endregion


    /// <summary>
    /// Get GameState
    /// </summary>
    public static int GameState
    {
        get
        {
            // The state is exposed to Lua as an int.
            return (int)GameSystemSateManager.GameState;
        }
        set
        {
            // Any int is cast to the state enum without a range check, so Lua must pass a value
            // matching a defined state.
            GameSystemSateManager.GameState = (GameSystemSateManager.GameSystemSate)value;
        }
    }
    public static Action<GameSystemSateManager.GameSystemSate, GameSystemSateManager.GameSystemSate> RegistOnGameSystemSateChange(LuaFunction callBack)
    {
        // A null callback returns null without logging, unlike the delegate wrappers above.
        if (callBack == null)
            return null;
        // The returned delegate is the instance actually subscribed; Lua must keep it and pass it
        // to UnRegistOnGameSystemSateChange, because a newly built wrapper would not match. Old
        // and new states reach Lua as ints.
        Action<GameSystemSateManager.GameSystemSate, GameSystemSateManager.GameSystemSate>
            OnGameSystemSateChange = delegate(GameSystemSateManager.GameSystemSate olds, GameSystemSateManager.GameSystemSate news)
            {
                callBack.Call((int)olds, (int)news);
            };
        GameSystemSateManager.OnGameSystemSateChange += OnGameSystemSateChange;
        return OnGameSystemSateChange;

    }
    public static void UnRegistOnGameSystemSateChange(Action<GameSystemSateManager.GameSystemSate, GameSystemSateManager.GameSystemSate> callBack)
    {
        if (callBack == null)
            return;
        GameSystemSateManager.OnGameSystemSateChange -= callBack;
    }

    /// <summary>
    /// SharePic
    /// </summary>
    public static void SharePic(Texture2D tex)
    {
        MonoSingleton<USSDKManager>.Instance.FbShareLocalPic(tex);
    }
    /// <summary>
    /// AppsFlyerShareApp
    /// </summary>
    public static void ShareAF(string shareId)
    {
        MonoSingleton<AppsFlyerManager>.Instance.TrackingInappEvent("af_share", shareId);
    }

    public static void AddShareResultHandle(Action action)
    {
        // Assigning replaces any earlier handler instead of adding to it; RemoveShareResultHandle
        // clears it again.
        MonoSingleton<USSDKManager>.Instance.onShareDelg = action;
    }

    public static void RemoveShareResultHandle()
    {
        MonoSingleton<USSDKManager>.Instance.onShareDelg = null;
    }
    public static bool IsSanBoxPay
    {
        get
        {
            return EngineFramework.IsSanBoxPay;
        }
    }

    /// <summary>
    /// 获取新赛季战绩信息
    /// </summary>
    public static LuaTable GetNewSeasonStatsInfo()
    {
        var info = Singleton<MainPlayer>.Instance.NewSeasonStatsInfo;
        return LuaTool.GetLuaTable<telnorix.proto.msg.QualifyingNewerSeasonStatsInfo>(info);
    }

    public static void TriggerObjectTranslatorClear()
    {
        // Skipped when the engine framework instance is absent.
        if (MonoSingleton<EngineFramework>.Instance != null)
        {
            MonoSingleton<EngineFramework>.Instance.TriggerObjectTranslatorClear();
        }
    }


    #region 手柄 支持

    /// <summary>
    /// 0 表示 支持
    /// </summary>
    public static int GameSirState()
    {
        return 0;
    }
    public static bool GameSirIsGCMConnected()
    {
        return Gamesir.GamesirInput.Instance().isGCMConnected();
    }
    /// <summary>
    /// Each of these forwards to the controller input singleton's connect or disconnect call for
    /// one transport and returns nothing to Lua.
    /// </summary>
    public static void GamesirAutoConnectToGCM()
    {
        Gamesir.GamesirInput.Instance().AutoConnectToGCM();
    }
    public static void GamesirDisconnectedGCM()
    {
        Gamesir.GamesirInput.Instance().DisConnectGCM();
    }
    public static void GamesirAutoConnectToHID()
    {
        Gamesir.GamesirInput.Instance().AutoConnectToHID();
    }
    public static void GamesirDisconnectedHID()
    {
        Gamesir.GamesirInput.Instance().DisConnectHID();
    }
    public static void GamesirAutoConnectToSpp()
    {
        Gamesir.GamesirInput.Instance().AutoConnectToSPP();
    }
    public static void GamesirDisconnectedSpp()
    {
        Gamesir.GamesirInput.Instance().DisConnectSpp();
    }

    #endregion

    #region 语音房间代理处理
    public static void RegistOnSyncCloudVoiceStateData(LuaFunction callBack)
    {
    }
    public static LuaTable GetCloudVoiceStates()
    {
        return null;
    }
    public static void ClearAllDelegationProxy()
    {
    }
    #endregion
   #region 原来放在lua里统计的   现在公用接口
    static public void GetUmengManager(LuaTable snatchReq,uint cost,string umengManagerMetod)
    {
        // Only the value GetSnatchStoreInfo is dispatched; any other method name does nothing.
        if (umengManagerMetod == "GetSnatchStoreInfo")
        {
                            
            MonoSingleton<UmengManager>.Instance.GetSnatchStoreInfo(snatchReq, cost);
        }  
    }
    static public void GetUmengManagerSnatchStore(telnorix.proto.msg.BuyStoreGoodsResp resp,bool isSnatchResp)
    {
        MonoSingleton<UmengManager>.Instance.StoreBuy(resp, isSnatchResp);
    }
    static public void GetUmengManagerBuyNewRole(uint acc_RoleId, double price)
    {
        MonoSingleton<UmengManager>.Instance.NewRoleBuy(acc_RoleId, price);
    }
    static public void GetUmengManagerNewRoleBuyInfo(LuaTable req)
    {
        MonoSingleton<UmengManager>.Instance.GetNewRoleBuyInfo(req);
    }
    static public void SetUmengManagerRechargeChannel(uint channelId)
    {
        MonoSingleton<UmengManager>.Instance.SetRechargeChannel(channelId);
    }
    static public void GetUmengManagerPayCoupons()
    {
        MonoSingleton<UmengManager>.Instance.PayCoupons();
    }
    static public void SetUmengManagerMolRecharge(float molCash,uint molCoupons,string molCurrency)
    {
        MonoSingleton<UmengManager>.Instance.SetMolRechargeProperty(molCash, molCoupons, molCurrency);
    }
    #region 限时充值活动的时间总开关变量，限时充值活动，礼包限时折扣，限时活动，限时商品折扣。
    /// <summary>
    /// 获取限时充值时间全局变量
    /// </summary>
    /// <param name="timeLimitedRecharge"></param>
    static public void GetTimeLimitedRecharge(uint timeLimitedRecharge)
    {
        // Despite the Get prefix, this stores the value on the manager and returns nothing.
        MonoSingleton<UmengManager>.Instance.TimeLimitedRecharge = timeLimitedRecharge;
    }
    #endregion
    #endregion
    #region 迁移到onlySingleton上的统计方法
    /// <summary>
    /// 获取广告数据
    /// </summary>
    static public LuaTable GetAdsInfo()
    {
        var luaTable = Singleton<MainPlayer>.Instance.adsInfo;
        return LuaTool.GetLuaTable<telnorix.proto.msg.StimulateVideo>(luaTable);
    }
    static public LuaTable GetLimitBoxInfo(int id)
    {
        // Starts from a new empty box, so an id with no match returns a table for a default
        // LimitTimeBoxInfo rather than nil; the first entry with a matching goods_id wins.
        telnorix.proto.msg.LimitTimeBoxInfo _newbox = new telnorix.proto.msg.LimitTimeBoxInfo();
        List<telnorix.proto.msg.LimitTimeBoxInfo> _oldbox = Singleton<MainPlayer>.Instance.boxInfo;
        if (_oldbox != null && _oldbox.Count > 0)
        {
            for (int i = 0; i < _oldbox.Count; i++)
            {
                if (_oldbox[i].goods_id == id)
                {
                    _newbox = _oldbox[i];
                    break;
                }
            }
        }
        if (_newbox == null)
        {
            return null;
        }
        else
        {
            return LuaTool.GetLuaTable<telnorix.proto.msg.LimitTimeBoxInfo>(_newbox);
        }
    }
    static public void SetLimitBoxInfo(int id, uint time, uint count)
    {
        List<telnorix.proto.msg.LimitTimeBoxInfo> _oldbox = Singleton<MainPlayer>.Instance.boxInfo;
        // Upserts by goods_id: the first matching entry gets the new time and count, otherwise a
        // new entry is appended. boxInfo must not be null, since Count is read first.
        if (_oldbox.Count <= 0)
        {
            telnorix.proto.msg.LimitTimeBoxInfo _box = new telnorix.proto.msg.LimitTimeBoxInfo();
            _box.goods_id = (uint)id;
            _box.next_open_time = time;
            _box.open_times = count;
            _oldbox.Add(_box);
        }
        else
        {
            bool isExist = false;
            for (int i = 0; i < _oldbox.Count; i++)
            {
                if (_oldbox[i].goods_id == id)
                {
                    _oldbox[i].next_open_time = time;
                    _oldbox[i].open_times = count;
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                telnorix.proto.msg.LimitTimeBoxInfo _box = new telnorix.proto.msg.LimitTimeBoxInfo();
                // The int id is cast unchecked, so -1 would be stored as 4294967295.
                _box.goods_id = (uint)id;
                _box.next_open_time = time;
                _box.open_times = count;
                _oldbox.Add(_box);
            }
        }
    }
    #endregion
    static public LuaTable GetSnatchTreasureByType(uint type)
    {
        var _luaTable = LuaTool.CreateLuaTable();
        var  _list=GameSystem.Instance.LotteryConfig.GetSnatchTreasureByType(type);
        // A null list leaves the table empty.
        if(_list!=null)
        for(int i=0;i<_list.Count;i++)
        {
            var luaTable = LuaTool.GetLuaTable<SnatchTreasureData>(_list[i]);
            // Index i + 1 makes the array 1-based for Lua, so list item 0 lands at [1].
            _luaTable[i + 1] = luaTable;
            // times_range and rare_item_id are converted with toLuaTable and written over those
            // keys of the entry table.
            luaTable["times_range"] = LuaTool.toLuaTable(_list[i].times_range);
            luaTable["rare_item_id"] = LuaTool.toLuaTable(_list[i].rare_item_id);
        }
       return _luaTable;
    }
}
