/*
 * Loads background-music entries from the config named by the name field into a dictionary keyed
 * by track name, and serves lookups by that name. The constructor registers one of two readers
 * with the base class, chosen by GlobalConst.IS_READ_TXT_CONFIG: an XML reader or a tab-separated
 * text reader. Both turn each accepted row into a BGMData stored under its Name, so GetBGM finds
 * nothing until a reader has filled the dictionary.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Immutable record of one track, set once in the constructor and exposed through read-only
/// properties.
/// </summary>
public class BGMData
{
    private uint _id;
    private string _name;
    private string _path;

    public BGMData(uint id, string name, string path)
    {
        _id = id;
        _name = name;
        _path = path;
    }

    public uint Id
    {
        get { return _id; }
    }

    public string Name
    {
        get { return _name; }
    }

    public string Path
    {
        get { return _path; }
    }

    public override string ToString()
    {
        return string.Format("Id: {0}, Name: {1}, Path: {2}", _id, _name, _path);
    }
}

public class BGMConfig : ConfigBase
{
    private string name = "UIBgm";
    /// <summary>
    /// Keyed by name, not id, so two rows sharing an id but with different names are both kept.
    /// </summary>
    private Dictionary<string, BGMData> m_bgmDict = new Dictionary<string, BGMData>();

    public BGMConfig()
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

    /// <summary>
    /// The track of that name; null when there is none.
    /// </summary>
    public BGMData GetBGM(string bgmName)
    {
        BGMData data;
        m_bgmDict.TryGetValue(bgmName, out data);
        return data;
    }

    private void ReadConfig(string text)
    {
        // Cleared first, so a reload replaces entries rather than merging with them.
        m_bgmDict.Clear();
        XmlDocument root = CommonFunction.LoadXmlConfig(name, text);
        XmlNode data = root.SelectSingleNode("Data");
        if (data == null)
        {
            UnityEngine.Debug.LogErrorFormat("没有找到{0}配置文件的根节点", name);
            return;
        }
        // Rows whose switch is "#" are disabled; rows lacking id, name or path are skipped without
        // logging.
        foreach (XmlNode node in data)
        {
            XmlNode switchNode = node.SelectSingleNode("switch");
            if (switchNode != null && switchNode.InnerText == "#")
            {
                continue;
            }
            XmlNode idNode = node.SelectSingleNode("id");
            if (idNode == null)
            {
                continue;
            }
            // uint.Parse throws on a non-numeric or negative id, which stops the rest of the load.
            uint id = uint.Parse(idNode.InnerText);
            
            string bgmName = string.Empty;
            XmlNode nameNode = node.SelectSingleNode("name");
            if (nameNode == null)
            {
                continue;
            }
            bgmName = nameNode.InnerText;

            string path = string.Empty;
            XmlNode pathNode = node.SelectSingleNode("path");
            if (pathNode == null)
            {
                continue;
            }
            path = pathNode.InnerText;
            
            BGMData bgmData = new BGMData(id, bgmName, path);
            // Add throws when two rows share a name, whereas the text reader lets the later row
            // win.
            m_bgmDict.Add(bgmData.Name, bgmData);
        }
    }

    private void ReadConfig_txt(string text)
    {
        // Rows split on "\r\n" only; text with bare "\n" endings comes out as one row and takes
        // the error path below.
        string[] arrRow = text.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
        if (arrRow.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return;
        }
        // Header and row cells both keep empties so columns line up; cells beyond the header
        // names are ignored.
        var arrNames = arrRow[0].Split(new string[] { "\t" }, System.StringSplitOptions.None);
        for (int rowid = 1, count = arrRow.Length; rowid < count; rowid++)
        {
            if (string.IsNullOrEmpty(arrRow[rowid]))
            {
                continue;
            }
            var arrInfo = arrRow[rowid].Split(new string[] { "\t" }, System.StringSplitOptions.None);
            bool isValid = true;
            uint id = 0;
            string bgmName = string.Empty;
            string path = string.Empty;
            // Cells are matched by header name, so column order is free; a failed id parse leaves
            // id at 0.
            for (int colid = 0, end = System.Math.Min(arrInfo.Length, arrNames.Length); colid < end; colid++)
            {
                string sName = arrNames[colid];
                string sValue = arrInfo[colid];
                // Example: header "id\tname\tpath\tswitch" and row "7\tboss\tbgm/boss\t#" set all
                // three values, then the switch cell drops the row.
                if (sName == "switch" && sValue == "#")
                {
                    isValid = false;
                    break;
                }
                else if (sName == "id")
                {
                    uint.TryParse(sValue, out id);
                }
                else if (sName == "name")
                {
                    bgmName = sValue;
                }
                else if (sName == "path")
                {
                    path = sValue;
                }
            }

            BGMData data = new BGMData(id, bgmName, path);
            if (isValid)
            {
                // The dictionary is not cleared in this reader, so entries from an earlier load
                // stay unless a row with the same name replaces them.
                m_bgmDict[data.Name] = data;
            }
        }
    }
}
