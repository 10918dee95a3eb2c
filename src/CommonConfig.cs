using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Global game settings by name (volumes, loading backgrounds, triggers, area switches).
/// </summary>
public class CommonConfig : ConfigBase
{
    private string name = "Common";
    private Dictionary<string, string> values = new Dictionary<string, string>();

    public CommonConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        values.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            string key = row.Str("name");
            if (!values.ContainsKey(key))
            {
                values.Add(key, row.Str("value"));
            }
        }
    }

    /// <summary>
    /// The text of a setting; null (logged) when it is missing.
    /// </summary>
    public string GetString(string key)
    {
        string value;
        if (!values.TryGetValue(key, out value))
        {
            Debug.LogErrorFormat("No common config: {0}", key);
        }
        return value;
    }

    public uint GetUInt(string key)
    {
        uint value;
        uint.TryParse(GetString(key), out value);
        return value;
    }

    public float GetFloat(string key)
    {
        float value;
        GetFloat(key, out value);
        return value;
    }

    /// <summary>
    /// False, without a log, when the setting is missing or not a number.
    /// </summary>
    public bool GetFloat(string key, out float value)
    {
        string text;
        value = 0f;
        return values.TryGetValue(key, out text) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
