/*
 * Holds the dunk rate for each player position. It reads the rates from either XML or
 * tab-separated text, chosen by GlobalConst.IS_READ_TXT_CONFIG. The constructor passes one of the
 * two readers to RegisterFile from ConfigBase. Both readers clear and refill the same rates
 * dictionary that GetRate reads.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using telnorix.proto.msg;

//球员扣篮率配置
public class DunkRateConfig : ConfigBase
{
  private string name = "DunkRate";
  private Dictionary<PositionType, IM.Number> rates = new Dictionary<PositionType, IM.Number>();

  //构造配置对象
  public DunkRateConfig()
  {
    if (!GlobalConst.IS_READ_TXT_CONFIG)
    {
      RegisterFile(name, ReadConfig);
    }
    else
    {
      RegisterFile(name, ReadConfig_txt);
    }
  }

  //读Xml配置
  private void ReadConfig(string text)
  {
    rates.Clear();

    XmlDocument xml = CommonFunction.LoadXmlConfig(name, text);
    // Expects a Data root whose Line children each carry a position and a dunk_rate. Commented
    // lines are skipped, and a repeated position makes Add throw.
    XmlNode rootNode = xml.SelectSingleNode("Data");

    foreach (XmlNode lineNode in rootNode.SelectNodes("Line"))
    {
      if (CommonFunction.IsCommented(lineNode)) { continue; }

      PositionType position = (PositionType)int.Parse(lineNode.SelectSingleNode("position").InnerText);
      IM.Number rate = IM.Number.Parse(lineNode.SelectSingleNode("dunk_rate").InnerText);
      rates.Add(position, rate);
    }
  }

  //读txt格式配置
  private void ReadConfig_txt(string text)
  {
    rates.Clear();

    //读到的内容以行为单位
    string[] rows = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
    if (rows.Length < 1) { UnityEngine.Debug.LogErrorFormat("未读到配置文件{0}的数据！", name); }

    //Row[0]：属性名
    string[] keys = rows[0].Split(new string[] { "\t" }, StringSplitOptions.None);

    //从Row[1]开始读属性
    for (int i = 1, iLen = rows.Length; i < iLen; i++)
    {
      string[] values = rows[i].Split(new string[] { "\t" }, StringSplitOptions.None);

      IM.Number dunk_rate = IM.Number.zero;
      // These defaults stay when a column is missing or unparseable, so such a row is stored under
      // PT_TOTAL with rate zero.
      PositionType position = PositionType.PT_TOTAL;

      bool valid = true;

      //读这一行的每个属性
      for (int j = 0, jLen = Math.Min(values.Length, keys.Length); j < jLen; j++)
      {
        if (keys[j] == "switch" && values[j] == "#")
        {
          valid = false; break;
        }
        else if (keys[j] == "position")
        {
          int result;
          // A bad position is only logged with the row index i, and the row is still kept with the
          // default position.
          if (int.TryParse(values[j], out result))
          {
            position = (PositionType)result;
          }
          else
          {
            UnityEngine.Debug.LogErrorFormat("{0}配置文件第{1}条属性{2}配置错误！", name, i, "position");
          }
        }
        else if (keys[j] == "dunk_rate")
        {
          dunk_rate = IM.Number.Parse(values[j]);
        }
      }

      // Every row is added unless it is switched off with "#". A second row that lands on the same
      // position makes Add throw.
      if (valid) { rates.Add(position, dunk_rate); }
    }
  }

  public IM.Number GetRate(PositionType positioin)
  {
    IM.Number rate = IM.Number.zero;
    // TryGetValue assigns rate even on a miss, so an unlisted position returns default(IM.Number)
    // and not the value set above.
    rates.TryGetValue(positioin, out rate);
    return rate;
  }
}
