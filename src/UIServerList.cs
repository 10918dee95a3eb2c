/*
 * Builds a server-selection popup from the current big area's server list. InitServerGroup splits
 * the servers into groups of ten, one reusable button per group, and selects the group holding the
 * last-login area. Selecting a group stores it and calls RefreshServerItem, which hides every
 * pooled server item and then fills and lays out one item per area in that group. Clicking an open
 * server records it in ServerManager, updates the login screen, calls changeDress with its ip and
 * sets the loader config path. Awake must run first, since it resolves the child paths and creates
 * both pools.
 */
using UnityEngine;
using System.Collections;using System.Collections.Generic;
using System;
using telnorix.proto.msg;
public class UIServerList : MonoBehaviour {


	/// <summary>
	/// Signature for changeDress, which receives the chosen server's ip string.
	/// </summary>
	public delegate void ChangeDress(String dress);
	private Animator m_PopupAnimator;
	private Transform m_ServerItemGridTrans;
	private UIGrid m_ServerItemGrid;
	public ChangeDress changeDress;
	private Transform m_ServerGroupTrans;
	private UIGrid m_ServerGroupGrid;
	private GameObject m_LasterServerInfoGo;
	private UILabel m_LastServerName;
	private UILabel m_LastRoleName;
	private UILabel m_LastLoginLev;
	private UISprite m_LastServerState;
	private GameObject m_BtnClose;
	private Transform m_Trans;

	/// <summary>
	/// Servers per group, used to work out how many group buttons are needed.
	/// </summary>
	private readonly int GROUP_SERVER_COUNT = 10;

	/// <summary>
	/// Group button pool indexed by group number; entries are reused by later InitServerGroup calls
	/// and are only hidden, never removed.
	/// </summary>
	private List<UIAreaGroupItem> m_UIBigAreaGroup;
	/// <summary>
	/// Selected group, or null before the first selection and after Clear; RefreshServerItem reads
	/// its AreaInfoList.
	/// </summary>
	private UIAreaGroupItem m_PreSelectedUIAreaGroupItem;
	/// <summary>
	/// Server item pool used in order, so a group of N areas shows the first N entries and hides
	/// the rest.
	/// </summary>
	private List<UIServerItem> m_UIAreaInfoList;
	/// <summary>
	/// Loaded on the first refresh and kept for later ones.
	/// </summary>
	private GameObject m_ServerItemPrefab;

	void Awake(){
		m_Trans = transform;
		m_PopupAnimator = m_Trans.GetComponent<Animator>();
		m_ServerItemGridTrans = m_Trans.FindChild("Window/Right/Scroll/Grid");
		m_ServerItemGrid = m_ServerItemGridTrans.GetComponent<UIGrid>();

		m_ServerGroupTrans = m_Trans.FindChild("Window/Left/Scroll/Grid");
		m_ServerGroupGrid = m_ServerGroupTrans.GetComponent<UIGrid>();

		m_LasterServerInfoGo = m_Trans.FindChild("Window/Right/Up").gameObject;
		m_LastServerName = m_Trans.FindChild("Window/Right/Up/Server").GetComponent<UILabel>();
		m_LastRoleName = m_Trans.FindChild("Window/Right/Up/Name").GetComponent<UILabel>();
		m_LastLoginLev = m_Trans.FindChild("Window/Right/Up/Lever").GetComponent<UILabel>();
		m_LastServerState = m_Trans.FindChild("Window/Right/Up/Icon").GetComponent<UISprite>();
		m_BtnClose = m_Trans.FindChild("Window/ButtonClose/ButtonClose").gameObject;
		m_UIBigAreaGroup = new List<UIAreaGroupItem>();
		m_UIAreaInfoList = new List<UIServerItem>();

		UIEventListener.Get(m_BtnClose).onClick = OnCloseClick;
	}

	

