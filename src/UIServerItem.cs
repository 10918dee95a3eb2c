/*
 * Drives one server cell in the server list. Awake caches the child labels and sprites, applies
 * the area switch setting and hooks the tips button; UIServerList then calls SetServerInfo,
 * RestPos and SetActive on it. SetServerInfo fills a missing or zero role level from
 * ServerManager, then shows the name, the recommended marker, an open or closed tint and the
 * level. Clicking the tips button opens a countries panel fed with the areadata that the list
 * assigned.
 */
using UnityEngine;
using System;
using telnorix.proto.msg;
public class UIServerItem : MonoBehaviour {

    /// <summary>
    /// Config key that Awake passes to SetAreaSwitch.
    /// </summary>
    private const string areaId = "AreaId";
	
    private enum Area
    {
        close = 0,
        open,
    }
	
    public GameObject Go { get; private set; }
    GameObject level;
    UILabel levelText;
    UILabel serverName;
    GameObject playerIcon;
    GameObject serverState;
    UISprite spBg;
    UISprite spServerIcon;
    UISprite spServerState;
    UISprite spPlayerIcon;
    Transform trans;
    UIServerItem.Area _areaSwitch;
    /// <summary>
    /// 国家列表icon按钮物体
    /// </summary>
    GameObject uiTipsBtn;

    private UIServerItem.Area AreaSwitch { get; set; }

    public AreaInfo Data { get; private set; }

    /// <summary>
    /// The setter is public but the getter is private, so only this class reads it, handing it to
    /// the panel opened by OnTipsShow.
    /// </summary>
    public AreaData areadata
    {
        private get;
        set;
    }
    
    /// <summary>
    /// The prefab must contain the children Level, player, ServerState, Name, Icon and tipsbtn; a
    /// missing one makes the .gameObject or GetComponent call throw.
    /// </summary>
    void Awake()
    {
        Go = this.gameObject;
        trans = transform;
        level = trans.FindChild("Level").gameObject;
        playerIcon = trans.FindChild("player").gameObject;
        serverState = trans.FindChild("ServerState").gameObject;

        levelText = level.transform.FindChild("Text").GetComponent<UILabel>();
        serverName = trans.FindChild("Name").GetComponent<UILabel>();

        spBg = trans.GetComponent<UISprite>();
        spServerIcon = trans.FindChild("Icon").GetComponent<UISprite>();

        spServerState = serverState.GetComponent<UISprite>();
        spPlayerIcon = playerIcon.GetComponent<UISprite>();

        uiTipsBtn = trans.Find("tipsbtn").gameObject;
        // Runs after uiTipsBtn is cached, because SetAreaSwitch toggles that button.
        SetAreaSwitch(areaId);
        UIEventListener.Get(uiTipsBtn).onClick = OnTipsShow;
    }

    public void SetServerInfo(AreaInfo _data)
    {
        // Mutates the passed AreaInfo: a null role list is created and a zero level is replaced
        // with GetRoleState for the area, so a level of 0 with GetRoleState returning 12 shows
        // Lv.12.
        if (_data.ListRoleInfo == null || _data.ListRoleInfo.level == 0)
        {
            if (_data.ListRoleInfo == null)
                _data.ListRoleInfo = new ZoneRoleList();
            _data.ListRoleInfo.level = ServerManager.Instance.GetRoleState(_data.AreaID);
        }


        Data = _data;
        serverName.text = Data.Name;
        NGUITools.SetActive(serverState, Data.Recommend);
        RefreshState(Data.IsOpen);
        // The level label and player icon are shown only for a level above zero, otherwise both
        // are hidden.
        if (_data.ListRoleInfo != null && _data.ListRoleInfo.level > 0)
        {
            levelText.text = string.Format("Lv.{0}", Data.ListRoleInfo.level.ToString());

            NGUITools.SetActive(level, true);
            NGUITools.SetActive(playerIcon, true);
        }
        else
        {
            NGUITools.SetActive(level, false);
            NGUITools.SetActive(playerIcon, false);
        }

    }


    /// <summary>
    /// Renames the GameObject after its y value and places it at (x, y, 0) in local space.
    /// </summary>
    public void RestPos(float x, float y)
    {
        name = y.ToString();
        Vector3 pos = trans.localPosition;
        pos.x = x;
        pos.y = y;
        pos.z = 0f;
        trans.localPosition = pos;
    }
    /// <summary>
    /// Open servers are drawn white and closed ones gray, on both labels and on the background,
    /// icon and state sprites.
    /// </summary>
    void RefreshState(bool isOpen)
    {
        Color _color = isOpen ? Color.white : Color.gray;
        levelText.color = _color;
        serverName.color = _color;
        spBg.color = _color;
        spServerIcon.color = _color;
        spServerState.color = _color;
    }

    public String GetIconName()
    {
        return spServerIcon.spriteName;
    }

    /// <summary>
    /// 点击提示国家面板
    /// </summary>
    /// <param name="go"></param>
    private void OnTipsShow(GameObject go)
    {
        Debug.Log("点击提示国家面板");
        GameObject lpPanel;
        lpPanel = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/CountriesIcon", true, ResourceTag.Login);
        GameObject Panel = CommonFunction.InstantiateObject(lpPanel, UIManager.Instance.m_uiRootBasePanel.transform);
        UIManager.Instance.BringPanelForward(Panel);
        CountriesIcon _iconList = null;
        if (Panel != null)
        {
            _iconList = Panel.AddComponent<CountriesIcon>();
            _iconList.areadata=areadata;
            _iconList.createPos = transform.position;
        }
        
    }


    /// <summary>
	/// 区域开关
	/// </summary>
    /// <param name="areaId">区域id</param>
	private void SetAreaSwitch(string areaId) {
        string tmp = GameSystem.Instance.CommonConfig.GetString(areaId);
        if (tmp == "0")
        {
            uiTipsBtn.SetActive(false);
            transform.position = new Vector3(-180f, 0f, 0f);
        }
        else if (tmp == "1")
        {
            uiTipsBtn.SetActive(true);
            transform.position = Vector3.zero;
        }
	}

    /// <summary>
    /// Toggles the cached GameObject; the list uses this to hide cells and show reused ones.
    /// </summary>
    public void SetActive(bool b)
    {
        Go.SetActive(b);
    }
	void OnDestroy()
	{
		
	}
}
