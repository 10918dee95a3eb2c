using System.Collections.Generic;

/// <summary>
/// 特殊动作配置: the animation clips of each special action id of "SpecialAction", "clip&clip".
/// </summary>
public class SpecialActionConfig : ConfigBase
{
    public Dictionary<uint, List<string>> specialActions = new Dictionary<uint, List<string>>();
    string name = "SpecialAction";

    public SpecialActionConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        specialActions.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            specialActions[row.UInt("id")] = row.Strs("actions");
        }
    }
}
