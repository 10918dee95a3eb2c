using System;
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
}
