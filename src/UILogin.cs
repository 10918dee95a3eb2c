using System.Collections.Generic;
using SDKManager;
using UnityEngine;

/// <summary>
/// The login screen: the signed-in account, the chosen server and the button that opens the server
/// list. The list opens at start; choosing a server logs in to it.
/// </summary>
public class UILogin : MonoBehaviour
{
    public static UILogin Instance { get; private set; }

    private UILabel m_accountName;
    private UILabel m_serverName;
    private UIServerList m_serverList;

    public string ServerCloseTips
    {
        get { return CommonFunction.GetConstString("LOGIN_SERVER_CLOSED"); }
    }

    /// <summary>
    /// The notice shown while the servers are closed.
    /// </summary>
    public string AnnounceNotice
    {
        get { return ServerCloseTips; }
    }

    void Awake()
    {
        Instance = this;
        m_accountName = transform.FindChild("Account").GetComponent<UILabel>();
        m_serverName = transform.FindChild("Server/Name").GetComponent<UILabel>();
        UIEventListener.Get(transform.FindChild("Server").gameObject).onClick = OnServerClick;
    }

    void Start()
    {
        Singleton<LimitLogin>.Instance.Init();
        LoadServerList();
        ServerManager.Instance.LoadRoleStates(LoginManager.Instance.GetOpenId());
        UpdateServerInfo(ServerManager.Instance.CurrentChooseArea);
        OnServerClick(null);
    }

    void Update()
    {
        m_accountName.text = LoginManager.Instance.GetOpenId();
        Singleton<LimitLogin>.Instance.OnUpdate();
    }

    void OnApplicationQuit()
    {
        Singleton<LimitLogin>.Instance.OnApplicationQuit();
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// The servers, from the setting Resources/ServerList (one area a row), grouped by big area.
    /// </summary>
    void LoadServerList()
    {
        List<BigAreaInfo> bigAreas = new List<BigAreaInfo>();
        TextAsset ta = Resources.Load<TextAsset>("ServerList");
        foreach (TabRow row in TabRow.Read("ServerList", ta.text))
        {
            uint bigAreaId = row.UInt("BigAreaId");
            BigAreaInfo bigArea = bigAreas.Find((BigAreaInfo b) => { return b.BigAreaID == bigAreaId; });
            if (bigArea == null)
            {
                bigArea = new BigAreaInfo();
                bigArea.BigAreaID = bigAreaId;
                bigAreas.Add(bigArea);
            }
            AreaInfo area = new AreaInfo();
            area.AreaID = row.UInt("AreaId");
            area.Name = row.Str("Name");
            area.IsOpen = row.UInt("IsOpen") == 1;
            area.Recommend = row.UInt("Recommend") == 1;
            area.ip = row.Str("Address");
            bigArea.AreaInfoList.Add(area);
        }
        ServerManager.Instance.SetAllBigAreaInfoList(bigAreas);
    }

    void OnServerClick(GameObject go)
    {
        if (m_serverList == null)
        {
            GameObject prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/UIServerList", true, ResourceTag.Login);
            GameObject list = CommonFunction.InstantiateObject(prefab, transform);
            m_serverList = list.GetComponent<UIServerList>();
            m_serverList.changeDress = OnChangeDress;
        }
        else
        {
            m_serverList.SetActive(true);
        }
    }

    /// <summary>
    /// A server was chosen: log in to its login server.
    /// </summary>
    void OnChangeDress(string address)
    {
        if (Singleton<LimitLogin>.Instance.CheckIsFailCountOut())
        {
            return;
        }
        Singleton<LoginNetwork>.Instance.Login(address, ServerManager.Instance.CurrentChooseArea.AreaID);
    }

    public void UpdateServerInfo(AreaInfo area)
    {
        m_serverName.text = area != null ? area.Name : string.Empty;
    }

    /// <summary>
    /// Back to the login screen, signed in as before.
    /// </summary>
    public void returnToLogout(GameObject go)
    {
        GameSystem.Instance.mNetworkManager.ReturnToLogin(go);
    }

    /// <summary>
    /// The server wants other resources: this client has no update step, so it goes back to the
    /// login screen.
    /// </summary>
    public void ReturnCheckVersion(GameObject go)
    {
        GameSystem.Instance.mNetworkManager.ReturnToLogin(go);
    }
}
