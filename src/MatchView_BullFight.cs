/*
 * Runs the bull-fight shooting mode's match screen. The score boards show two digits against
 * WIN_SCORE, with no chronograph. The 24-second counter is hidden in close-up, free-throw and
 * repositioning phases, and shown again on the begin state and when positioning ends. A
 * three-point goal by the main role outside a free throw shows a basket tip. m_showShootFarTip
 * lets EnablePlayerTips allow tips during that call. The positioning handlers are attached in
 * RegisterListeners and removed in UnregisterListeners, in the opposite order.
 */
using UnityEngine;

// 响当当投篮
public class MatchView_BullFight : MatchView, MatchStateMachine.IListener, UBasket.IListener
{
    public SlotMachine slotMachine;
    GameMatch_BullFight _match;

    /// <summary>
    /// This is true only while OnGoal's ShowBasketTip call runs.
    /// </summary>
    bool m_showShootFarTip = false;

    #region 外部接口

    // 构造函数
    public MatchView_BullFight(GameMatch match)
        : base(match)
    {
        _match = (GameMatch_BullFight)match;
    }

 

    #endregion

    #region 接口实现

    void UBasket.IListener.OnGoal(UBasket basket, UBasketball ball)
    {
        // All three must hold: the current state is not a free-throw start, the ball was worth
        // PT_3, and the main role shot it.
        if (match.m_stateMachine.m_curState.m_eState != MatchState.State.eFreeThrowStart && ball.m_pt == GlobalConst.PT_3 && ball.m_actor == mainRole)
        {
            // The flag is raised just around ShowBasketTip, so any EnablePlayerTips check made
            // during that call returns true despite the scored three-pointer.
            m_showShootFarTip = true;
            tipView.ShowBasketTip(ball.m_actor, "gameInterface_tip_2point");
            m_showShootFarTip = false;
        }
    }

    // 状态机状态回调
    void MatchStateMachine.IListener.OnEnterState(MatchState lastState, MatchState state)
    {
        // The state goes to the inherited OnEnterState before the 24-second counter is adjusted.
        OnEnterState(state);

        /* 这里只处理本地逻辑，并不发送相应的事件！！！****/
        if (state.m_eState == MatchState.State.ePlayerCloseUp)
        {
            m_uiMatch.Show24CounterUI(false);
        }
        else if (state.m_eState == MatchState.State.eFreeThrowStart)//罚球不显示24S
        {
            if (m_uiMatch != null)
            {
                m_uiMatch.Show24CounterUI(false);
            }
        }
        else if (state.m_eState == MatchState.State.eBegin)
        {
            // Entering eBegin brings the 24-second counter back after a close-up or free throw hid
            // it.
            m_uiMatch.Show24CounterUI(true);
        }
    }
    #endregion

    #region 初始化

    protected override void RegisterListeners()
    {
        base.RegisterListeners();

        _match.onStartPositioning += OnStartPositioning;
        _match.onEndPositioning += OnEndPositioning;
    }

    protected override void UnregisterListeners()
    {
        _match.onStartPositioning -= OnStartPositioning;
        _match.onEndPositioning -= OnEndPositioning;
        base.UnregisterListeners();
    }


    protected override void CreateCustomGUI()
    {
        base.CreateCustomGUI();

        // Scores use two digits with no gap on either board, and the view is given the win target.
        m_uiMatch.winScore = _match.WIN_SCORE;
        m_uiMatch.timerBoard.isChronograph = false;
        m_uiMatch.leftScoreBoard.gap = 0;
        m_uiMatch.rightScoreBoard.gap = 0;
        m_uiMatch.digitCount = 2;
    }

    /// <summary>
    /// Loads the slot machine prefab under the base UI panel, sets four items, and leaves it
    /// inactive.
    /// </summary>
    void CreateSlotMachine()
    {
        GameObject obj = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/GUI/SlotMachine");
        GameObject go = CommonFunction.InstantiateObject(obj, GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform);
        slotMachine = go.GetComponent<SlotMachine>();
        slotMachine.itemCount = 4;
        NGUITools.SetActive(go, false);
    }
    #endregion

    #region 属性
    public override bool EnablePlayerTips()
    {
        // Returns false only when the scene ball has scored as a three-pointer and the flag is not
        // set. A scored two-pointer, or a ball that has not scored, returns true.
        return !match.mCurScene.mBall.m_bGoal || match.mCurScene.mBall.m_pt != GlobalConst.PT_3 || m_showShootFarTip;
    }

    public override bool EnableScreenShotAnim()
    {
        return true;
    }

    public override bool EnableAssistTips()
    {
        return false;
    }


    private void OnStartPositioning()
    {
        m_uiMatch.Show24CounterUI(false);
        // The change-ball tip stays up until OnEndPositioning hides it by the same key.
        tipView.ShowAnimTip("gameInterface_text_ChangeBall");
    }

    private void OnEndPositioning()
    {
        m_uiMatch.Show24CounterUI(true);
        tipView.HideAnimTip("gameInterface_text_ChangeBall");
    }

    public override bool EnableShowChangeBallMsg()
    {
        return false;
    }
    #endregion
}
