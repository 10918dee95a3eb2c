/*
 * Runs the free-practice screen, with no goal UI effect, no opening show and a hidden score board.
 * The exit button pauses the client and opens a pause dialog. Confirming unpauses and returns to
 * the hall, while cancelling only unpauses.
 */
using UnityEngine;

// 自由练习
public class MatchView_FreePractise : MatchView
{
    public MatchView_FreePractise(GameMatch match)
        : base(match)
    {
        m_bShowGoalUIEffect = false;
    }

    /// <summary>
    /// 暂时不显示遮罩（打开时，会触发体力消耗）
    /// </summary>
    public override bool EnableOpeningShow()
    {
        return false;
    }

    protected override void CreateCustomGUI()
    {
        base.CreateCustomGUI();
        m_uiMatch.VisibleScoreBoardUI(false);

        GameObject exitObj = m_uiMatch.goExit;
        // The exit handler replaces any previous onClick on the exit object.
        UIEventListener.Get(exitObj).onClick = OnExit;
    }

    void OnExit(GameObject go)
    {
        // The pause is set before the dialog opens, and both dialog callbacks clear it.
        GameSystem.Instance.mClient.pause = true;
        CommonFunction.PopPauseDlg(UIManager.Instance.m_uiRootBasePanel.transform, OnConfirmExit, OnCancelExit);
    }

    protected void OnConfirmExit(GameObject go)
    {
        GameSystem.Instance.mClient.pause = false;
        MatchMsgCenter.BackToHallByMatch(match);
    }

    void OnCancelExit(GameObject go)
    {
        GameSystem.Instance.mClient.pause = false;
    }
}