	// Use this for initialization
	void Start () {
		InitServerGroup();
	}
	/// <summary>
	/// Returns with a warning and changes nothing when there is no big area or it has no areas.
	/// </summary>
	public void InitServerGroup(){
		BigAreaInfo bigArea = ServerManager.Instance.CurrentBigAreaInfo;
		if(bigArea == null || bigArea.AreaInfoList.Count == 0){
			Debug.LogWarning("获取当前服务器列表失败");
			return;
		}
		GameObject prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/ServerButton",true,ResourceTag.Login);
		int totalServerCount = bigArea.AreaInfoList.Count;
		//需要分几个组
		int totalGroupCount = totalServerCount / GROUP_SERVER_COUNT;
		// Ceiling division, for example 23 servers gives 23 / 10 = 2 with remainder 3, so 3
		// groups.
		if(totalServerCount % GROUP_SERVER_COUNT > 0){
			totalGroupCount++;
		}
		// Falls back to the last group when no area matches the last-login id.
		int defaultSelectedGroupIndex = totalGroupCount-1;
		bool exsitDefaultArea = false;

		UIGrid uiGroupGrid = m_ServerGroupTrans.GetComponent<UIGrid>();
		float groupCellHeight = uiGroupGrid.cellHeight;
		for (int i = 0; i < totalGroupCount; i++) {
			List<AreaInfo> areaInfoList = new List<AreaInfo>();
			// Example with 23 servers and i = 2: index 21, maxIndex 30 clamped to 23, label "21 —
			// 23", and j runs from 20 to 22.
			int index = i*10+1;
			int maxIndex = (i+1) * 10;
			if (maxIndex > totalServerCount)
			{
				maxIndex = totalServerCount;
			}
			// {0} — {1} 区
			string strGroup = "{0} — {1} 区";
			// This literal format is used only while the constant-string config is not loaded.
			if (GameSystem.Instance.ConstStringConfigData != null)
			{
				strGroup = CommonFunction.GetConstString ("LOGIN_SERVER_AREA_INTERVAL");
			}
			string name = string.Format (strGroup, index, maxIndex);
			for (int j = index-1; j < maxIndex; j++) {
				// With a last-login id set, every area's IsDefaultArea is cleared, and only the
				// first matching area is flagged and picks the default group. With id 0 the flags
				// stay as they were.
				if(ServerManager.Instance.LastLoginAreaId != 0){
					bigArea.AreaInfoList[j].IsDefaultArea = false;
					if(!exsitDefaultArea){
						exsitDefaultArea = bigArea.AreaInfoList[j].AreaID == ServerManager.Instance.LastLoginAreaId;
						if(exsitDefaultArea){
							bigArea.AreaInfoList[j].IsDefaultArea = true;
							exsitDefaultArea = true;
							defaultSelectedGroupIndex = i;
						}
					}					
				}
				areaInfoList.Add(bigArea.AreaInfoList[j]);
			}
			UIAreaGroupItem item = null;
			// Reuses an existing button and rebinds it; new buttons are instantiated only past the
			// pool size.
			if(i < m_UIBigAreaGroup.Count){
				item = m_UIBigAreaGroup[i];
				item.Refresh(name,areaInfoList);
			}else{
				GameObject go = CommonFunction.InstantiateObject(prefab,m_ServerGroupTrans);
				item = new UIAreaGroupItem();
				item.Refresh(go,name,areaInfoList);
				m_UIBigAreaGroup.Add(item);
			}
			item.SetActive(true);
			// Stacks buttons downward, so group 2 sits at y = -2 × cellHeight.
			item.SetPos(-i*groupCellHeight);
			UIEventListener.Get(item.SelfGo).onSelect = OnToggleChange;
		}

		// If this group is already the stored selection, OnToggleChange returns and the server
		// items are not rebuilt.
		OnToggleChange(m_UIBigAreaGroup[defaultSelectedGroupIndex].SelfGo,true);
		SetDefaultServer();
	}

	private void HideAllGroupItem()
	{
		for(int i=0,imax= m_UIBigAreaGroup.Count; i< imax; i++)
		{
			m_UIBigAreaGroup[i].SetActive(false);
		}
	}


