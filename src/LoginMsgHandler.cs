/*
 * Handles the login server's reply to CD-key verification. On a nonzero result, the error code
 * goes to LimitLogin, and a popup is shown whose callback returns to logout, the version check or
 * the login screen depending on the code. On success, the handler stores the zone role list and
 * the full response, closes the login connection, and records the platform protocol and address.
 * When an automatic platform request is pending, it also starts the platform connection itself.
 */
using System;

using fogs.client;
using telnorix.proto.msg;
using telnorix.proto.config;

using fogs.client.pool;
using UnityEngine;

/// <summary>
/// 玩家帐号管理
/// </summary>

public class LoginMsgHandler : MsgHandler
{
	public delegate void VerifyCDKeyRes(ErrorID code);
	/// <summary>
	/// Invoked with the result code only when no automatic platform request is pending.
	/// </summary>
	public VerifyCDKeyRes OnVerifyCDKeyRes;
    public Action OnSessionRes;

	public LoginMsgHandler()
	{
		m_strId = "ls";
		// Routes VerifyCDKeyRespID packets to the handler below.
		RegisterHandler(MsgID.VerifyCDKeyRespID, VerifyCDKeyRespHandle);
	}

	private void VerifyCDKeyRespHandle(Pack pack)
	{
        //登陆流程中验证CDKEY应答
        UIManager.Instance.m_uiWait.StopWait();
		VerifyCDKeyResp res = pack.Deserialize<VerifyCDKeyResp>();
        ErrorID code = (ErrorID)res.result;
            if (OnVerifyCDKeyRes != null && !Singleton<LoginNetwork>.Instance.isAutoPlatReq)//开外网后该属性不需要（目前兼容）
                OnVerifyCDKeyRes(code);
		Debug.Log("当前登录之后的返回结果："+res.result);
		if (res.result != 0) 
		{
            // Every nonzero result is passed on, but LimitLogin counts only its own subset of
            // codes toward a lockout.
            Singleton<LimitLogin>.Instance.OnLoginFail(code);

            switch (code)
            {
                case ErrorID.LOGIN_SERVER_CLOSED:
                    CommonFunction.ShowPopupMsg(UILogin.Instance.ServerCloseTips, null, UILogin.Instance.returnToLogout);
                    return;
                case ErrorID.LOGIN_RESOURCE_VERSION_ERROR:
                    CommonFunction.ShowPopupMsg(CommonFunction.GetErrorMessage(code), null, UILogin.Instance.ReturnCheckVersion);
                    break;
                case ErrorID.LOGIN_SERVER_BUSY:
                    CommonFunction.ShowPopupMsg(CommonFunction.GetErrorMessage(code), null, GameSystem.Instance.mNetworkManager.ReturnToLogin);
                    break;
                case ErrorID.LOGIN_ACCESS_TOKEN_FAILED:
                    CommonFunction.ShowPopupMsg(CommonFunction.GetErrorMessage(code), null, UILogin.Instance.returnToLogout);
                    break;
                //账号相关的限制
                case ErrorID.ACCOUNT_PROTECT:
                    // Shows the reason sent by the server rather than a message looked up by error
                    // code.
                    CommonFunction.ShowPopupMsg(res.protect_reason);
                    break;
                //直接返回
                case ErrorID.LOGIN_QUEUE:
                    // A queue result returns without showing any popup.
                    return;
                default:
                    CommonFunction.ShowErrorMsg(code, null, GameSystem.Instance.mNetworkManager.ReturnToLogin);
                    break;
            }
			return;
		}
        Singleton<ServerManager>.Instance.SetServerListRole(res.zone_role_list);
		GameSystem.Instance.mNetworkManager.CloseLoginConn();

        Singleton<PlatNetwork>.Instance.SaveCDKeyRespResult(res);//正常信息数据保存
		Singleton<PlatNetwork>.Instance.RegisterSessionLoseEfficy();
		string vstrPlatIP = res.plat_ip;
        uint platPort = res.plat_port;
		GameSystem.Instance.mNetworkManager.m_platConnType = res.plat_protocol;
        if (string.IsNullOrEmpty(vstrPlatIP) == false)
        {
            //连接平台
            if (Singleton<LoginNetwork>.Instance.isAutoPlatReq)//开外网后使用
            {
                UIManager.Instance.m_uiWait.ShowWait(true, 0f, 16f);
                // The flag is cleared before connecting, so a later reply takes the manual path
                // and reaches OnVerifyCDKeyRes.
                Singleton<LoginNetwork>.Instance.isAutoPlatReq = false;             
                Singleton<PlatNetwork>.Instance.ConnectToPS(2);
            }
            if (GameSystem.Instance.mNetworkManager != null)
            {
                Singleton<PlatNetwork>.Instance.SavePlatServerInfo(vstrPlatIP, platPort);
            }
            else
            {
                Debug.LogError("ServerConnect befor NetworkManager Initialized!");
            }
        }
        else
        {
            // Without a platform address, nothing is connected or saved after the response is
            // stored.
            Debug.LogError("VerifyCDKeyResp platIP Empty!!");
        }
	}
}
