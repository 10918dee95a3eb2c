/*
 * Loads per-player badge recommendations, five level strings per player id, into the public
 * configs dictionary and serves lookups from it. The constructor registers one reader with the
 * base class, XML or tab-separated text, depending on GlobalConst.IS_READ_TXT_CONFIG. GetConfig
 * and GetAllConfigs both call CheckState before reading the dictionary.
 */
using telnorix.proto.config;
using telnorix.proto.msg;
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Plain data holder; fields a text row does not supply keep null, or 0 for playerId.
/// </summary>
public class BadgeRecommendBaseConfig{
    public uint playerId;
    public string level1;
    public string level2;
    public string level3;
    public string level4;
    public string level5;
}

public class BadgeRecommendConfig : ConfigBase{
    private string name = "BadgeRecommend";
    /// <summary>
    /// Public and returned as-is by GetAllConfigs, so every caller shares and can change this one
    /// instance.
    /// </summary>
    public Dictionary<uint, BadgeRecommendBaseConfig> configs = new Dictionary<uint, BadgeRecommendBaseConfig>();
    public BadgeRecommendConfig(){
        if (!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile(name, ReadConfig);
        }
        else
        {
            RegisterFile(name, ReadConfig_txt);
        }
    }

    public BadgeRecommendBaseConfig GetConfig(uint player_id){
        CheckState();
        BadgeRecommendBaseConfig cfg = null;
        // Yields null when no row has that player id.
        configs.TryGetValue(player_id, out cfg);
        return cfg;
    }

    private void ReadConfig(String text){
        XmlDocument root = CommonFunction.LoadXmlConfig(name, text);
        XmlNode data = root.SelectSingleNode("Data");
        // Only children named "Line" are read; each is expected to carry switch, Player_id and
        // Level1 to Level5 elements.
        foreach (XmlNode node in data.SelectNodes("Line")){
            if (node.SelectSingleNode("switch").InnerText == "#")
                continue;

            BadgeRecommendBaseConfig cell = new BadgeRecommendBaseConfig();
            // uint.Parse throws on a malformed id, and Add below throws on a repeated id, ending
            // the load at that row.
            cell.playerId = uint.Parse(node.SelectSingleNode("Player_id").InnerText);
            cell.level1 = node.SelectSingleNode("Level1").InnerText;
            cell.level2 = node.SelectSingleNode("Level2").InnerText;
            cell.level3 = node.SelectSingleNode("Level3").InnerText;
            cell.level4 = node.SelectSingleNode("Level4").InnerText;
            cell.level5 = node.SelectSingleNode("Level5").InnerText;

            configs.Add(cell.playerId, cell);
        }
    }
    [NoToLua]
    private void ReadConfig_txt(string text)
    {
        string[] arrRow = text.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
        if (arrRow.Length <= 1)
        {
            UnityEngine.Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return;
        }
        var arrNames = arrRow[0].Split(new string[] { "\t" }, System.StringSplitOptions.None);
        for (int rowid = 1, count = arrRow.Length; rowid < count; rowid++)
        {
            if (string.IsNullOrEmpty(arrRow[rowid]))
            {
                continue;
            }
            var arrInfo = arrRow[rowid].Split(new string[] { "\t" }, System.StringSplitOptions.None);
            bool isValid = true;
            BadgeRecommendBaseConfig cell = new BadgeRecommendBaseConfig();
            // Columns are matched by header name; a failed Player_id parse writes 0 through the
            // out parameter, so such rows share key 0.
            for (int colid = 0, end = Math.Min(arrInfo.Length, arrNames.Length); colid < end; colid++)
            {
                string sName = arrNames[colid];
                string sValue = arrInfo[colid];
                // A "#" switch drops the whole row, including cells already read from columns left
                // of it.
                if (sName == "switch" && sValue == "#" )
                {
                    isValid = false;
                    break;
                }
                else if (sName == "Player_id")
                {
                    uint.TryParse(sValue, out cell.playerId);
                }
                else if (sName == "Level1")
                {
                    cell.level1 = sValue;
                }
                else if (sName == "Level2")
                {
                    cell.level2 = sValue;
                }
                else if (sName == "Level3")
                {
                    cell.level3 = sValue;
                }
                else if (sName == "Level4")
                {
                    cell.level4 = sValue;
                }
                else if (sName == "Level5")
                {
                    cell.level5 = sValue;
                }
            }
            if (isValid)
            {
                // A later row with the same id overwrites the earlier one, and nothing is cleared,
                // so a second load merges into existing entries.
                configs[cell.playerId] = cell;
            }
        }
    }

    public Dictionary<uint, BadgeRecommendBaseConfig> GetAllConfigs()
    {
        CheckState();
        return configs;
    }
}