	/// <summary>
	/// A call for a different object replaces the selection even when state is false. An object
	/// outside the pool sets the selection to null and refreshes nothing.
	/// </summary>
	void OnToggleChange(GameObject go,bool state)
	{
		if(m_PreSelectedUIAreaGroupItem != null && m_PreSelectedUIAreaGroupItem.SelfGo == go)
		{
            return;
        }
		UIAreaGroupItem item = GetBigAreaItemByGo(go);
		m_PreSelectedUIAreaGroupItem = item;
		if(item != null)
		{
			item.ToggleChange(state);
			RefreshServerItem();
		}
	}

	private void SetDefaultServer()
	{
		// The panel is shown only when the area exists and has role info, with the level shown as,
		// for example, "Lv.12".
		AreaInfo lastAreaInfo = ServerManager.Instance.GetAreaInfoByAreaId(ServerManager.Instance.LastLoginAreaId);

		if(lastAreaInfo != null && lastAreaInfo.ListRoleInfo != null)
		{
			m_LastRoleName.text = lastAreaInfo.ListRoleInfo.name;
			m_LastServerName.text = lastAreaInfo.Name;
			m_LastLoginLev.text = string.Format("Lv.{0}",lastAreaInfo.ListRoleInfo.level.ToString());
			NGUITools.SetActive(m_LasterServerInfoGo,true);
		}
		else
		{
			NGUITools.SetActive(m_LasterServerInfoGo,false);
		}
	}

	private void RefreshServerItem()
	{
		// Hiding first keeps pooled items from a larger previous group from staying visible.
		HideAllServerItem();

		UIGrid uiGrid = m_ServerItemGridTrans.GetComponent<UIGrid>();
		float width = uiGrid.cellWidth;
		float height = uiGrid.cellHeight;
		int maxPerLine = uiGrid.maxPerLine;

		if(m_PreSelectedUIAreaGroupItem != null)
		{
			if(m_ServerItemPrefab == null)
				m_ServerItemPrefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/ServerItem",true,ResourceTag.Login);

			int currentIndex = m_UIAreaInfoList.Count;
			for (int i = 0; i < m_PreSelectedUIAreaGroupItem.AreaInfoList.Count; i++) {
				UIServerItem item = null;
				if(i < currentIndex){					
					item = m_UIAreaInfoList[i];
					item.areadata = AreaOfCConfig.Instance.GetListByKey(m_PreSelectedUIAreaGroupItem.AreaInfoList[i].AreaID);
				}else{
					GameObject go= CommonFunction.InstantiateObject(m_ServerItemPrefab,m_ServerItemGridTrans);
					item = go.AddComponent<UIServerItem>();
					item.areadata = AreaOfCConfig.Instance.GetListByKey(m_PreSelectedUIAreaGroupItem.AreaInfoList[i].AreaID);
					m_UIAreaInfoList.Add(item);
				}
				item.SetServerInfo(m_PreSelectedUIAreaGroupItem.AreaInfoList[i]);

				// Row-major layout, for example maxPerLine 2 and i = 3 gives column 1, row 1,
				// placed at (width, -height).
				float rx = (i % maxPerLine) * width;
				float ry = (i / maxPerLine) * height;
				item.RestPos(rx,-ry);
				
				item.SetActive(true);
				// The handler is assigned on every refresh, replacing the previous one rather than
				// adding another.
				UIEventListener.Get(item.Go).onClick = OnServerItemClick;
			}
		}
	}

	void HideAllServerItem(){
		for(int i=0,imax=m_UIAreaInfoList.Count; i < imax; i++)
		{
			m_UIAreaInfoList[i].SetActive(false);
		}
	}
	UIAreaGroupItem GetBigAreaItemByGo(GameObject go)
	{
		for(int i=0,imax = m_UIBigAreaGroup.Count; i< imax; i++)
		{
			UIAreaGroupItem item = m_UIBigAreaGroup[i];
			if(item.SelfGo == go)
			{
				return item;
			}
		}
		return null;
	}

	public void SetActive(bool b){
		this.gameObject.SetActive(b);
	}

