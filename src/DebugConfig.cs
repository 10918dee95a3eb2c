using System.Collections.Generic;

/// <summary>
/// 调试开关: the name and value of each row of "Debug".
/// </summary>
public class DebugConfig : ConfigBase
{
    public Dictionary<string, string> values = new Dictionary<string, string>();
    string name = "Debug";

    public DebugConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        values.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            values[row.Str("name")] = row.Str("value");
        }
    }
}
