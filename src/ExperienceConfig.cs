/*
 * Reads the FreeLimit tab-separated table into a dictionary of ExperienceRoleData keyed by card
 * id, and returns one entry by id. Unlike the other configs here, it registers only the text
 * parser, whatever the global flag says. The header row names the columns. Each later
 * CRLF-separated row becomes one record unless its switch column holds #.
 */
using UnityEngine;
using System.Collections.Generic;


public class ExperienceRoleData
{
    public uint id;  // 体验卡ID
    public string experience_card_name;  // 体验卡名称  可以根据他必染色
    public uint role_id;  // 卡包id
    public uint days_count;// 持续时间
    public uint money_type;   // 消耗货币类型
    public uint money_count; // 消耗货币数量
}

public class ExperienceRoleConfig : ConfigBase
{
    private string path = "FreeLimit";
    /// <summary>
    /// Keyed by ExperienceRoleData.id; ReadFirstBoxWinTxt fills it and GetConfig reads it.
    /// </summary>
    private Dictionary<uint, ExperienceRoleData> experienceRoleDataConfig;

    public ExperienceRoleConfig()
    {
        experienceRoleDataConfig = new Dictionary<uint, ExperienceRoleData>();
        RegisterFile(path, ReadFirstBoxWinTxt);
    }

    /// <summary>
    /// 通过体验卡id得到对应对象
    /// </summary>
    public ExperienceRoleData GetConfig(uint card_id)
    {
        ExperienceRoleData config = null;
        // TryGetValue leaves config null when the id is absent, so callers get null rather than an
        // exception.
        experienceRoleDataConfig.TryGetValue(card_id, out config);
        return config;
    }

    [NoToLua]
    private void ReadFirstBoxWinTxt(string text)
    {
        // Clearing first lets a reparse replace all entries.
        experienceRoleDataConfig.Clear();
        string[] lines = text.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
        // A header-only file, or text without CRLF breaks, is reported as empty and nothing is
        // loaded.
        if (lines.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", path);
            return;
        }
        var keys = lines[0].Split(new string[] { "\t" }, System.StringSplitOptions.None);

        for (int i = 1, len = lines.Length; i < len; ++i)
        {
            string line = lines[i];
            // 跳过空行
            if (string.IsNullOrEmpty(line))
            {
                continue;
            }
            var cols = line.Split(new string[] { "\t" }, System.StringSplitOptions.None);
            ExperienceRoleData info = new ExperienceRoleData();
            bool bAccept = true;
            // Columns beyond the header are ignored, and a short row leaves its later fields at 0
            // or null.
            for (int j = 0, colLen = System.Math.Min(cols.Length, keys.Length); j < colLen; ++j)
            {
                // When a TryParse fails, the if keeps the field at its default 0 rather than
                // storing the failed result.
                uint value = 0;
                var key = keys[j];
                var tmpValue = cols[j];
                //如果"#"标记为不使用，直接证跳过
                if (key == "switch" && tmpValue == "#")
                {
                    // A # in the switch column drops the row and stops reading its remaining
                    // columns.
                    bAccept = false;
                    break;
                }
                else if (key == "experienceCardID")
                {
                    if (uint.TryParse(tmpValue, out value))
                    {
                        info.id = value;
                    }
                }
                else if (key == "experienceCardName")
                {
                    info.experience_card_name = tmpValue;
                }
                else if (key == "roleID")
                {
                    if (uint.TryParse(tmpValue, out value))
                    {
                        info.role_id = value;
                    }
                }
                else if (key == "daysCount")
                {
                    if (uint.TryParse(tmpValue, out value))
                    {
                        info.days_count = value;
                    }
                }
                else if (key == "moneyType")
                {
                    if (uint.TryParse(tmpValue, out value))
                    {
                        info.money_type = value;
                    }
                }
                else if (key == "moneyCount")
                {
                    if (uint.TryParse(tmpValue, out value))
                    {
                        info.money_count = value;
                    }
                }
            }
            if (bAccept)
            {
                // Dictionary.Add throws on a repeated card id. Rows whose experienceCardID is
                // missing or non-numeric all get id 0, so a second such row also throws.
                experienceRoleDataConfig.Add(info.id, info);
            }
        }
        // Reached only when every row was read without an exception.
        Debug.Log(" ExperienceRoleConfig 配置读取完成");
    }
}
