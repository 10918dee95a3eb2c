/*
 * Versus practice match view that keeps match tips and the screenshot animation on and routes the
 * match UI's exit button to a pause dialog. Confirming clears the pause and asks Lua's jumpToUI to
 * open UIPracticeCourt with a table whose uiBack is UIHall. Cancelling only clears the pause.
 */
using UnityEngine;

/// <summary>
/// 练习赛视图类
/// </summary>
public class MatchView_PractiseVs : MatchView
{
    public MatchView_PractiseVs(GameMatch match)
        :base(match)
    {
       
    }

    public override bool EnableMatchTips() { return true; }
    public override bool EnableScreenShotAnim() { return true; }

    protected override void CreateCustomGUI()
    {
        base.CreateCustomGUI();
        // Relies on base.CreateCustomGUI having created m_uiMatch.
        GameObject obj = m_uiMatch.goExit;
        UIEventListener.Get(obj).onClick = OnExit;
    }

    void OnExit(GameObject go)
    {
        GameSystem.Instance.mClient.pause = true;
        CommonFunction.PopPauseDlg(UIManager.Instance.m_uiRootBasePanel.transform, OnConfirmExit, OnCancelExit);
    }

    void OnConfirmExit(GameObject go)
    {
        GameSystem.Instance.mClient.pause = false;
        LuaInterface.LuaTable tb = LuaScriptMgr.Instance.lua.NewTable();
        tb.Set("uiBack", "UIHall");
        LuaScriptMgr.Instance.CallLuaFunction(
            "jumpToUI", 
            new object[] {
            "UIPracticeCourt",
            null,
            tb }
        );
    }

    void OnCancelExit(GameObject go)
    {
        GameSystem.Instance.mClient.pause = false;
    }
}
