/*
 * Tracks the game's server regions and the player's role level for each zone id, and saves those
 * levels per open id through CustomPlayerPrefs. The region tree is set with SetAllBigAreaInfoList
 * and the last zone with SetLastLoginAreaId. SetServerListRole then attaches each zone's role
 * list, rebuilds the level map, picks CurrentChooseArea and pushes it to UILogin, so both setters
 * must run first for its matching to find anything. UpdateRoleLevelState later overwrites the
 * chosen zone's level from MainPlayer and saves again. Name and area lookups search only the
 * current big area, which defaults to the first one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using telnorix.proto.msg;
using SDKManager;

public class ServerManager : Singleton<ServerManager>
{
    #region Properties
    public List<ZoneRoleList> SeverListRole
    {
        get; 
        private set;
    }
    #endregion

    #region Members
    /// <summary>
    /// Zone id remembered from the last login. SetServerListRole and LasterServerIsOpen match area
    /// ids against it, and ClearCurrentBigArea resets it to 0.
    /// </summary>
    uint m_LastLoginAreaId;
    /// <summary>
    /// Set lazily to the first entry of m_AllBigAreaInfoList by the CurrentBigAreaInfo getter, and
    /// set back to null only by ClearCurrentBigArea.
    /// </summary>
    BigAreaInfo m_CurrentBigAreaInfo;
    /// <summary>
    /// Maps zone id to role level; GetRoleState reads a missing zone as 0.
    /// </summary>
    public Dictionary<uint, uint> RoleStates = new Dictionary<uint, uint>();
    List<BigAreaInfo> m_AllBigAreaInfoList = new List<BigAreaInfo>();
    #endregion

    #region Private Functions
    public void Flush()
    {
        RoleStates.Clear();
    }

    /// <summary>
    /// Rebuilds RoleStates from the saved string of zone:level pairs joined by '|', so "3:25|7:40"
    /// gives {3→25, 7→40}. A piece that does not split into exactly two unsigned integers is
    /// skipped, so an empty saved string yields an empty map.
    /// </summary>
    public void LoadRoleStates(string openId)
    {
        CustomPlayerPrefs.Reset();
        Flush();
        string strRoleState = CustomPlayerPrefs.GetString(openId, "RoleStates", string.Empty);
        string[] states = strRoleState.Split('|');
        foreach (string stateStr in states)
        {
            string[] kv = stateStr.Split(':');
            if (kv.Length != 2)
            {
                continue;
            }
            uint zoneId, level;
            if (uint.TryParse(kv[0], out zoneId) && uint.TryParse(kv[1], out level))
            {
                // The saved string is written from a dictionary by SaveRoleState, so each zone id
                // appears once; a repeated id would make Add throw.
                RoleStates.Add(zoneId, level);
                UnityEngine.Debug.LogFormat("LoadRoleState:{0},{1}", zoneId, level);
            }
        }
    }

    public uint GetRoleState(uint zone_id)
    {
        if(RoleStates.ContainsKey(zone_id))
        {
            return RoleStates[zone_id];
        }
        return 0;
    }

    /// <summary>
    /// Writes each entry as key:value followed by '|', then strips the final separator before
    /// storing.
    /// </summary>
    public void SaveRoleState(string openId)
    {
        string strRoleString = string.Empty;
        CustomPlayerPrefs.Reset();
        foreach(var roleState in RoleStates)
        {
            strRoleString += string.Format("{0}:{1}|", roleState.Key, roleState.Value);
        }
        // The shortest entry "0:0|" is four characters, so this trims exactly when the map has an
        // entry; an empty map saves an empty string.
        if(strRoleString.Length >= 4)
        {
            strRoleString = strRoleString.Substring(0, strRoleString.Length - 1);
        }
        UnityEngine.Debug.LogFormat("SaveRoleState for player:{0}:{1}", openId, strRoleString);
        CustomPlayerPrefs.SetString(openId, "RoleStates", strRoleString);
        CustomPlayerPrefs.Save(openId);
    }

    /// <summary>
    /// Does nothing until both a main player and a chosen area exist; otherwise it records the
    /// player's current level for that zone and writes the whole map to storage.
    /// </summary>
    public void UpdateRoleLevelState()
    {
        if (MainPlayer.Instance == null || CurrentChooseArea == null)
        {
            return;
        }
        if(RoleStates.ContainsKey(CurrentChooseArea.AreaID))
        {
            RoleStates[CurrentChooseArea.AreaID] = MainPlayer.Instance.Level;
        }
        else
        {
            RoleStates.Add(CurrentChooseArea.AreaID, MainPlayer.Instance.Level);
        }
        SaveRoleState(LoginManager.Instance.GetOpenId());
    }
    #endregion

    #region Pulic Functions
    /// <summary>
    /// Linear search by zone_id; returns null when the list is unset, empty, or has no match.
    /// </summary>
    public ZoneRoleList GetServerListRoleByAreaId(uint areaId)
    {
        if(SeverListRole == null || SeverListRole.Count == 0)
        {
            return null;
        }
        for(int i = 0, icnt = SeverListRole.Count; i < icnt; ++i)
        {
            if(SeverListRole[i].zone_id == areaId)
            {
                return SeverListRole[i];
            }
        }
        return null;
    }

    /// <summary>
    /// A null list is treated as empty, which skips the rebuild but still refreshes UILogin with
    /// whatever CurrentChooseArea already holds.
    /// </summary>
    public void SetServerListRole(List<ZoneRoleList> listRoleInfo)
    {
        if(listRoleInfo == null)
        {
            listRoleInfo = new List<ZoneRoleList>();
        }
        {
            SeverListRole = listRoleInfo;
            if (SeverListRole.Count > 0)
            {
                // Flush discards the levels loaded from storage. The map is rebuilt from the
                // server's role lists, with each zone taking the level of its first match.
                Flush();
                for (int i = 0, icnt = m_AllBigAreaInfoList.Count; i < icnt; ++i)
                {
                    BigAreaInfo info = m_AllBigAreaInfoList[i];
                    for (int j = 0, jcnt = info.AreaInfoList.Count; j < jcnt; ++j)
                    {
                        AreaInfo areaInfo = info.AreaInfoList[j];
                        // Overwrites the zone's role list on every call, setting it to null when
                        // the server sent none for that zone.
                        areaInfo.ListRoleInfo = GetServerListRoleByAreaId(areaInfo.AreaID);
                        if (areaInfo.ListRoleInfo != null)
                        {
                            if (!RoleStates.ContainsKey(areaInfo.AreaID))
                            {
                                RoleStates.Add(areaInfo.AreaID, areaInfo.ListRoleInfo.level);
                            }
                        }
                        // CurrentChooseArea changes only if some zone matches the last login id;
                        // otherwise the earlier choice remains.
                        if (areaInfo.AreaID == m_LastLoginAreaId)
                        {
                            CurrentChooseArea = areaInfo;
                        }
                    }
                }

                SaveRoleState(LoginManager.Instance.GetOpenId());
            }
            UILogin.Instance.UpdateServerInfo(CurrentChooseArea);
        }
    }

    /// <summary>
    /// Returns the IsOpen flag of the zone whose id equals m_LastLoginAreaId, or false when no zone
    /// matches.
    /// </summary>
    bool LasterServerIsOpen()
    {
        bool isOpen = false;
        for (int i = 0, icnt = m_AllBigAreaInfoList.Count; i < icnt; ++i)
        {
            BigAreaInfo info = m_AllBigAreaInfoList[i];
            for (int j = 0, jcnt = info.AreaInfoList.Count; j < jcnt; ++j)
            {
                AreaInfo areaInfo = info.AreaInfoList[j];
                if (areaInfo.AreaID == m_LastLoginAreaId)
                {
                    isOpen = areaInfo.IsOpen;
                    break;
                }
            }
        }
        return isOpen;
    }

    public uint LastLoginAreaId
    {
        get { return m_LastLoginAreaId; }
    }

    public void SetLastLoginAreaId(uint lastLoginAreaId)
    {
        m_LastLoginAreaId = lastLoginAreaId;
    }

    /// <summary>
    /// A null argument is ignored and the previous tree stays. A non-null list is stored as the
    /// same object, so ClearCurrentBigArea later empties the caller's list too.
    /// </summary>
    public void SetAllBigAreaInfoList(List<BigAreaInfo> data)
    {
        if (data == null)
        {
            return;
        }

        m_AllBigAreaInfoList = data;
    }

    /// <summary>
    /// Searches only the zones inside CurrentBigAreaInfo, so a zone id from another big area
    /// returns "None".
    /// </summary>
    public string GetAreaNameByID(uint zone_id)
    {
        for (int i = 0; i < m_AllBigAreaInfoList.Count; i++)
        {
            BigAreaInfo info = m_AllBigAreaInfoList[i];
            if (info.BigAreaID == CurrentBigAreaInfo.BigAreaID)
            {
                for (int j = 0; j < info.AreaInfoList.Count; j++)
                {
                    AreaInfo areaInfo = info.AreaInfoList[j];
                    if (areaInfo.AreaID == zone_id)
                    {
                        return areaInfo.Name;
                    }
                }
            }
        }
        return "None";
    }

    public BigAreaInfo CurrentBigAreaInfo
    {
        get
        {
            // Defaults to the first big area on first read, and stays null while the list is
            // empty.
            if (m_CurrentBigAreaInfo == null && m_AllBigAreaInfoList.Count > 0)
            {
                m_CurrentBigAreaInfo = m_AllBigAreaInfoList[0];
            }
            return m_CurrentBigAreaInfo;
        }
    }

    /// <summary>
    /// Like GetAreaNameByID, this looks only inside the current big area and returns null when
    /// nothing matches.
    /// </summary>
    public AreaInfo GetAreaInfoByAreaId(uint areaId)
    {
        if (CurrentBigAreaInfo != null && CurrentBigAreaInfo.AreaInfoList.Count > 0)
        {
            for (int i = 0, iCnt = CurrentBigAreaInfo.AreaInfoList.Count; i < iCnt; i++)
            {
                if (CurrentBigAreaInfo.AreaInfoList[i].AreaID == areaId)
                {
                    return CurrentBigAreaInfo.AreaInfoList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Empties the region list in place and forgets the last login zone and the current big area,
    /// then refreshes UILogin. CurrentChooseArea is not reset, so the UI receives the previous
    /// choice.
    /// </summary>
    public void ClearCurrentBigArea()
    {
        if (m_AllBigAreaInfoList != null)
        {
            m_AllBigAreaInfoList.Clear();
        }
        m_LastLoginAreaId = 0;
        m_CurrentBigAreaInfo = null;
        UILogin.Instance.UpdateServerInfo(ServerManager.Instance.CurrentChooseArea);
    }

    public AreaInfo CurrentChooseArea
    {
        get;
        set;
    }
    #endregion
}

/// <summary>
/// 大区列表
/// </summary>
public class BigAreaInfo
{
    public uint BigAreaID;
    public string DnsAddress;
    /// <summary>
    /// Zones belonging to this big area; every lookup in ServerManager walks this list.
    /// </summary>
    public List<AreaInfo> AreaInfoList = new List<AreaInfo>();
}

public class AreaInfo
{
    public uint AreaID;//服务器ID
    public string Name;//服务器名字
    public bool IsOpen;//该服务器是否已经打开
    public uint RechargeID;
    public bool IsDefaultArea;//默认为最新开服的服务器
    public bool Recommend;
    public ServerState State;
    /// <summary>
    /// Set by ServerManager.SetServerListRole, and null when the server sent no role list for this
    /// zone.
    /// </summary>
    public ZoneRoleList ListRoleInfo;
    /// <summary>
    /// 跨服服务器统一拿的主服登录服ip
    /// </summary>
    public string ip; 
}
