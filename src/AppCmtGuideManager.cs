using System.Collections.Generic;

public class AppCmtGuideManager : Singleton<AppCmtGuideManager>
{
    string _mKey;
    List<uint> _passedIdList;

    public AppCmtGuideManager()
    {
        _mKey = "APP_CMT_GUIDE_PASSED_KEY";
        _passedIdList = new List<uint>();
    }

    int flag;

    /// <summary>
    /// Shows the rating prompt of the type's row when value is one of its trigger values, unless the
    /// player has passed it (saved) or the type has shown in this run.
    /// </summary>
    public void TryTrigger(uint type, uint value)
    {
        GetSwitchState();
        AppStoreCmtConfig config = ConfigManager.Instance.GetConfig<AppStoreCmtConfig>();
        if (flag == 1 || _passedIdList.Contains(type) || !config.Condition(type, value))
        {
            return;
        }
        _passedIdList.Add(type);
        CommonFunction.ShowPopupMsg(config.GetTxtContent(type), null, go => SavePassedState());
    }

    void GetSwitchState()
    {
        // GetInt returns 0 when nothing has been saved under the key.
        flag = UnityEngine.PlayerPrefs.GetInt(_mKey);
    }

    public void SavePassedState()
    {
        flag = 1;
        // Saving right away keeps the passed state even if the app is killed afterwards.
        UnityEngine.PlayerPrefs.SetInt(_mKey, flag);
        UnityEngine.PlayerPrefs.Save();
    }

}
