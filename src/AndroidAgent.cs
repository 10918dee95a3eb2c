/*
 * Bridges Unity C# code to the Android activity: Awake caches the current UnityPlayer activity,
 * and each public static method forwards its arguments to a Java method of that activity by name.
 * The wrappers return nothing, so any result has to reach the game by some route other than these
 * calls. Awake must run before the first static call, because every wrapper dereferences
 * m_activity. All arguments cross as strings; only EndVoice converts a non-string value first.
 */
using UnityEngine;

public class AndroidAgent : MonoBehaviour
{
    /// <summary>
    /// Static so the static wrappers can reach it; it stays null until Awake runs, so any wrapper
    /// called earlier throws NullReferenceException.
    /// </summary>
    static AndroidJavaObject m_activity;
    /// <summary>
    /// Set in Awake; a later AndroidAgent's Awake replaces both this and m_activity.
    /// </summary>
    static AndroidAgent m_instance;

    void Awake()
    {
        m_instance = this;
        // Disposing the class wrapper at the end of the block releases only the reference to
        // UnityPlayer; the activity object fetched inside is kept in m_activity.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))//临时类型的时候用using
        {
            m_activity = jc.GetStatic<AndroidJavaObject>("currentActivity");//初始化上下文
        }
    }

    public static void InitSDK()
    {
        m_activity.Call("InitSDK");
    }

    public static void SetKey(string aliKey,string secretKey,string bucketListName,string bucketChatName,string baidu_cuid,string baidu_apiKey,string baidu_secretKey)
    {
        // The Java method is named SetKEY, and the seven values are matched by position, so their
        // order here must match the Java signature.
        m_activity.Call("SetKEY",aliKey,secretKey,bucketListName,bucketChatName,baidu_cuid,baidu_apiKey,baidu_secretKey);
    }

    public static void login()
    {
        m_activity.Call("login");
    }

    public static void setPurchaseInfo(string mPrice, string mCurrencyType, string mPropName, string mPropId, string mPropNum, string mPropDescribe, string mDeleverUrl, string mExtendParams, string lvl, string vip)
    {
        // Ten strings passed by position; reordering the parameters here changes which value the
        // Java side receives.
        m_activity.Call("setPurchaseInfo", mPrice,mCurrencyType, mPropName, mPropId, mPropNum, mPropDescribe, mDeleverUrl, mExtendParams, lvl, vip);
    }

    public static void SwitchAccount()
    {
        m_activity.Call("switchAccount");
    }

    public static void userLogout()
    {
        m_activity.Call("userLogout");
    }

    public static void userAccount()
    {
        m_activity.Call("userAccount");
    }

    public static void StartVoice(string str, string key)
    {
        m_activity.Call("StartVoice", str, key);
    }

    public static void EndVoice(bool cancel = false)
    {
        // The flag travels as the string "1" when cancel is true and "0" otherwise.
        int cancelnum = 0;
        if (cancel)
            cancelnum = 1;
        m_activity.Call("EndVoice", cancelnum.ToString());
    }

    public static void exitGame()
    {
        m_activity.Call("exitGame");
    }
	
	public static void killGame()
	{
		// Calls the Java method ExitFromGame, which is a different method from the exitGame that
		// exitGame calls.
		m_activity.Call("ExitFromGame");
	}

    public static void setGameInfo(string type,string serverName, string serverId, string roleName, string roleId, string roleLev, string roleVipLev)
    {
        m_activity.Call("setGameInfo" , type,serverName, serverId, roleName, roleId, roleLev, roleVipLev);
    }

    public static void GetChannelID()
    {
        m_activity.Call("GetChannelID");
    }

    public static void OpenServiceQuestion()
    {
        // The Java method is ServiceQuestion, without the Open prefix.
        m_activity.Call("ServiceQuestion");
    }

    public static void YingyongbaoLogin(string type)
    {
        // Forwards type to the Java method SetLoginType; the C# and Java names differ.
        m_activity.Call("SetLoginType", type);
    }

    public static void PlayVoice(string str)
    {
        m_activity.Call("PlayVoice", str);
    }

    public static void StopVoice()
    {
        m_activity.Call("StopVoice");
    }

    public static void PlayVideo()
    {        
    }

    public static void EndVideo()
    {
        m_activity.Call("EndVideo");
    }

    public static void RestartGame()
    {
        m_activity.Call("restartApplication");
    }

	public static void SendPalmLog(string logid,string logkey,string logvaljson)
	{
		m_activity.Call("SendPalmLog",logid,logkey,logvaljson);
	}

	public static void SaveRecentList(string user,string list)
	{
		m_activity.Call("SaveRecentList",user,list);
	}

	public static void RequestRecentList(string user)
	{
		m_activity.Call("RequestRecentList",user);
	}

	public static void OpenServerList()
	{
		m_activity.Call("OpenServerList");	
	}

    public static void CheckLogin()
    {
        m_activity.Call("CheckLogin");
    }

    public static void GetBatteryLevel()
    {
        // Nothing is returned here; whatever level the Java side reads is not passed back through
        // this call.
        m_activity.Call("GetBatteryLevel");
    }

    public static void FBShareInfo(string imgPath)
    {
        // Forwards the image path to the Java method FBPhotoShare.
        m_activity.Call("FBPhotoShare", imgPath);
    }

    public static void FBTextShare(string title ,string content , string url ,string pictureUrl){
        m_activity.Call("FBTextShare", title,content,url,pictureUrl);
    }

    public static void FB_GetFriendList()
    {
        m_activity.Call("FB_GetFriendList");
    }
    public static void FB_GetFriendList_invitable()
    {
        m_activity.Call("FB_GetFriendList_invitable");
    }

    public static void FB_GetFriendList_next()
    {
        m_activity.Call("FB_GetFriendList_next");
    }

    public static void FB_GetFriendList_previous()
    {
        m_activity.Call("FB_GetFriendList_previous");
    }
    public static void FB_Friend_Invitation(string title,string msg,string fbId)
    {
        // The Java method is Friend_Invitation, without the FB_ prefix; title, msg and fbId are
        // passed in that order.
        m_activity.Call("Friend_Invitation",title,msg,fbId);
    }

    public static void Ad_Registration()
    {
        m_activity.Call("Ad_Registration");
    }

    public static void Ad_Login()
    {
        m_activity.Call("Ad_Login");
    }

    public static void Ad_TutorialComplete()
    {
        m_activity.Call("Ad_TutorialComplete");
    }

    public static void Ad_Purchase()
    {
        m_activity.Call("Ad_Purchase");
    }

    public static void Ad_Update()
    {
        m_activity.Call("Ad_Update");
    }

    public static void Ad_Level(string level)
    {
        // The level goes across as a string, so callers format it themselves.
        m_activity.Call("Ad_Level", level);
    }

    public static void Ad_Open()
    {
        m_activity.Call("Ad_Open");
    }
}
