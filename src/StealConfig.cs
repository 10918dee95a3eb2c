/*
 * Loads a table mapping player states to a ratio and answers lookups against it. The constructor
 * registers one of two parsers under the same config name, picked by a global flag: an XML reader
 * or a tab-separated text reader. Both fill the shared ratios dictionary. GetRatio calls
 * CheckState before reading it.
 */
using System.Collections.Generic;
using IM;
using System.Xml;
using System;


//偷菜配置
public class StealConfig : ConfigBase
{
    string name = "StealStateRatio";

    Dictionary<PlayerState.State, Number> ratios = new Dictionary<PlayerState.State, Number>();

    [NoToLua]
    public StealConfig()
    {
        if (!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile(name, ReadRatio);
        }
        else
        {
            RegisterFile(name, ReadRatio_txt);
        }
    }

    [NoToLua]
    void ReadRatio(string text)
    {
        XmlDocument xmlDoc = CommonFunction.LoadXmlConfig("StealStateRatio", text);

        XmlNode root = xmlDoc.SelectSingleNode("Data");
        XmlNodeList nodeList = root.SelectNodes("Line");
        foreach (XmlNode node in nodeList)
        {
            //注释掉的数据不生成
            if (CommonFunction.IsCommented(node))
                continue;

            PlayerState.State state = (PlayerState.State)int.Parse(node.SelectSingleNode("state").InnerText);
            Number ratio = Number.Parse(node.SelectSingleNode("ratio").InnerText);

            // Dictionary.Add throws if a state appears twice, unlike the text reader, which keeps
            // the first row.
            ratios.Add(state, ratio);
        }
    }

    [NoToLua]
    void ReadRatio_txt(string text)
    {
        string[] lineArray = text.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
        if (lineArray.Length < 1)
        {
            UnityEngine.Debug.LogErrorFormat("未读到配置文件{0}的数据！", name);
        }

        // The first line is the header; each later row is read by column position against it, so a
        // header "switch state ratio" with a row "# 3 0.5" drops that row.
        string[] firstArray = lineArray[0].Split(new string[] { "\t" }, System.StringSplitOptions.None);
        for (int i = 1, length = lineArray.Length; i < length; ++i)
        {
            string[] itemDataArray = lineArray[i].Split(new string[] { "\t" }, System.StringSplitOptions.None);

            //是否增加本条数据
            bool add = true;
            // These defaults stand when a row has no state or ratio column, or is shorter than the
            // header.
            PlayerState.State state = PlayerState.State.eBackBlock;
            Number ratio = Number.zero;
            //赋值
            for (int j = 0, length2 = System.Math.Min(itemDataArray.Length, firstArray.Length); j < length2; ++j)
            {
                // A "#" in the switch column marks a commented row; break stops reading its other
                // columns.
                if (firstArray[j] == "switch" && itemDataArray[j] == "#")
                {
                    //是否含有注释
                    add = false;
                    break;
                }
                else if (firstArray[j] == "state")
                {
                    state = (PlayerState.State)int.Parse(itemDataArray[j]);
                }
                else if (firstArray[j] == "ratio")
                {

                    ratio = Number.Parse(itemDataArray[j]);
                }
            }

            // Duplicate states keep the first row seen.
            if (add && !ratios.ContainsKey(state))
            {
                ratios.Add(state, ratio);
            }

        }
    }

    //获取当前状态的偷菜产量比例
    public Number GetRatio(PlayerState.State state)
    {
        CheckState();

        Number ratio;
        if (ratios.TryGetValue(state, out ratio))
        {
            return ratio;
        }
        else
        {
            // States missing from the table yield zero rather than an error.
            return Number.zero;
        }
    }
}
