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
        configs.Clear();
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows(name, text))
        {
            PlatformPrivilegeData data = new PlatformPrivilegeData();
            data.id = CommonFunction.GetUInt(row, "id");
            data.plat = CommonFunction.GetUInt(row, "plat");
            data.name = CommonFunction.GetText(row, "name");
            data.icon = CommonFunction.GetText(row, "icon");
            data.desc = CommonFunction.GetText(row, "desc");
            configs[data.id] = data;
        }
    }
}
