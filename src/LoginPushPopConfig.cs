/*
 * Keeps a table of login pop-up configs keyed by id, filled from a server response rather than a
 * local file. RegisterRecPushPopConfig hooks the response handler and then sends the request. The
 * handler unhooks itself, rebuilds the table, and then starts a picture download for each id in
 * the player's login pop-up list. GetDataById and LoadTexture read the table once it is filled.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;
using System;

public class LoginPushPopConfig : ConfigBase
{
    private Dictionary<uint, telnorix.proto.msg.LoginPushPopConfig> LoginPushPopConfigs = new Dictionary<uint, telnorix.proto.msg.LoginPushPopConfig>();

    public LoginPushPopConfig()
    {

    }

    public telnorix.proto.msg.LoginPushPopConfig GetDataById(uint id)
    {
        telnorix.proto.msg.LoginPushPopConfig loginPushPop = null;
        // TryGetValue leaves loginPushPop null for an unknown id, so a miss is logged and null is
        // returned.
        LoginPushPopConfigs.TryGetValue(id, out loginPushPop);
        if (loginPushPop == null)
        {
            Debug.LogError("Had No Config : " + id);
        }

        return loginPushPop;
    }

    public void LoadTexture(uint id, System.Action<Texture> callBack)
    {
        telnorix.proto.msg.LoginPushPopConfig data = GetDataById(id);
        if(data != null)
        {
            // When the id has no config, a non-null callBack is still invoked, with null, rather
            // than never being called.
            Singleton<CDNPushPopFileManager>.Instance.LoadTexture(data.picture, callBack);
        }
        else if (callBack != null)
        {
            callBack(null);
        }
    }

    private void SendRecPushPopConfig()
    {
        LoginPushPopConfigReq req = new LoginPushPopConfigReq();
        GameSystem.Instance.mNetworkManager.m_platConn.SendPack(0, req, MsgID.LoginPushPopConfigReqID, true);
    }

    public void RegisterRecPushPopConfig()
    {
        // The handler is registered before the request goes out, so the reply cannot arrive while
        // no handler is in place.
        GameSystem.Instance.mNetworkManager.m_platMsgHandler.RegisterHandler(MsgID.LoginPushPopConfigRespID, OnRecPushPopConfig);
        this.SendRecPushPopConfig();
    }

    private void OnRecPushPopConfig(Pack pack)
    {
        // Unregistering first makes the handler one-shot, so fetching again needs another
        // RegisterRecPushPopConfig call.
        GameSystem.Instance.mNetworkManager.m_platMsgHandler.UnregisterHandler(MsgID.LoginPushPopConfigRespID, OnRecPushPopConfig);

        LoginPushPopConfigResp resp = pack.Deserialize<LoginPushPopConfigResp>();

        // The table is emptied before the parse result is checked, so a failed parse leaves it
        // empty.
        LoginPushPopConfigs.Clear();

        if (resp != null)
        {
            for (int i = 0; i < resp.config.Count; ++i)
            {
                telnorix.proto.msg.LoginPushPopConfig config = resp.config[i];
                // Dictionary.Add throws on a duplicate key, so two entries with the same id in one
                // response stop the fill.
                LoginPushPopConfigs.Add(config.id, config);
            }

            BeginDownload();
        }
        else
        {
            Debug.LogError("OnRecPushPopConfig Parse Error !!!");
        }
    }

    private void BeginDownload()
    {
        if (Singleton<MainPlayer>.Instance.loginPushPopList.Count > 0)
        {
            for (int i = 0; i < Singleton<MainPlayer>.Instance.loginPushPopList.Count; ++i)
            {
                var item = GetDataById(Singleton<MainPlayer>.Instance.loginPushPopList[i]);
                if (item != null)
                {
                    // Ids with no config are skipped here, after GetDataById has logged them.
                    Singleton<CDNPushPopFileManager>.Instance.DownLoadFile(item.picture);
                }
            }
            // ClearCache runs only after every download has been started, and only when the list
            // is non-empty.
            Singleton<CDNPushPopFileManager>.Instance.ClearCache();
        }
        else
        {
            Debug.LogWarning("LoginPushPopList Empty!!!");
        }
    }
}
