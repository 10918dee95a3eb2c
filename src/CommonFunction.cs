using System;
using System.Xml;
using UnityEngine;
using telnorix.proto.msg;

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
        if (node.NodeType == XmlNodeType.Comment)
        {
            return true;
        }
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
        if (!DateTime.TryParse(time, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out t))
        {
            return 0;
        }
        return new DateTimeOffset(t).ToUnixTimeSeconds();
    }

    // Takes the wait indicator off the screen.
    public static void StopWait()
    {
        UIManager.Instance.m_uiWait.StopWait();
    }

    public static string GetConstString(string key)
    {
        return GameSystem.Instance.ConstStringConfigData.GetInfoByName(key);
    }

    // The text of an error is the const string named after it.
    public static string GetErrorMessage(ErrorID code)
    {
        return GetConstString(code.ToString());
    }

    // A message box under parent (or the base panel); onOK runs when its button is clicked.
    public static UIPopupMsg ShowPopupMsg(string msg, Transform parent = null, UIEventListener.VoidDelegate onOK = null)
    {
        UIPopupMsg popup = UIManager.Instance.ShowUI("UIPopupMsg", 0u, parent).GetComponent<UIPopupMsg>();
        popup.Show(msg, onOK);
        return popup;
    }

    // The same box with a cancel button and its own button texts; the box here has one button.
    public static UIPopupMsg ShowPopupMsg(string msg, Transform parent, UIEventListener.VoidDelegate onOK, UIEventListener.VoidDelegate onCancel, string okText, string cancelText)
    {
        return ShowPopupMsg(msg, parent, onOK);
    }

    // A match's pause dialog: leave the match (onOK) or play on (onCancel).
    public static UIPopupMsg PopPauseDlg(Transform parent, UIEventListener.VoidDelegate onOK, UIEventListener.VoidDelegate onCancel)
    {
        return ShowPopupMsg(GetConstString("STR_PAUSE_EXIT"), parent, onOK, onCancel, null, null);
    }

    public static void ShowErrorMsg(ErrorID code, Transform parent, UIEventListener.VoidDelegate onOK)
    {
        ShowPopupMsg(GetErrorMessage(code), parent, onOK);
    }

    // Seconds since 1970-01-01 UTC.
    public static int ConvertDateTimeInt(DateTime time)
    {
        return (int)new DateTimeOffset(time).ToUnixTimeSeconds();
    }

    // A copy of prefab under parent, named as the prefab.
    public static GameObject InstantiateObject(GameObject prefab, Transform parent)
    {
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab, parent);
        go.name = prefab.name;
        return go;
    }

    // The prefab at path (under Resources).
    public static GameObject InstantiateObject(string path, Transform parent)
    {
        return InstantiateObject(ResourceLoadManager.Instance.LoadPrefab(path), parent);
    }

    /// <summary>
    /// A setting the player stored (0 when never set).
    /// </summary>
    public static int PreferGetInt(string key)
    {
        return PlayerPrefs.GetInt(key, 0);
    }

    /// <summary>
    /// Destroys every child of the transform.
    /// </summary>
    public static void ClearChild(Transform parent)
    {
        foreach (Transform child in parent)
        {
            NGUITools.Destroy(child.gameObject);
        }
    }
}
