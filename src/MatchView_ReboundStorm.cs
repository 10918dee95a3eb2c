/*
 * Rebound storm match view that swaps in its own match UI and a ball conveyor strip. Each ball
 * created in the scene is hidden and appended to the conveyor. When the shooter grabs a ball, the
 * ball is shown again, the conveyor's front entry is removed, and special balls raise an
 * opportunity tip that a drop hides again. Home score changes with a combo above 1 start a
 * coroutine that shows the combo and its bonus until the combo falls back. The timer board is
 * refreshed each frame while the game clock runs, and zeroed on time-up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 对局视图 - 篮板风暴模式
/// </summary>
public class MatchView_ReboundStorm : MatchView, GameMatch.IListener, Player.IListener, GameScene.IListener
{
    private GameMatch _match;
    private GameObject ballConveyor;// 传送带UI

    public MatchView_ReboundStorm(GameMatch match) 
        : base(match) 
    {
        this._match = match;
    }

    void GameScene.IListener.OnBallCreated(UBasketball ball)
    {
        // Hides the ball view until the shooter grabs it. Balls that exist before the conveyor is
        // built are added by CreateConveyor instead.
        BallView ballView = sceneView.GetBallView(ball.m_id);
        // 放到背包中
        ballView.gameObject.SetActive(false);
        // 传送带UI
        if (ballConveyor != null)
            ConveyorBall.AddNewBall(ball.m_special);
    }

    void GameScene.IListener.OnBallDestroyed(UBasketball ball)
    { }

    void Player.IListener.OnGrabBall(UBasketball ball, bool bCatch)
    {
        // Grabs and drops by anyone other than the shooter leave the view and conveyor unchanged.
        if (ball.m_owner != (_match as GameMatch_ReboundStorm).m_shooter)
            return;
        BallView ballView = sceneView.GetBallView(ball.m_id);
        ballView.gameObject.SetActive(true);
        if (ball.m_special)
        {
            tipView.ShowOpportunity();
        }
        // Each grab removes one conveyor entry, matching the one added when the ball was created.
        ConveyorBall.DestroyFront();
    }

    void Player.IListener.OnDropBall(UBasketball ball)
    {
        if (ball.m_owner != (_match as GameMatch_ReboundStorm).m_shooter)
            return;
        if (ball.m_special)
        {
            tipView.HideOpportunity();
        }
    }

    void GameMatch.IListener.OnScoreChanged(bool isHome, int delta)
    {
        if (isHome)
        {
            m_uiMatch.leftScore = _match.m_homeScore;
            if ((_match as GameMatch_ReboundStorm).homeCombo > 1)
            {
                // A new coroutine starts on each such score change, and each one waits for the
                // combo to drop to 1 or less.
                StartCoroutine(ShowCombo());
            }
        }
        else
            m_uiMatch.rightScore = _match.m_awayScore;
    }

    protected override void RegisterListeners()
    {
        base.RegisterListeners();
        if (_match.mCurScene != null)
        {
            // Also subscribes to time-up. UnregisterListeners undoes both in reverse order.
            _match.mCurScene.AddListener(this,1);
        }
        _match.m_gameTime.OnGameTimeUp += GameTimeUp;
    }

    protected override void UnregisterListeners()
    {
        _match.m_gameTime.OnGameTimeUp -= GameTimeUp;
        if (_match.mCurScene != null)
        {
            _match.mCurScene.RemoveListener(this);
        }
        base.UnregisterListeners();
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);

        // The timer board updates only while the match clock is enabled and not stopped.
        if (!_match.m_gameTime.m_gameMatchCountStop && _match.m_gameTime.m_gameMatchCountEnable && m_uiMatch != null)
        {
            m_uiMatch.timerBoard.UpdateTime(_match.m_gameTime.remainingTime);
        }
    }

    public override bool EnableAssistTips() { return false; }

    protected override void InitPreloadList(out Dictionary<string, int> list)
    {
        // Replaces the standard match UI prefab with the rebound storm one and adds the conveyor,
        // so both are preloaded for CreateCustomGUI.
        base.InitPreloadList(out list);
        list.Remove("Prefab/GUI/UIMatch");
        list.Add("Prefab/GUI/UIMatchReboundStorm", 1);
        list.Add("Prefab/GUI/BallConveyor", 1);   
    }

    protected override void CreateCustomGUI()
    {
        // Does not call the base method. It builds its own UI from the preloaded prefab, with the
        // timer counting as a chronograph.
        m_uiMatchResName = "Prefab/GUI/UIMatchReboundStorm";
        m_uiMatch = TryGetObject(m_uiMatchResName).GetComponent<UIMatchReboundStorm>();
        ObjectPoolManager.ResetParent(m_uiMatch.transform, null, Vector3.zero, Vector3.one);
        m_uiMatch.gameObject.SetActive(true);
        m_uiMatch.timerBoard.isChronograph = true;
        m_uiMatch.timerBoard.UpdateTime(_match.m_gameTime.remainingTime);
        // 生成之前无论存在与否先清空传送带
        CreateConveyor();

        // The back control is disabled in entertainment leagues.
        if (match.m_config.leagueType == telnorix.proto.msg.LeagueType.LT_ENTERTAINMENT)
        {
            m_uiMatch.enableBack = false;
        }
        else
        {
            m_uiMatch.enableBack = true;
        }
    }
    private void CreateConveyor()
    {
        // ConveyorBall holds its entries in static state, which is cleared here. firstBall is then
        // pointed at the new strip and one entry is seeded per ball already in the scene.
        ConveyorBall.Clear();
        ballConveyor = TryGetObject("Prefab/GUI/BallConveyor");
        ObjectPoolManager.ResetParent(ballConveyor.transform, m_uiMatch.transform, Vector3.zero, Vector3.one);
        ballConveyor.SetActive(true);
        ConveyorBall.firstBall = ballConveyor.GetComponentInChildren<ConveyorBall>(); 
        foreach (UBasketball ball in match.mCurScene.balls)
        {
            ConveyorBall.AddNewBall(ball.m_special);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (ballConveyor != null)
            ReleaseObject(ballConveyor, "Prefab/GUI/BallConveyor");
    }

    public override bool EnablePlayerTips() { return false; }

    public override bool EnableNPCGoalSound() { return false; }

    public override bool EnableAODView() { return false; }

    /// <summary>
    /// On time-up, back is disabled and the timer is forced to 0.
    /// </summary>
    private void GameTimeUp()
    {
        // UI修改
        ((UIMatchReboundStorm)m_uiMatch).enableBack = false;
        ((UIMatchReboundStorm)m_uiMatch).timerBoard.UpdateTime(0.0f);
    }

    public override bool EnableScreenShotAnim() { return false; }

    IEnumerator ShowCombo()
    {
        tipView.ShowCombo((_match as GameMatch_ReboundStorm).homeCombo);

        // The bonus ratio comes from GameModeConfig for this match type and the current home
        // combo. The coroutine then polls each frame until the combo is 1 or less, and hides both
        // tips.
        float bonusRatio = MonoSingleton<ConfigManager>.Instance.GetConfig<GameModeConfig>().GetComboBonus(_match.matchType, (_match as GameMatch_ReboundStorm).homeCombo);
        tipView.ShowComboBonus(bonusRatio);
        while ((_match as GameMatch_ReboundStorm).homeCombo > 1)
        {
            yield return null;
        }
        tipView.HideCombo();
        tipView.HideComboBonus();
    }


}
