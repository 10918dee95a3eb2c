using System.Collections.Generic;

/// <summary>
/// The practise table: one PractiseConfig per practise (ID, activity flag), looked up by id on the
/// registered table.
/// </summary>
public class PractiseConfig : ConfigBase
{
    private string name = "Practise";
    private Dictionary<uint, PractiseConfig> configs = new Dictionary<uint, PractiseConfig>();

    public uint ID;
    public string title;
    public uint is_activity;

    public PractiseConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    // One row: it registers no file.
    private PractiseConfig(Dictionary<string, string> row)
    {
        ID = CommonFunction.GetUInt(row, "ID");
        title = CommonFunction.GetText(row, "title");
        is_activity = CommonFunction.GetUInt(row, "is_activity");
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows(name, text))
        {
            PractiseConfig item = new PractiseConfig(row);
            configs[item.ID] = item;
        }
    }

    /// <summary>
    /// Null when the practise is not in the table.
    /// </summary>
    public PractiseConfig GetConfig(uint id)
    {
        PractiseConfig item;
        configs.TryGetValue(id, out item);
        return item;
    }
}
