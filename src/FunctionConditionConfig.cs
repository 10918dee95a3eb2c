/*
 * Reads the FunctionCondition table into two views that ReadConfig rebuilds together. configs
 * keeps every row in file order. funcConditions groups the rows by their string id into one
 * FuncCondition whose lists of condition types and params grow in step, one entry per row.
 */
using System.Collections.Generic;

/// <summary>
/// 功能开启配置: the rows of "FunctionCondition" (telnorix.proto.config.FunctionConditionConfig),
/// one per unlock condition; the rows of one function id together make its FuncCondition.
/// </summary>
public class FunctionConditionConfig : ConfigBase
{
    public List<telnorix.proto.config.FunctionConditionConfig> configs = new List<telnorix.proto.config.FunctionConditionConfig>();
    public Dictionary<string, FuncCondition> funcConditions = new Dictionary<string, FuncCondition>();
    string name = "FunctionCondition";

    public FunctionConditionConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        // Both views are cleared so a reread cannot mix old and new rows.
        funcConditions.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            var config = new telnorix.proto.config.FunctionConditionConfig();
            config.id = row.Str("id");
            config.name = row.Str("name");
            config.type = row.UInt("type");
            config.param = row.Str("param");
            config.lock_tip = row.Str("lock_tip");
            config.unlock_tip = row.Str("unlock_tip");
            configs.Add(config);

            FuncCondition condition;
            // Name and tips come from the first row of an id; later rows with that id add only
            // their type and param.
            if (!funcConditions.TryGetValue(config.id, out condition))
            {
                condition = new FuncCondition { name = config.name, lockTip = config.lock_tip, unlockTip = config.unlock_tip };
                funcConditions.Add(config.id, condition);
            }
            // Index i of conditionTypes and index i of conditionParams always come from the same
            // row.
            condition.conditionTypes.Add((ConditionType)config.type);
            condition.conditionParams.Add(config.param);
        }
    }
}
