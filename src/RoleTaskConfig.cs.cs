/*
 * Reads the RoleTask tab-separated table into RoleTaskData records keyed by task id, for lookup
 * through GetConfig. The constructor registers ReadConfig with RegisterFile under the name
 * RoleTask. ReadConfig empties _dataDict and refills it row by row, matching header names to
 * fields. Numeric columns are parsed as uint, while the role, precondition and jump columns stay
 * as raw text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;


public class RoleTaskData
{
	public uint     id;
	public uint     sequence;
	public string   name;
	public uint     is_Recommend;
	public string   role_id;
	public string   precondition_id;
	public string   precondition_value;
	public uint     condition_id;
	public uint     condition_value;
	public uint     proficiency;
	public uint     progress;
	public string   is_jump;

	/// <summary>
	/// Returns the fixed text "RoleTaskData" and shows none of the field values.
	/// </summary>
	public override string ToString()
	{
		return string.Format("RoleTaskData");
	}
}


/// <summary>
/// 选择角色获取书籍（活动）配置
/// </summary>
public class RoleTaskConfig : ConfigBase
{
	/// <summary>
	/// Filled only by ReadConfig, with one entry per kept row under its id column.
	/// </summary>
	private Dictionary<uint, RoleTaskData> _dataDict;
	string name = "RoleTask";
	/// <summary>
	/// 读取配置文件
	/// </summary>
	[NoToLua]
	public RoleTaskConfig()
	{
		_dataDict = new Dictionary<uint, RoleTaskData>();
		RegisterFile(name, this.ReadConfig);
	}

	/// <summary>
	/// 获取配置
	/// </summary>
	public RoleTaskData GetConfig(uint task_id)
	{
		// Returns null when no row has this id.
		RoleTaskData config = null;
		_dataDict.TryGetValue(task_id, out config);
		return config;
	}


	[NoToLua]
	private void ReadConfig(string text)
	{
		// Emptied before the row-count check, so text with only a header leaves no tasks.
		_dataDict.Clear();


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
			RoleTaskData data = new RoleTaskData();
			for (int j = 0, nmax = Math.Min(nodes.Length, propertys.Length); j < nmax; ++j)
			{

				string valueKey = propertys[j];
				string value = nodes[j];

				uint tempUint = 0;
				// A "#" switch cell stops the column scan and discards the row, including any
				// fields already filled from earlier columns.
				if (valueKey == "switch" && value == "#")
				{
					switchFlag = false;
					break;
				}
				else if (valueKey == "id")
				{
					// Unparsable numeric cells leave the field at 0.
					if (UInt32.TryParse(value, out tempUint))
					{
						data.id = tempUint;
					}
				}
				else if (valueKey == "sequence")
				{
					if (UInt32.TryParse(value, out tempUint))
					{
						data.sequence = tempUint;
					}
				}
				else if (valueKey == "name")
				{
					data.name = value;
				}
				else if (valueKey == "is_Recommend")
				{
					if (UInt32.TryParse(value, out tempUint))
					{
						data.is_Recommend = tempUint;
					}
				}
				else if (valueKey == "role_id")
				{
					// role_id and the precondition columns are stored unparsed, so any list format
					// inside them is left to whoever reads the field.
					data.role_id = value;
				}
				else if (valueKey == "precondition_id")
				{
					data.precondition_id = value;
				}
				else if (valueKey == "precondition_value")
				{
					data.precondition_value = value;
				}
				else if (valueKey == "condition_id")
				{
					if (UInt32.TryParse(value, out tempUint))
					{
						data.condition_id = tempUint;
					}
				}
				else if (valueKey == "condition_value")
				{
					if (UInt32.TryParse(value, out tempUint))
					{
						data.condition_value = tempUint;
					}
				}
				else if (valueKey == "proficiency")
				{
					if (UInt32.TryParse(value, out tempUint))
					{
						data.proficiency = tempUint;
					}
				}
				else if (valueKey == "progress")
				{
					if (UInt32.TryParse(value, out tempUint))
					{
						data.progress = tempUint;
					}
				}
				else if (valueKey == "is_jump")
				{
					data.is_jump = value;
				}
			}

			// A row with no id column, or with an id that doesn't parse, is stored under 0.
			if (switchFlag)
			{
				// Duplicate ids throw ArgumentException.
				_dataDict.Add(data.id, data);
			}
		}
	}
}
