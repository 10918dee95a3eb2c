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
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows(name, text))
        {
            ChapterData data = new ChapterData();
            data.id = CommonFunction.GetUInt(row, "ID");
            data.name = CommonFunction.GetText(row, "name");
            data.icon = CommonFunction.GetText(row, "icon");
            data.open_level = CommonFunction.GetUInt(row, "open_level");
            chapters[data.id] = data;
        }
    }
}
