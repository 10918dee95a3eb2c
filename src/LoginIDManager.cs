using UnityEngine;

/// <summary>
/// Per-account marks kept on the device, such as whether a practice was played for the first time.
/// </summary>
public static class LoginIDManager
{
    static string Key(uint practiseId)
    {
        return string.Format("{0}_FirstPractice_{1}", Singleton<MainPlayer>.Instance.AccountID, practiseId);
    }

    public static int GetFirstPractice(uint practiseId)
    {
        return PlayerPrefs.GetInt(Key(practiseId), 0);
    }

    public static void SetFirstPractice(uint practiseId)
    {
        PlayerPrefs.SetInt(Key(practiseId), 1);
    }
}
