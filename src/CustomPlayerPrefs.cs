/*
 * Keeps string settings per account: SetString puts values in an in-memory map per open id, and
 * GetString reads that map first and falls back to PlayerPrefs. Save writes one account's pending
 * values to PlayerPrefs and flushes them, while Reset drops every account's pending values.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Settings kept per account (open id) in PlayerPrefs. Values set are held until Save writes that
/// account's values; Reset drops the ones not saved.
/// </summary>
public static class CustomPlayerPrefs
{
    private static Dictionary<string, Dictionary<string, string>> s_pending = new Dictionary<string, Dictionary<string, string>>();

    public static void Reset()
    {
        s_pending.Clear();
    }

    public static string GetString(string openId, string key, string defaultValue)
    {
        Dictionary<string, string> values;
        string value;
        if (s_pending.TryGetValue(openId, out values) && values.TryGetValue(key, out value))
        {
            return value;
        }
        // The stored key joins the open id and the key with a dot, so open id "a" and key "b" read
        // "a.b".
        return PlayerPrefs.GetString(openId + "." + key, defaultValue);
    }

    public static void SetString(string openId, string key, string value)
    {
        Dictionary<string, string> values;
        if (!s_pending.TryGetValue(openId, out values))
        {
            values = new Dictionary<string, string>();
            s_pending.Add(openId, values);
        }
        values[key] = value;
    }

    public static void Save(string openId)
    {
        Dictionary<string, string> values;
        if (s_pending.TryGetValue(openId, out values))
        {
            foreach (KeyValuePair<string, string> kv in values)
            {
                PlayerPrefs.SetString(openId + "." + kv.Key, kv.Value);
            }
            s_pending.Remove(openId);
        }
        // Runs even when the account has nothing pending, so every Save flushes PlayerPrefs.
        PlayerPrefs.Save();
    }
}
