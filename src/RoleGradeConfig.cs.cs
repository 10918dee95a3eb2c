/*
 * Loads the RoleGrade tab-separated table into RoleGradeData records and looks them up. The
 * constructor passes the table name and ReadConfig to RegisterFile. ReadConfig rebuilds _dataDict
 * from the text, and GetConfig reads from it. Each row is stored under a key made from the digits
 * of its id followed by the digits of its grade. Callers of GetConfig must pass that combined
 * number, not the plain id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;



/// <summary>
/// 出品等级配置
/// </summary>
public class RoleGradeConfig : ConfigBase
{
    private Dictionary<uint, RoleGradeData> _dataDict;
    string name = "RoleGrade";
    /// <summary>
    /// 读取配置文件
    /// </summary>
    [NoToLua]
    public RoleGradeConfig()
    {
        _dataDict = new Dictionary<uint, RoleGradeData>();
        RegisterFile(name, this.ReadConfig);
    }

    /// <summary>
    /// 获取配置
    /// </summary>
    public RoleGradeData GetConfig(uint idx)
    {
        // Returns null when the key is absent. For id 12 and grade 3, the key to pass is 123.
        RoleGradeData config = null;
        _dataDict.TryGetValue(idx, out config);
        return config;
    }


    [NoToLua]
    private void ReadConfig(string text)
    {
        // The dictionary is cleared before the content check, so text with no data rows leaves the
        // table empty.
        _dataDict.Clear();


        // Rows are split only on CR LF. Text with bare LF line ends stays one line and is rejected
        // below.
        string[] list = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (list.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return;
        }

        // Header and row cells both keep empties so columns line up; cells beyond the header
        // names are ignored.
        string[] propertys = list[0].Split(new string[] { "\t" }, StringSplitOptions.None);


        for (int i = 1, max = list.Length; i < max; ++i)
        {
            // 空行，略过
            if (string.IsNullOrEmpty(list[i]))
            {
                continue;
            }

            string[] nodes = list[i].Split(new string[] { "\t" }, StringSplitOptions.None);

            // 允许switch生效
            bool switchFlag = true;
            // fill data
            RoleGradeData data = new RoleGradeData();
            for (int j = 0, nmax = Math.Min(nodes.Length, propertys.Length); j < nmax; ++j)
            {

                string valueKey = propertys[j];
                string value = nodes[j];

                uint tempUint = 0;
                // A "#" in the switch column drops the row. The break skips the remaining columns,
                // and switchFlag keeps the row out of the dictionary even if earlier columns
                // already filled fields.
                if (valueKey == "switch" && value == "#")
                {
                    switchFlag = false;
                    break;
                }
                else if (valueKey == "id")
                {
                    // A cell that doesn't parse leaves the field at 0.
                    if (UInt32.TryParse(value, out tempUint))
                    {
                        data.id = tempUint;
                    }
                }
                else if (valueKey == "grade")
                {
                    if (UInt32.TryParse(value, out tempUint))
                    {
                        data.grade = tempUint;
                    }
                }
                else if (valueKey == "name")
                {
                    data.name = value;
                }
                else if (valueKey == "icon")
                {
                    data.icon = value;
                }
                else if (valueKey == "proficiency")
                {
                    if (UInt32.TryParse(value, out tempUint))
                    {
                        data.proficiency = tempUint;
                    }
                }
                else if (valueKey == "awardpack_id")
                {
                    if (UInt32.TryParse(value, out tempUint))
                    {
                        data.awardpack_id = tempUint;
                    }
                }
            }

            if (switchFlag)
            {
                uint key;
                // The key is built by joining the two numbers as text: id 12 and grade 3 give
                // "123", so the key is 123. If the joined digits exceed uint range, TryParse fails
                // and the key becomes 0.
                UInt32.TryParse(data.id.ToString() + data.grade.ToString(), out key);
                // Add throws ArgumentException when two rows produce the same key.
                _dataDict.Add(key, data);
            }
        }
    }
}
