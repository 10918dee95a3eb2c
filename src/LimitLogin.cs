/*
 * Counts login failures for five server error codes and, on every third failure, locks login until
 * an end time: 10 seconds for the first group of three, 300 seconds for each later group. While
 * the game runs, the end time is held as a Time.time value. It is saved to PlayerPrefs with the
 * fail count as a wall-clock second count, so Init can restore a lock after a restart.
 * CheckIsFailCountOut reports the lock and keeps the popup's label, which OnUpdate refreshes each
 * frame. A scheduler timer clears the end time when it fires, and a successful login clears the
 * count, the lock and the saved values.
 */
using System;
using telnorix.proto.msg;
using UnityEngine;
using Random = UnityEngine.Random;

public class LimitLogin : Singleton<LimitLogin>
{
    /// <summary>
    /// Running total of counted failures; it is restored from PlayerPrefs on Init and reset only
    /// through MakeZeroCount.
    /// </summary>
    private int m_LoginFailCount = 0; //登陆失败
    /// <summary>
    /// Recomputed on each failure as the count divided by three, rounded up.
    /// </summary>
    private int m_LoginFailGroupCount = 0; //登陆当前组（3次一组）
    /// <summary>
    /// Time.time at which the lock ends; 0 means no lock is active.
    /// </summary>
    private float m_LimitLoginEndTime;
    /// <summary>
    /// Popup label that shows the countdown; it stays null until CheckIsFailCountOut finds an
    /// active lock.
    /// </summary>
    private UILabel m_CountDownTipsLal;

    //允许失败的次数
    readonly int ALLOW_LOGIN_FAIL_FIRST_MAX_COUNT = 3;
    //第一组时超时时间设定(10s)
    readonly int LITMIT_LOGIN_FAIL_THREE_TIMES_WAIT_TIME = 10;
    //之后各组失败禁止登陆时间
    readonly int LITMIT_LOGIN_FAIL_FOUR_TIMES_WAIT_TIME = 300;

    private readonly string LIMIT_LOGIN_END_TIME_KEY = "LIMIT_LOGIN_END_TIME_KEY";
    private readonly string LIMIT_LOGIN_FAIL_TIMES_KEY = "LIMIT_LOGIN_FAIL_TIMES_KEY";

    public void Init()
    {
        GetLimitLoginEndTime();
    }

    /// <summary>
    /// 当登陆成功时
    /// </summary>
    public void OnLoginSuccess()
    {
        MakeZeroCount();
    }

    /// <summary>
    /// 当登陆失败时
    /// </summary>
    public void OnLoginFail(ErrorID errorId)
    {
        // Only these five error IDs count toward the lock; any other ID leaves the count
        // unchanged.
        switch (errorId)
        {
            case ErrorID.LOGIN_SERVER_REPEAT:       //登陆服务器重复请求
            case ErrorID.LOGIN_EMPTY_CDKEY:         //账户复制账户ID不存在
            case ErrorID.LOGIN_LOADING:             //特殊登陆超时处理
            case ErrorID.LOGIN_SERVER_BUSY:         //服务器人数已超过限制
            case ErrorID.ACCOUNT_FROZEN:            //账号冻结
                AddLoginFailCount();
                break;
        }
    }

    public void OnUpdate()
    {
        UpdateLimitLoginCountDown();
    }

    public void OnApplicationQuit()
    {
        SaveLimitLoginEndTime();
    }

    public bool DisplayState
    {
        get
        {
            // True while the label is set and its Unity object has not been destroyed, through
            // UnityEngine.Object's bool conversion.
            return m_CountDownTipsLal;
        }
    }

    #region limitTime

    /// <summary>
    /// 注册超时定时器
    /// </summary>
    void RegisterLimitLoginTimer()
    {
        // The delay is the remaining lock time, so the callback fires when the lock ends.
        Scheduler.Instance.AddTimer(m_LimitLoginEndTime - Time.time, false, Timer_LimitLogin);
    }

    /// <summary>
    /// 注销超时定时器
    /// </summary>
    void UnRegisterLimitLoginTimer()
    {
        Scheduler.Instance.RemoveTimer(Timer_LimitLogin);
    }

    /// <summary>
    /// 超时定时器框架回调（此时恢复可登陆状态）
    /// </summary>
    private void Timer_LimitLogin()
    {
        MakeZeroLimitLoginTime();
    }

    /// <summary>
    /// 清零超时时间（恢复可登陆状态）
    /// </summary>
    void MakeZeroLimitLoginTime()
    {
        m_LimitLoginEndTime = 0f;
        UnRegisterLimitLoginTimer();
    }

    /// <summary>
    /// 清零登陆失败次数
    /// </summary>
    void MakeZeroLoginFailCount()
    {
        m_LoginFailCount = 0;
    }

    /// <summary>
    /// 更新登陆冷却时间动态刷新
    /// </summary>
    void UpdateLimitLoginCountDown()
    {
        if (m_CountDownTipsLal)
        {
            // An expired lock is also ended here, because a lock restored by GetLimitLoginEndTime
            // has no timer registered. After zeroing, the remaining time below is negative, so the
            // login-again text stays.
            if (m_LimitLoginEndTime != 0f && m_LimitLoginEndTime <= Time.time)
            {
                MakeZeroLimitLoginTime();
                m_CountDownTipsLal.text = CommonFunction.GetConstString("ACCOUNT_LOGIN_AGIN");
            }

            float timeValue = m_LimitLoginEndTime - Time.time;

            if (timeValue > 0f)
            {
                m_CountDownTipsLal.text = GetTimeTipStr((int)timeValue);
            }
        }
    }
    #endregion

