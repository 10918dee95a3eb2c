using System.Collections.Generic;

/// <summary>
/// A tutorial module: its id and the UI it runs on.
/// </summary>
public class GuideModule
{
    public uint ID;
    public string uiName;
}

/// <summary>
/// 新手引导配置: the modules of "Guide" (telnorix.proto.config.GuideConfig), each covering the steps
/// first_step to end_step.
/// </summary>
public class GuideConfig : ConfigBase
{
    public List<telnorix.proto.config.GuideConfig> configs = new List<telnorix.proto.config.GuideConfig>();
    Dictionary<uint, GuideModule> modules = new Dictionary<uint, GuideModule>();
    string name = "Guide";

    public GuideConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// The module whose steps include stepId; null when none does.
    /// </summary>
    public GuideModule GetModule(uint stepId)
    {
        foreach (var config in configs)
        {
            if (config.first_step <= stepId && stepId <= config.end_step)
            {
                return modules[config.id];
            }
        }
        return null;
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        modules.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            var config = new telnorix.proto.config.GuideConfig();
            config.id = row.UInt("id");
            config.ui_name = row.Str("ui_name");
            config.type = row.Str("type");
            config.param = row.Str("param");
            config.first_step = row.UInt("first_step");
            config.end_step = row.UInt("end_step");
            config.link_id = row.Str("link_id");
            config.next_module = row.UInt("next_module");
            config.skip_condition = row.UInt("skip_condition");
            config.skip_param = row.Str("skip_param");
            config.award_pack = row.UInt("award_pack");
            config.restart_step = row.UInt("restart_step");
            configs.Add(config);
            modules[config.id] = new GuideModule { ID = config.id, uiName = config.ui_name };
        }
    }
}
