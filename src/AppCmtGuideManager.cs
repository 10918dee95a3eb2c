/*
 * Keeps a pass flag in PlayerPrefs under _mKey. SavePassedState sets it to 1 and writes it to
 * disk, and GetSwitchState reads it back into flag.
 */
using System.Collections.Generic;

public class AppCmtGuideManager : Singleton<AppCmtGuideManager>
{
    string _mKey;
    List<uint> _passedIdList;

    public AppCmtGuideManager()
    {
    }

    int flag;

    public void TryTrigger(uint type, uint value)
    {
    }

    void GetSwitchState()
    {
        flag = UnityEngine.PlayerPrefs.GetInt(_mKey);
    }

    public void SavePassedState()
    {
        flag = 1;
        UnityEngine.PlayerPrefs.SetInt(_mKey, flag);
        UnityEngine.PlayerPrefs.Save();
    }

}