    #region admin
    /// <summary>
    /// 添加限制登陆失败次数
    /// </summary>
    void AddLoginFailCount()
    {
        Debug.Log("AddLoginFailCount:" + m_LoginFailCount);
        m_LoginFailCount++;
        // Rounds up: 5 failures give 5/3 = 1, plus 1 for the remainder, so group 2.
        m_LoginFailGroupCount = m_LoginFailCount / ALLOW_LOGIN_FAIL_FIRST_MAX_COUNT;
        if (m_LoginFailCount % ALLOW_LOGIN_FAIL_FIRST_MAX_COUNT > 0)
        {
            m_LoginFailGroupCount += 1;
        }

        // Locks only on multiples of three. The 3rd failure is in group 1 and waits 10 s; the 6th
        // is in group 2 and waits 300 s, as does every later multiple.
        if (m_LoginFailCount >= ALLOW_LOGIN_FAIL_FIRST_MAX_COUNT && m_LoginFailCount % ALLOW_LOGIN_FAIL_FIRST_MAX_COUNT == 0)
        {
            if (m_LoginFailGroupCount > 1)
                m_LimitLoginEndTime = Time.time + LITMIT_LOGIN_FAIL_FOUR_TIMES_WAIT_TIME;
            else
                m_LimitLoginEndTime = Time.time + LITMIT_LOGIN_FAIL_THREE_TIMES_WAIT_TIME;
            RegisterLimitLoginTimer();
        }
    }



    /// <summary>
    /// 验证登陆信息是否有效
    /// </summary>
    public bool CheckIsFailCountOut()
    {
        // While the lock holds, the login's message box shows the countdown, which
        // UpdateLimitLoginCountDown then counts down.
        float timeValue = m_LimitLoginEndTime - Time.time;
        if (m_LimitLoginEndTime == 0f || timeValue <= 0f)
        {
            return false;
        }
        // The remaining seconds are truncated, e.g. 9.7 remaining shows 9.
        UIPopupMsg popup = CommonFunction.ShowPopupMsg(GetTimeTipStr((int)timeValue));
        m_CountDownTipsLal = popup.transform.FindChild("Window/Msg").GetComponent<UILabel>();
        return true;
    }

    /// <summary>
    /// 失败尝试次数清零以及定时器销毁与存储为零
    /// </summary>
    public void MakeZeroCount()
    {
        MakeZeroLimitLoginTime();
        MakeZeroLoginFailCount();
        // Writes zeros instead of the current state, so a restart after a successful login begins
        // unlocked with no failures.
        SaveLimitLoginEndTime(true);
    }

    /// <summary>
    /// 存储登陆限制解除时间
    /// </summary>
    void SaveLimitLoginEndTime(bool isMakeZero = false)
    {
        if (isMakeZero)
        {
            PlayerPrefs.SetInt(LIMIT_LOGIN_FAIL_TIMES_KEY, 0);
            PlayerPrefs.SetInt(LIMIT_LOGIN_END_TIME_KEY, 0);
        }
        else
        {
            //默认返回0
            PlayerPrefs.SetInt(LIMIT_LOGIN_FAIL_TIMES_KEY, m_LoginFailCount);
            // The remaining seconds are stored as an absolute wall-clock time, so the wait keeps
            // running while the game is closed. A lapsed lock stores 0.
            var timeValue = (int)(m_LimitLoginEndTime - Time.time);
            if (timeValue >= 0)
            {
                var temp = CommonFunction.ConvertDateTimeInt(System.DateTime.Now.AddSeconds(timeValue));
                PlayerPrefs.SetInt(LIMIT_LOGIN_END_TIME_KEY, temp);
            }
            else
            {
                PlayerPrefs.SetInt(LIMIT_LOGIN_END_TIME_KEY, 0);
            }
        }
    }

    /// <summary>
    /// 获取登陆限制解除时间
    /// </summary>
    public void GetLimitLoginEndTime()
    {
        var limitLoginEndTime = PlayerPrefs.GetInt(LIMIT_LOGIN_END_TIME_KEY, 0);

        var nowTimeSec = CommonFunction.ConvertDateTimeInt(System.DateTime.Now);

        m_LoginFailCount = PlayerPrefs.GetInt(LIMIT_LOGIN_FAIL_TIMES_KEY, 0);

        // Converts the saved wall-clock end back to the Time.time scale: a saved end 120 s after
        // now gives Time.time + 120. A saved end at or before now clears the lock.
        m_LimitLoginEndTime = Time.time + (limitLoginEndTime - nowTimeSec);

        if (m_LimitLoginEndTime <= Time.time)
        {
            MakeZeroLimitLoginTime();
        }
    }
    /// <summary>
    /// 倒计时文字
    /// </summary>
    private string GetTimeTipStr(int value)
    {
        // E.g. 125 s gives 2 minutes and 5 seconds; 0 falls through to the login-again text.
        int minute = value / 60;
        int sec = value % 60;
        if (minute != 0)//显示分钟
        {
            return string.Format(CommonFunction.GetConstString("LIMIT_LOGIN_COUNTDOWN_MINUTE"), minute, sec);
        }
        else if (sec > 0)//显示秒
        {
            return string.Format(CommonFunction.GetConstString("LIMIT_LOGIN_COUNTDOWN_SCONDE"), sec);
        }
        else//登陆
        {
            return CommonFunction.GetConstString("ACCOUNT_LOGIN_AGIN");
        }
    }
    #endregion
}
