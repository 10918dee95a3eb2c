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
        foreach (TabRow row in TabRow.Read(name, text))
        {
            string key = row.Str("name");
            if (!strings.ContainsKey(key))
            {
                strings.Add(key, row.Str("info"));
            }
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
