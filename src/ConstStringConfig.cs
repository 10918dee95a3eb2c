using System.Collections.Generic;

/// <summary>
/// The game's display texts by name.
/// </summary>
public class ConstStringConfig : ConfigBase
{
    private string name = "ConstString";
    private Dictionary<string, string> strings = new Dictionary<string, string>();

    public ConstStringConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        strings.Clear();
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows(name, text))
        {
            string key = CommonFunction.GetText(row, "name");
            if (!strings.ContainsKey(key))
                strings.Add(key, CommonFunction.GetText(row, "info"));
        }
    }

    public bool ContainsString(string key)
    {
        return strings.ContainsKey(key);
    }

    /// <summary>
    /// The text of a name, or the name itself when there is none.
    /// </summary>
    public string GetInfoByName(string key)
    {
        string value;
        return strings.TryGetValue(key, out value) ? value : key;
    }
}
