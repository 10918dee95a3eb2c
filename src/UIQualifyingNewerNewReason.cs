using System;
using UnityEngine;

/// <summary>
/// The ranked panel that tells the player why his dan changed (a new season, a new rule); OK runs the callback Lua
/// set.
/// </summary>
public class UIQualifyingNewerNewReason : MonoBehaviour
{
    public Action ClickOkCallBack;

    void Awake()
    {
        UIEventListener.Get(transform.Find("Window/OkButton").gameObject).onClick = OnClickOk;
    }

    void OnClickOk(GameObject go)
    {
        if (ClickOkCallBack != null)
        {
            ClickOkCallBack();
        }
    }
}
