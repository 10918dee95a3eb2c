// Stand-in for the AppsFlyer attribution SDK: there is no attribution server, so each in-app event it is sent is
// written to the console and kept in order in AppsFlyer.events ("af_share {af_content_id=3}").
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AppsFlyer
{
    public static readonly List<string> events = new List<string>();

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        string e = eventName + " {" + string.Join(", ", eventValues.Select(kv => kv.Key + "=" + kv.Value)) + "}";
        events.Add(e);
        Debug.Log("appsflyer " + e);
    }
}
