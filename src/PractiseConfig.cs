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
    private PractiseConfig(TabRow row)
    {
        ID = row.UInt("ID");
        title = row.Str("title");
        is_activity = row.UInt("is_activity");
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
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