	/// <summary>
	/// Searches the whole pool, hidden items included, by game object.
	/// </summary>
	UIServerItem GetServerItem(GameObject go)
	{
		for(int i=0,imax=m_UIAreaInfoList.Count;i< imax; i++)
		{
			if(m_UIAreaInfoList[i].Go == go){
				return m_UIAreaInfoList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Clearing the selection lets the next OnToggleChange for the same group go through and
	/// refresh.
	/// </summary>
	public void Clear()
	{
		m_PreSelectedUIAreaGroupItem = null;
		HideAllGroupItem();
	}

	void OnCloseClick(GameObject go){
		gameObject.SetActive(false);
	}
	void OnServerItemClick(GameObject go)
	{
		// Nothing happens unless the login UI exists. When it does, the popup is hidden before the
		// open check, so a closed server also closes it.
		if(UILogin.Instance != null)
		{
			OnCloseClick(null);
			UIServerItem item = GetServerItem(go);
			if(!item.Data.IsOpen)
			{
				CommonFunction.ShowPopupMsg(CommonFunction.GetConstString ("LOGIN_SERVER_CLOSED"));
				
			}
			else
			{
				ServerManager.Instance.CurrentChooseArea = ServerManager.Instance.GetAreaInfoByAreaId(item.Data.AreaID);
				// Stores the area id as uint, or 0 when the item has no data.
				ServerManager.Instance.SetLastLoginAreaId((uint)(item.Data != null? item.Data.AreaID : 0));
				UILogin.Instance.UpdateServerInfo(ServerManager.Instance.CurrentChooseArea);
				if (changeDress != null)
				{
					changeDress(item.Data.ip);
				}
				// The config name is looked up by the chosen area id.
				Loader.CLoaderHelper.Instance.configPath = AreaOfCConfig.Instance.GetConfigName(item.Data.AreaID);
			}
		}
	}
	/// <summary>
	/// 地区组中间层
	/// </summary>
	class UIAreaGroupItem{
		private Transform m_SelfTrans;
		public GameObject SelfGo{
			get{return m_SelfGo;}
		}
		private GameObject m_SelfGo;
		private UILabel m_TitleLbl;
		private UIToggle m_Toggle;

		public BigAreaInfo Data { get; private set; }

		public bool IsSeleced { get; private set; }

		public List<AreaInfo> AreaInfoList{get;private set;}

		/// <summary>
		/// Rebinds the already-bound object, so it must only be called after the three-argument
		/// overload.
		/// </summary>
		public void Refresh(string name,List<AreaInfo> areainfoList){
			Refresh(m_SelfGo,name,areainfoList);
		}

		/// <summary>
		/// Looks up the Title label and the toggle again on each call, so the object must have a
		/// Title child and a UIToggle.
		/// </summary>
		public void Refresh(GameObject go,string name,List<AreaInfo> areainfoList){
			m_SelfGo = go;
			m_SelfTrans = go.transform;
			m_TitleLbl = m_SelfTrans.FindChild("Title").GetComponent<UILabel>();
			m_Toggle = m_SelfTrans.GetComponent<UIToggle>();
			m_TitleLbl.text = name;
			AreaInfoList = areainfoList;
		}

		public void SetPos(float y)
		{
			// Resets x and z to zero and sets only the vertical offset.
			Vector3 pos = Vector3.zero;
			pos.y = y;
			m_SelfTrans.localPosition = pos;
		}

		/// <summary>
		/// Sets the toggle and swaps the title's text and outline colours between a selected set
		/// and an unselected set.
		/// </summary>
		public void ToggleChange(bool state){
			m_Toggle.value = state;
			if(state){
				m_TitleLbl.color = new Color(1f,1f,1f);
				m_TitleLbl.effectColor = new Color(79f/255f,33f/255f,9f/255f);
			}else{
				m_TitleLbl.color = new Color(9f/255f,45f/255f,55f/255f);
				m_TitleLbl.effectColor = new Color(171f/255f,222f/255f,236f/255f);
			}
		}

		public void SetActive(bool b)
		{
			m_SelfGo.SetActive(b);
		}
	}
}
