/*
 * Loads the CorpsIcon config into a list of records that pair an id with an icon string, and finds
 * a record by id. The file is read as XML or as a tab-separated text table, according to
 * GlobalConst.IS_READ_TXT_CONFIG. Parsing and lookup share only the CorpsIconInfos list, which the
 * lookup scans linearly.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public class CorpsIconInfo
{
    public uint id;
    public string icon;
}

public class CorpsIconInfoConfig : ConfigBase
{
    //配置文件名
    private string name = "CorpsIcon";
    //军团图标信息
    public List<CorpsIconInfo> CorpsIconInfos = new List<CorpsIconInfo>();

    public CorpsIconInfoConfig()
    {
        // Only one parser is registered, picked by the flag at construction.
        if (!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile(name, ParseFile);
        }
        else
        {
            RegisterFile(name, ParseFile_txt);
        }
    }

    //解析文件
    [NoToLua]
    private void ParseFile(string text)
    {
        // Clearing first makes a reparse replace the list.
        CorpsIconInfos.Clear();
        var mDocument = CommonFunction.LoadXmlConfig(name, text);
        var mXmlNodeList = mDocument.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement element in mXmlNodeList)
        {
            if (CommonFunction.IsCommented(element))
            {
                continue;
            }
            CorpsIconInfo info = new CorpsIconInfo();
            XmlNode xn = element as XmlNode;
            foreach (XmlElement xe in xn)
            {
                uint idValue = 0;
                if (xe.Name == "id")
                {
                    // A non-numeric id becomes 0.
                    uint.TryParse(xe.InnerText, out idValue);
                    info.id = idValue;
                }
                else if (xe.Name == "icon")
                {
                    info.icon = xe.InnerText;
                }
            }
            // Elements missing id or icon are still added, with id 0 or a null icon.
            CorpsIconInfos.Add(info);
        }
    }

    [NoToLua]
    private void ParseFile_txt(string text)
    {
        // Needs CRLF line breaks; a header-only file, or one with bare LF endings, is rejected by
        // the check below.
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (lines.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return;
        }
        // Header and row cells both keep empties so columns line up; cells beyond the header
        // names are ignored.
        var keys = lines[0].Split(new string[] { "\t" }, StringSplitOptions.None);

        for (int i = 1, len = lines.Length; i < len; ++i)
        {
            string line = lines[i];
            // 跳过空行
            if (string.IsNullOrEmpty(line))
            {
                continue;
            }
            var cols = line.Split(new string[] { "\t" }, StringSplitOptions.None);
            bool bAccept = true;
            CorpsIconInfo info = new CorpsIconInfo();
            // A short row leaves its later fields at their defaults.
            for (int j = 0, colLen = Math.Min(cols.Length, keys.Length); j < colLen; ++j)
            {
                var key = keys[j];
                var value = cols[j];
                //如果"#"标记为不使用，直接证跳过
                if (key == "switch" && value == "#")
                {
                    // A # in the switch column drops the row.
                    bAccept = false;
                    break;
                }
                if (key == "id")
                {
                    // A failed parse sets id to 0.
                    uint.TryParse(value, out info.id);
                }
                else if (key == "icon")
                {
                    info.icon = value;
                }
            }
            if (bAccept)
            {
                CorpsIconInfos.Add(info);
            }
        }
    }

    //通过item的id返回对应的CorpsIconInfo信息
    public CorpsIconInfo GetCorpsIconInfoByID(uint id)
    {
        CheckState();
        // Returns the first record with this id, or null when none matches. Duplicate ids are not
        // rejected at load, so a later duplicate is never returned.
        return CorpsIconInfos.Find(x => id == x.id);
    }
}
