/*
 * Loads key settings, each a list of commands plus a list of filter commands, from either an XML
 * resource or a tab-separated text resource. The constructor picks one parser by
 * GlobalConst.IS_READ_TXT_CONFIG and registers it under "KeySetting". When the parser is called,
 * it rebuilds KeySettings from the given text. Both parsers split '&'-joined unsigned numbers and
 * cast each to Command.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using SLua;

public class KeySetting
{
    public List<Command> cmds = new List<Command>();
    public List<Command> filters = new List<Command>();
}

public class KeySettingConfig : ConfigBase
{

    public List<KeySetting> KeySettings { get; private set; }
    public KeySettingConfig()
    {
		if(!GlobalConst.IS_READ_TXT_CONFIG)
        	RegisterFile("KeySetting", ParseFile);
		else
			RegisterFile("KeySetting", ParseFile_txt);
    }

    private void ParseFile(string text)
    {
        // A new list is made on each parse, so a reload drops all earlier entries.
        KeySettings = new List<KeySetting>();
        var xml = CommonFunction.LoadXmlConfig("KeySetting", text);
        foreach (XmlElement node in xml.SelectSingleNode("Data").ChildNodes)
        {
            if(CommonFunction.IsCommented(node))
                continue;
            KeySetting data = new KeySetting();
            foreach (XmlElement prop in node)
            {
                if (prop.Name == "command")
                {
                    // For example, "3&7" adds commands 3 and 7. uint.Parse throws on an empty or
                    // non-numeric piece, where the text parser logs the piece and skips it.
                    string[] cmds = prop.InnerText.Split('&');
                    for(int i = 0; i < cmds.Length; ++i)
                        data.cmds.Add((Command)uint.Parse(cmds[i]));
                }
                else if (prop.Name == "filter")
                {
                    string[] filters = prop.InnerText.Split('&');
                    for (int i = 0; i < filters.Length; ++i)
                        data.filters.Add((Command)uint.Parse(filters[i]));
                }
            }
            KeySettings.Add(data);
        }
    }

    [NoToLua]
    private void ParseFile_txt(string _text)
    {
        // Row 0 is the header that names each tab-separated column. Rows are split only on "\r\n".
        string[] rows = _text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        // A header-only or empty file returns before KeySettings is assigned, so it keeps its
        // previous value, or null on a first load.
        if (rows.Length <= 1)
        {
            UnityEngine.Debug.LogErrorFormat("配置文件{0}，未读出内容！", "KeySetting");
            return;
        }

        string[] columnName = rows[0].Split(new string[] { "\t" }, StringSplitOptions.None);
        KeySettings = new List<KeySetting>();

        for (int rowindex = 1, max = rows.Length; rowindex < max; ++rowindex)
        {
            if(string.IsNullOrEmpty(rows[rowindex]))
            {
                continue;
            }

            var content = rows[rowindex].Split(new string[] { "\t" }, StringSplitOptions.None);
         
            bool isUsed = true;
            int key = 0;
            KeySetting data = new KeySetting();
            // Cells are matched to columns by position and stop at the shorter of row and header,
            // so extra cells are ignored.
            for (int index = 0, Max = content.Length; index < Max && index < columnName.Length; ++index)
            {

                string colName = columnName[index];
                string colContent = content[index];

                // A "#" in the switch column drops the whole row; the break also skips reading any
                // later columns.
                if(colName == "switch" && colContent == "#")
                {
                    isUsed = false;
                    break;
                }

                if (colName == "Key")
                {
                    int.TryParse(colContent, out key);
                }
                else if (colName == "command")
                {
                    string[] cmds = colContent.Split('&');
                    for (uint i = 0; i != cmds.Length; ++i)
                    {
                        uint value = 0;
                        // Bad pieces are logged and skipped, so "3&x&7" yields 3 and 7. An empty
                        // command cell splits to one empty piece and logs once.
                        if(!uint.TryParse(cmds[i], out value))
                        {
                            UnityEngine.Debug.LogError("Unsupport command");
                            continue;
                        }
                        data.cmds.Add((Command)value);
                    }
                }
                else if (colName == "filter")
                {
                    // Unlike an empty command cell, an empty filter cell is skipped without
                    // logging.
                    if (string.IsNullOrEmpty(colContent))
                        continue;
                    string[] filters = colContent.Split('&');
                    for (uint i = 0; i != filters.Length; ++i)
                    {
                        uint value = 0;
                        if(!uint.TryParse(filters[i], out value))
                        {
                            UnityEngine.Debug.LogError("Unsupport command");
                            continue;
                        }
                        data.filters.Add((Command)value);
                    }
                }
            }
            
            if(isUsed)
                KeySettings.Add(data);
        }
    }
}
