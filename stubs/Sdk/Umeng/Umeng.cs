// Stand-in for the Umeng analytics SDK: there is no analytics server, so each event it is sent is written to the
// console and kept in order in Analytics.events ("Pay(4.99, AppStore, 60)").
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Umeng
{
    public class Analytics
    {
        public static readonly List<string> events = new List<string>();

        protected static void Record(string name, params object[] args)
        {
            string e = name + "(" + string.Join(", ", args.Select(a => System.Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))) + ")";
            events.Add(e);
            Debug.Log("umeng " + e);
        }

        public static void Start() { Record("Start"); }
        public static void Event(string eventId, Dictionary<string, string> attributes)
        {
            Record("Event", eventId, "{" + string.Join(", ", attributes.Select(kv => kv.Key + "=" + kv.Value)) + "}");
        }
        public static string GetDeviceInfo() { return "{\"device_id\":\"" + SystemInfo.deviceUniqueIdentifier + "\"}"; }
        public static void onPause() { Record("onPause"); }
        public static void onResume() { Record("onResume"); }
        public static void onKillProcess() { Record("onKillProcess"); }
    }

    public class GA : Analytics
    {
        public enum PaySource { AppStore = 1, Google = 2, MOL = 3 }

        public static void ProfileSignIn(string userId) { Record("ProfileSignIn", userId); }
        public static void ProfileSignOff() { Record("ProfileSignOff"); }
        public static void SetUserLevel(int level) { Record("SetUserLevel", level); }
        public static void Pay(double cash, PaySource source, double coin) { Record("Pay", cash, source, coin); }
        public static void Buy(string item, int amount, double price) { Record("Buy", item, amount, price); }
        public static void StartLevel(string level) { Record("StartLevel", level); }
        public static void FailLevel(string level) { Record("FailLevel", level); }
        public static void FinishLevel(string level) { Record("FinishLevel", level); }
    }
}
