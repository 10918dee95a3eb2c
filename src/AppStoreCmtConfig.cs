/*
 * Loads the tab-separated "AppCmt" table and answers lookups keyed by trigger type. The
 * constructor hands ReadConfig to RegisterFile. ReadConfig reads the first line as column names,
 * then turns each later row into an AppStoreCmtData stored under its triggerType. Condition and
 * GetTxtContent then read that dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;


public class AppStoreCmtConfig : ConfigBase
{
  private Dictionary<uint, AppStoreCmtData> _dataDict;
  private Dictionary<uint, System.Func<object, bool>> _conditionDict;

  private string _fileName = "AppCmt";

  public AppStoreCmtConfig()
  {
    _dataDict = new Dictionary<uint, AppStoreCmtData>();
    RegisterFile(_fileName, ReadConfig);
  }

  /// <summary>
  /// True only when a row exists for this trigger type and its parsed triggerValue list holds the
  /// value. An unknown type gives false.
  /// </summary>
  public bool Condition(uint type, uint value)
  {
    AppStoreCmtData conditionData = null;
    if (!_dataDict.TryGetValue(type, out conditionData))
    {
      return false;
    }

    return conditionData.valueList.Contains(value);
  }

  /// <summary>
  /// Returns the txtContent text for the trigger type, or null when no row was stored for it.
  /// </summary>
  public string GetTxtContent(uint type)
  {
    AppStoreCmtData conditionData = null;
    if (_dataDict.TryGetValue(type, out conditionData))
    {
      return conditionData.content;
    }
    return null;
  }

  private void ReadConfig(string text)
  {
    string[] titleRow = null;
    using (StringReader reader = new StringReader(text))
    {
      //1. 第一行标题栏
      string titleText = reader.ReadLine();
      if (string.IsNullOrEmpty(titleText))
      {
        Debug.LogErrorFormat("读取配置表{0}失败!", _fileName);
        return;
      }
      titleRow = titleText.Split('\t');

      // Reading stops at the first empty line, so rows after a blank line are never read.
      while (true)
      {
        string lineText = reader.ReadLine();
        if (string.IsNullOrEmpty(lineText))
        {
          break;
        }
        string[] valueRow = lineText.Split('\t'); 
        bool dataEnable = true;
        AppStoreCmtData data = new AppStoreCmtData();
        for (int i = 0; i < valueRow.Length; i++)
        {
          // Cells are paired with column names by position.
          string title = titleRow[i];
          string value = valueRow[i];
          // A "#" in the switch column drops the whole row. The break also skips any cells after
          // it.
          if (title == "switch" && value == "#")
          {
            dataEnable = false;
            break;
          }
          if (title == "id")
          {
            // On a failed parse TryParse writes 0, so a bad id becomes 0.
            uint.TryParse(value, out data.id);
          }
          else if (title == "triggerType")
          {
            uint.TryParse(value, out data.triggerType);
          }
          else if (title == "txtContent")
          {
            data.content = value;
          }
          else if (title == "triggerValue")
          {
            data.valueList = new List<uint>();
            // A cell "3&5&x" yields the list [3, 5], because parts that do not parse are skipped.
            string[] vals = value.Split('&');
            for (int j = 0; j < vals.Length; j++)
            {
              uint val;
              if (uint.TryParse(vals[j], out val))
              {
                data.valueList.Add(val);
              }              
            }
          }
        }
        if (dataEnable)
        {
          // Indexer assignment means a later row with the same triggerType replaces an earlier
          // one.
          _dataDict[data.triggerType] = data;
        }
      }      
    }
  }
}
