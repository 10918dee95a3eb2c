/*
 * ReadConfig, registered by the constructor, clears bodyInfos and refills it row by row, keyed by
 * body_id, so a repeated id keeps the later row. The type_id and head_id columns stay strings,
 * while complexion is read as a number.
 */
using System.Collections.Generic;

/// <summary>
/// 球员模型配置: one BodyInfo per body id of "BodyInfo".
/// </summary>
public class BodyInfoListConfig : ConfigBase
{
    public Dictionary<uint, BodyInfo> bodyInfos = new Dictionary<uint, BodyInfo>();
    string name = "BodyInfo";

    public BodyInfoListConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        bodyInfos.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            BodyInfo data = new BodyInfo();
            data.body_id = row.UInt("body_id");
            data.type_id = row.Str("type_id");
            data.head_id = row.Str("head_id");
            data.complexion = row.UInt("complexion");
            bodyInfos[data.body_id] = data;
        }
    }
}
