/*
 * Reads the "PlatformPrivilege" table into configs by id, with one PlatformPrivilegeData per row.
 * A later row with the same id replaces an earlier one.
 */
using System.Collections.Generic;

public class PlatformPrivilegeData
{
    public uint id;
    public uint plat;
    public string name;
    public string icon;
    public string desc;
}

/// <summary>
/// The privileges a login platform gives, by id (read by the Lua scripts).
/// </summary>
public class PlatformPrivilegeConfig : ConfigBase
{
    private string name = "PlatformPrivilege";
    public Dictionary<uint, PlatformPrivilegeData> configs = new Dictionary<uint, PlatformPrivilegeData>();

    public PlatformPrivilegeConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        // Cleared first, so a reread of the table drops rows that are no longer in it.
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            PlatformPrivilegeData data = new PlatformPrivilegeData();
            data.id = row.UInt("id");
            data.plat = row.UInt("plat");
            data.name = row.Str("name");
            data.icon = row.Str("icon");
            data.desc = row.Str("desc");
            configs[data.id] = data;
        }
    }
}
