using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

// Shared helpers of the game's code.
public static class CommonFunction
{
    // The appraisal server shows only the roles opened for appraisal; this client talks to the normal server.
    public static bool IsAppraisalServer = false;

    public static XmlDocument LoadXmlConfig(string name, string text)
    {
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(text);
        }
        catch (XmlException e)
        {
            Debug.LogErrorFormat("Config {0} is not valid XML: {1}", name, e.Message);
        }
        return doc;
    }

    // A row is switched off when it is an XML comment or its "switch" element holds "#".
    public static bool IsCommented(XmlNode node)
    {
        if (node.NodeType == XmlNodeType.Comment) return true;
        XmlNode sw = node.SelectSingleNode("switch");
        return sw != null && sw.InnerText == "#";
    }

    public static string[] SplitLines(string text)
    {
        return text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
    }

    // "yyyy-MM-dd HH:mm:ss" (local time) to seconds since 1970-01-01 UTC; 0 when it does not parse.
    public static long ConvertStrTimeInt(string time)
    {
        DateTime t;
        if (!DateTime.TryParse(time, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out t)) return 0;
        return new DateTimeOffset(t).ToUnixTimeSeconds();
    }

    // A tab-separated table: rows split on CRLF, the first row names the columns, each later row
    // gives one dictionary of column -> cell. Empty rows and rows whose switch cell is "#" are left out.
    public static List<Dictionary<string, string>> ReadTxtRows(string name, string text)
    {
        List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (lines.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return rows;
        }
        string[] header = lines[0].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i] == string.Empty)
                continue;
            string[] cells = lines[i].Split('\t');
            Dictionary<string, string> row = new Dictionary<string, string>();
            for (int j = 0; j < cells.Length && j < header.Length; j++)
                row[header[j]] = cells[j];
            string sw;
            if (!row.TryGetValue("switch", out sw) || sw != "#")
                rows.Add(row);
        }
        return rows;
    }

    // A cell as uint; 0 when the row has no such cell or it does not parse.
    public static uint GetUInt(Dictionary<string, string> row, string column)
    {
        string s;
        uint v = 0;
        if (row.TryGetValue(column, out s))
            uint.TryParse(s, out v);
        return v;
    }

    // A cell as text; empty when the row has no such cell.
    public static string GetText(Dictionary<string, string> row, string column)
    {
        string s;
        return row.TryGetValue(column, out s) ? s : string.Empty;
    }
}
