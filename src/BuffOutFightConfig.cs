/*
 * Loads the BuffOutFightAttr buff table into an id-keyed dictionary and answers type and subtype
 * lookups by id. The constructor registers one of two parsers under the table name, chosen by
 * GlobalConst.IS_READ_TXT_CONFIG: an XML reader or a tab-separated text reader. Both parsers fill
 * the same configs dictionary with BuffData rows. The lookup methods call CheckState before
 * reading configs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// BuffOutFightAttr配置
/// </summary>
public class BuffOutFightConfig : ConfigBase
{
    #region variables
    /// <summary>
    /// The table name is the key passed to RegisterFile and LoadXmlConfig, and it also appears in
    /// the empty-file error.
    /// </summary>
    private string name = "BuffOutFightAttr";
    /// <summary>
    /// Ids that fail to parse are stored under key 0. A duplicate id throws in the XML reader
    /// because it uses Add, while in the text reader the later row replaces the earlier one.
    /// </summary>
    public Dictionary<uint, BuffData> configs = new Dictionary<uint, BuffData>();
    #endregion
    public BuffOutFightConfig()
    {
        if (!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile(name, ReadConfig);
        }
        else
        {
            RegisterFile(name, ReadConfig_txt);
        }
    }

    #region read config
    //xml读取
    private void ReadConfig(string text)
    {
        XmlDocument doc = CommonFunction.LoadXmlConfig(name, text);
        // A Data root element is required. The foreach casts every child to XmlElement, so the
        // children must all be elements.
        XmlNodeList nodesLst = doc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement var in nodesLst)
        {
            //被注释掉的配置直接跳过
            if (CommonFunction.IsCommented(var))
            {
                continue;
            }
            BuffData buff = new BuffData();
            uint id = 0;
            // Every row needs each of these child tags, or InnerText is read on null. Text that
            // does not parse leaves the field at 0.
            uint.TryParse(var.SelectSingleNode("id").InnerText, out id);
            uint.TryParse(var.SelectSingleNode("buff_type").InnerText, out buff.type);
            uint.TryParse(var.SelectSingleNode("buff_goods_id").InnerText, out buff.goodsId);
            uint.TryParse(var.SelectSingleNode("buff_coefficient").InnerText, out buff.coefficient);
            uint.TryParse(var.SelectSingleNode("event").InnerText, out buff.bevent);
            string gameMode = var.SelectSingleNode("game_mode").InnerText;
            // Modes are separated by '&', so "1&3" gives [1, 3]. An empty game_mode still yields
            // one entry, [0], because Split returns a single empty string that fails to parse.
            string[] strs = gameMode.Split(new char[] { '&' });
            buff.gmode = new List<uint>();
            foreach (string s in strs)
            {
                uint mode = 0;
                uint.TryParse(s, out mode);
                buff.gmode.Add(mode);
            }
            uint.TryParse(var.SelectSingleNode("sub_buff_type").InnerText, out buff.stype);
            uint.TryParse(var.SelectSingleNode("buff_continue").InnerText, out buff.bcontinue);
            uint.TryParse(var.SelectSingleNode("can_buff_addup").InnerText, out buff.baddup);
            configs.Add(id, buff);
        }
    }

    //txt读取
    [NoToLua]
    private void ReadConfig_txt(string text)
    {
        // Lines are split only on CRLF. An LF-only file comes out as a single line and hits the
        // error below.
        string[] strs = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (strs.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return;
        }
        // The first line holds the column names. Cells are matched by name, so column order is
        // free.
        string[] attributes = strs[0].Split(new string[] { "\t" }, StringSplitOptions.None);
        for (int i = 1, imax = strs.Length; i < imax; ++i)
        {
            if (string.IsNullOrEmpty(strs[i]))
            {
                continue;
            }
            string[] nums = strs[i].Split(new string[] { "\t" }, StringSplitOptions.None);
            bool needRead = true;
            BuffData buff = new BuffData();
            uint id = 0;
            // Using the shorter length stops a short row or header from indexing past its end.
            // Columns that are never reached keep their defaults: 0 for the numbers and a null
            // gmode.
            for (int j = 0, jmax = Math.Min(nums.Length, attributes.Length); j < jmax; ++j)
            {
                string attribute = attributes[j];
                string num = nums[j];
                // A "#" in the switch column drops the whole row, whichever column it appears in.
                if (attribute == "switch" && num == "#")
                {
                    needRead = false;
                    break;
                }
                else if (attribute == "id")
                {
                    uint.TryParse(num, out id);
                    continue;
                }
                else if (attribute == "buff_type")
                {
                    uint.TryParse(num, out buff.type);
                    continue;
                }
                else if (attribute == "buff_goods_id")
                {
                    uint.TryParse(num, out buff.goodsId);
                    continue;
                }
                else if (attribute == "buff_coefficient")
                {
                    uint.TryParse(num, out buff.coefficient);
                    continue;
                }
                else if (attribute == "event")
                {
                    uint.TryParse(num, out buff.bevent);
                    continue;
                }
                else if (attribute == "game_mode")
                {
                    string[] arrs = num.Split(new char[] { '&' });
                    buff.gmode = new List<uint>();
                    for (int ii = 0; ii < arrs.Length; ++ii)
                    {
                        uint mode = 0;
                        uint.TryParse(arrs[ii], out mode);
                        buff.gmode.Add(mode);
                    }
                    continue;
                }
                else if (attribute == "sub_buff_type")
                {
                    uint.TryParse(num, out buff.stype);
                    continue;
                }
                else if (attribute == "buff_continue")
                {
                    uint.TryParse(num, out buff.bcontinue);
                    continue;
                }
                else if (attribute == "can_buff_addup")
                {
                    uint.TryParse(num, out buff.baddup);
                    continue;
                }
            }
            if (needRead)
            {
                // The indexer lets a repeated id overwrite the earlier row instead of throwing.
                configs[id] = buff;
            }
        }
    }
    #endregion

    /// <summary>
    /// A missing id logs an error and returns 0, which callers cannot tell apart from a stored type
    /// of 0.
    /// </summary>
    public uint GetType(uint id)
    {
        CheckState();
        if (configs.ContainsKey(id))
        {
            return configs[id].type;
        }
        Debug.LogErrorFormat(string.Format("【配置问题】没有找到对应id:{0}的buff, from 配置文件[BuffOutFightAttr]", id));
        return 0;
    }

    public uint GetSType(uint id)
    {
        CheckState();
        if (configs.ContainsKey(id))
        {
            return configs[id].stype;
        }
        Debug.LogErrorFormat(string.Format("【配置问题】没有找到对应id:{0}的buff, from 配置文件[BuffOutFightAttr]", id));
        return 0;
    }

    #region data
    /// <summary>
    /// One parsed row. Apart from gmode, which is null when the text header has no game_mode
    /// column, every field defaults to 0.
    /// </summary>
    public class BuffData
    {
        public uint type;
        public uint goodsId;
        public uint coefficient;
        public uint bevent;
        public List<uint> gmode;
        public uint stype;
        public uint bcontinue;
        public uint baddup;
    }
    #endregion
}
