using System.Collections.Generic;

/// <summary>
/// The game's link to the attribution SDK: in-app events go to AppsFlyer with their value.
/// </summary>
public class AppsFlyerManager : MonoSingleton<AppsFlyerManager>
{
    public void TrackingInappEvent(string eventName, string value)
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        values.Add(eventName, value);
        AppsFlyer.trackRichEvent(eventName, values);
    }
}
