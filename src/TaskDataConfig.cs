/*
 * Rebuilds taskConditions from the "Task" table on each read, with one condition list per task id.
 */
using System.Collections.Generic;
using telnorix.proto.config;

/// <summary>
/// 任务配置: the conditions of each task of "Task", "conditionId:value&...".
/// </summary>
public class TaskDataConfig : ConfigBase
{
    public Dictionary<uint, List<TaskConditionInfo>> taskConditions = new Dictionary<uint, List<TaskConditionInfo>>();
    string name = "Task";

    public TaskDataConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        taskConditions.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            List<TaskConditionInfo> conditions = new List<TaskConditionInfo>();
            // UIntMap keeps only the last value of a repeated condition id, so a repeat yields one
            // condition, and an empty cell gives an empty list.
            foreach (var condition in row.UIntMap("conditions"))
            {
                conditions.Add(new TaskConditionInfo { condition_id = condition.Key, condition_value = condition.Value });
            }
            // A later row with the same id replaces the earlier list.
            taskConditions[row.UInt("id")] = conditions;
        }
    }
}
