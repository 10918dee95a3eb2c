/*
 * Loads the chapter table into the chapters dictionary: the constructor registers ReadConfig for
 * the table, and each read rebuilds the dictionary from the table's rows.
 */
using System.Collections.Generic;

public class ChapterData
{
    public uint id;
    public string name;
    public string icon;
    public uint open_level;
}

/// <summary>
/// The chapters of the career mode, by id (read by the Lua scripts).
/// </summary>
public class CareerConfig : ConfigBase
{
    private string name = "Chapter";
    public Dictionary<uint, ChapterData> chapters = new Dictionary<uint, ChapterData>();

    public CareerConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        chapters.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            ChapterData data = new ChapterData();
            data.id = row.UInt("ID");
            data.name = row.Str("name");
            data.icon = row.Str("icon");
            data.open_level = row.UInt("open_level");
            // A later row with the same ID replaces the earlier one rather than throwing.
            chapters[data.id] = data;
        }
    }
}
