/*
 * Reads friend-invite award rows, from XML or from a tab-separated text table depending on
 * GlobalConst.IS_READ_TXT_CONFIG, into a dictionary keyed by row id. The constructor picks one
 * parser and registers it with the base class under the name FriendInviteAwards. Both parsers skip
 * rows whose switch value is "#", fill one FriendInviteConfig per row by matching column or
 * element names, and store it by id, so a later row with the same id replaces an earlier one. The
 * two getters call CheckState and then read that dictionary, by id or as a list of all rows.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// invite_awards_type and invite_awards_count are filled from comma-separated cells; entries that
/// are not unsigned numbers are dropped, so the two lists can differ in length.
/// </summary>
public class FriendInviteConfig
{
    public uint id;
    public uint invite_role_count;
    public string des;
    public uint invite_awards_state;

    public List<uint> invite_awards_type = new List<uint>();

    public List<uint> invite_awards_count = new List<uint>();

}

public class FriendInviteAwardsDataConfig : ConfigBase
{
    private string name = "FriendInviteAwards";
    public Dictionary<uint, FriendInviteConfig> awardPackConfig = new Dictionary<uint, FriendInviteConfig>();

    public FriendInviteAwardsDataConfig() : base()
    {
        if (GlobalConst.IS_READ_TXT_CONFIG == false)
        {
            RegisterFile(name, ReadConfig);
        }
        else
        {
            RegisterFile(name, ReadConfig_txt);
        }
    }

    private void ReadConfig(string text)
    {
        // The XML parser empties the dictionary first, so its rows replace whatever was loaded
        // before.
        awardPackConfig.Clear();

        XmlDocument xmldoc = CommonFunction.LoadXmlConfig("AwardPack", text);
        // Each child of the root Data element is one row, and that row's child elements are its
        // columns.
        XmlNodeList xmlList = xmldoc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xmlElement in xmlList)
        {
            XmlNode node = xmlElement.SelectSingleNode("switch");
            if (node != null && node.InnerText == "#") continue;

            FriendInviteConfig newPack = new FriendInviteConfig();

            foreach (XmlElement xe in xmlElement)
            {
                // Empty elements are skipped, so their fields keep their defaults.
                if (xe.InnerText == string.Empty) continue;
                uint uint_temp;
                if (xe.Name == "id")
                {
                    // A failed TryParse sets uint_temp to 0, so a row with a non-numeric id is
                    // stored under key 0.
                    uint.TryParse(xe.InnerText, out uint_temp);
                    newPack.id = uint_temp;
                }
                else if (xe.Name.Contains("invite_award_type"))
                {
                    string[] temp = xe.InnerText.Split(',');
                    foreach (string item in temp)
                    {
                        uint x;
                        if (uint.TryParse(item, out x))
                        {
                            newPack.invite_awards_type.Add(x);
                        }
                    }
                }
                else if (xe.Name.Contains("invite_count"))
                {
                    uint.TryParse(xe.InnerText, out uint_temp);
                    newPack.invite_role_count = uint_temp;
                }
                else if (xe.Name.Contains("invite_awards"))
                {
                    string[] temp = xe.InnerText.Split(',');
                    foreach (string item in temp)
                    {
                        uint x;
                        if (uint.TryParse(item, out x))
                        {
                            newPack.invite_awards_count.Add(x);
                        }
                    }
                }
                else if (xe.Name.Contains("describe"))
                {
                    newPack.des = xe.InnerText;
                }
            }
            // Indexer assignment instead of Add, so a duplicate id overwrites the earlier row
            // rather than throwing.
            awardPackConfig[newPack.id] = newPack;
        }
    }

    [NoToLua]
    private void ReadConfig_txt(string text)
    {
        // Same text conventions as the other table parsers: "\r\n" line breaks, tab-separated
        // cells, and a header line of column names.
        string[] lines = text.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
        if (lines.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return;
        }
        string[] titles = lines[0].Split(new string[] { "\t" }, System.StringSplitOptions.None);
        for (int i = 1, j = lines.Length ; i < j ; ++i)
        {
            if (string.IsNullOrEmpty(lines[i]))
            {
                continue;
            }
            string[] line = lines[i].Split(new string[] { "\t" }, System.StringSplitOptions.None);
            bool addData = true;

            FriendInviteConfig newPack = new FriendInviteConfig();
            for (int l = 0, k = System.Math.Min(line.Length, titles.Length); l < k; ++l)
            {
                string title = titles[l];
                string value = line[l];
                uint uint_temp = 0; ;
                if (title == "switch" && value == "#")
                {
                    //这行不需要加载
                    addData = false;
                    break;
                }
                else if (title == "id")
                {
                    if (uint.TryParse(value, out uint_temp))
                    {
                        newPack.id = uint_temp;
                    }
                }
                else if (title.Contains("invite_awards_type"))
                {
                    string[] temp = value.Split(',');
                    foreach (string item in temp)
                    {
                        uint x;
                        if (uint.TryParse(item, out x))
                        {
                            newPack.invite_awards_type.Add(x);
                        }
                    }
                }
                else if (title.Contains("invite_count"))
                {
                    if (uint.TryParse(value, out uint_temp))
                    {
                        newPack.invite_role_count = uint_temp;
                    }
                }
                else if (title.Contains("invite_awards"))
                {
                    string[] temp = value.Split(',');
                    foreach (string item in temp)
                    {
                        uint x;
                        if (uint.TryParse(item, out x))
                        {
                            newPack.invite_awards_count.Add(x);
                        }
                    }
                }
                else if (title.Contains("describe"))
                {
                    newPack.des = value;
                }
            }
            if (addData)
            {
                // The text parser does not clear the dictionary, so a row replaces an existing
                // entry only when their ids match.
                awardPackConfig[newPack.id] = newPack;
            }
        }
    }

    public FriendInviteConfig GetFriendInviteAwardByID(uint award_id)
    {
        CheckState();
        // The stored object itself is returned, so changes made by a caller show up for every
        // later lookup; an unknown id logs an error and yields null.
        if (awardPackConfig.ContainsKey(award_id))
        {
            return awardPackConfig[award_id];
        }
        else
        {
            UnityEngine.Debug.LogErrorFormat("没有找到award_id :{0}对应的数据, from 配置文件[FriendInviteAwards]", award_id);
            return null;
        }
    }

    public List<FriendInviteConfig> GetConfig()
    {
        CheckState();
        // A new list is built on each call, so callers may reorder or shrink it without touching
        // the dictionary, though the row objects are shared. The order follows dictionary
        // enumeration, not file order.
        List<FriendInviteConfig> tempList = new List<FriendInviteConfig>();
        foreach (var item in awardPackConfig.Values)
        {
            tempList.Add(item);
        }
        // An empty result is still returned as an empty list, not null, after the error is logged.
        if (tempList.Count == 0)
        {
            UnityEngine.Debug.LogError("获取到的tempList中没有元素, from 配置文件[FriendInviteAwards]");
        }
        return tempList;
    }
}
