/*
 * Loads announcement entries from either a tab-separated text table or an XML file. The
 * constructor picks the parser once from GlobalConst.IS_READ_TXT_CONFIG and registers it under the
 * "Announcement" name. Both parsers clear the list, skip rows whose switch value is "#", and map
 * the name, label, info, is_open and version fields onto AnnouncementItem. GetOpenItem calls
 * CheckState from the base class and then returns the first entry whose is_open is 1.
 */
using System;
using System.Xml;
using System.Collections.Generic;
public class AnnouncementItem
{
    public string title;
    public string label;
    public string info;
    public uint is_open;
    public float version;
}
public class AnnouncementConfig : ConfigBase
{
    private string name = "Announcement";
    private List<AnnouncementItem> AnnouncementItems = new List<AnnouncementItem>();
    public AnnouncementConfig()
    {
        if(!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile(name, new Action<string>(ParseFile));
        }
        else
        {
            RegisterFile(name, new Action<string>(ParseFileTxt));
        }
    }

    [NoToLua]
    private void ParseFileTxt(string text)
    {
        AnnouncementItems.Clear();
        // Rows are split on CRLF only. The first row holds the column names that give each later
        // cell its meaning.
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);

        if (lines.Length < 1)
        {
            UnityEngine.Debug.LogError("[AnnouncementConfig] PaeseFlie出错 -> Null Infomation");
            return;
        }
        string[] splitString = { "\t" };
        string[] idx = lines[0].Split(splitString, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 1; i < lines.Length; i++)
        {
            if(lines[i] == string.Empty)
            {
                continue;
            }
            AnnouncementItem item = new AnnouncementItem();
            string[] info = lines[i].Split(splitString, StringSplitOptions.None);

            bool isNeedSave = true;
            // Cells map to headers by position: cells beyond the header count are ignored, and
            // missing cells leave fields at their defaults. For example, header "name\tswitch"
            // with row "Hi\t#" sets title to Hi, then reaches switch "#" and drops the row.
            for (int j = 0; j < info.Length && j < idx.Length; j++)
            {
                string splitStr = info[j];
                string id = idx[j];
                if (id == "switch" && splitStr == "#")
                {
                    isNeedSave = false;
                    break;
                }

                if (id == "name")
                {
                    item.title = splitStr;
                }
                else if (id == "label")
                {
                    item.label = splitStr;
                }
                else if (id == "info")
                {
                    item.info = splitStr;
                }
                else if (id == "is_open")
                {
                    // A value that fails to parse leaves the field at 0, because TryParse writes
                    // the default on failure.
                    uint.TryParse(splitStr,out item.is_open);
                }
                else if(id == "version")
                {
                    float.TryParse(splitStr,out item.version);
                }
            }
            if (isNeedSave)
                AnnouncementItems.Add(item);
        }
    }

    private void ParseFile(string text)
    {
        AnnouncementItems.Clear();
        XmlDocument doc = CommonFunction.LoadXmlConfig(name, text);
        var nodeList1 = doc.SelectSingleNode("Data").ChildNodes;

        foreach (XmlElement tmpNode in nodeList1)
        {

            XmlNode nodeTemp = (tmpNode as XmlElement).SelectSingleNode("switch");

            // A row without a switch element is kept; only the exact text "#" drops it.
            if (nodeTemp != null && (nodeTemp as XmlElement).InnerText == "#")
            {
                continue;
            }
            AnnouncementItem item = new AnnouncementItem();
            // Unknown child element names are ignored, and a later duplicate child overwrites an
            // earlier one.
            foreach (XmlElement node in tmpNode)
            {
                if (node.Name == "name")
                {
                    item.title = node.InnerText;
                }
                else if (node.Name == "label")
                {
                    item.label = node.InnerText;
                }
                else if (node.Name == "info")
                {
                    item.info = node.InnerText;
                }
                else if (node.Name == "is_open")
                {
                    uint.TryParse(node.InnerText,out item.is_open);
                }
                else if (node.Name == "version")
                {
                    float.TryParse(node.InnerText, out item.version);
                }

            }
            AnnouncementItems.Add(item);
        }
    }

    public AnnouncementItem GetOpenItem()
    {
        CheckState();
        // Returns null when no entry is open; when several are open, the first in file order wins.
        AnnouncementItem item = AnnouncementItems.Find(x => x.is_open == 1);
        return item;
    }
}
