using System.Collections.Generic;

/// <summary>
/// The fashion items (costumes) by goods id, with the attributes they add.
/// </summary>
public class FashionConfig : ConfigBase
{
    private string name = "Fashion";
    private Dictionary<uint, FashionData> fashionDatas = new Dictionary<uint, FashionData>();

    public FashionConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// add_attrs is "attrId:value&amp;attrId:value".
    /// </summary>
    void ReadConfig(string text)
    {
        fashionDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            FashionData data = new FashionData();
            data.fashion_id = row.UInt("fashion_id");
            data.reset_id = row.UInt("reset_id");
            data.reset_num = row.UInt("reset_num");
            data.add_attrs = row.Str("add_attrs");
            data.SplitAttrs();
            fashionDatas[data.fashion_id] = data;
        }
    }

    /// <summary>
    /// Null for goods that are no fashion item.
    /// </summary>
    public FashionData GetFashionData(uint goodsId)
    {
        FashionData data;
        fashionDatas.TryGetValue(goodsId, out data);
        return data;
    }
}
