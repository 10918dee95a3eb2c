/*
 * Runs the block-storm match screen around a conveyor of upcoming balls. Each new ball's view
 * starts hidden and gets a conveyor entry. When the NPC grabs a ball, the ball is shown and the
 * front conveyor entry is removed. Home score changes update the custom UI's score, star count and
 * next target, and show combo tips. CreateCustomGUI must run before the conveyor or the score UI
 * is used, because it builds uiMatch and then the conveyor. OnUpdate counts the timer down.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MatchView_BlockStorm : MatchView, GameMatch.IListener, Player.IListener, GameScene.IListener, UBasket.IListener
{
    GameMatch_BlockStorm _match;
    UIMatchBlockStorm uiMatch;
    GameObject ballConveyor;

    public MatchView_BlockStorm(GameMatch match)
        : base(match)
    {
        // The cast throws if the match passed in is not a GameMatch_BlockStorm.
        _match = (GameMatch_BlockStorm)match;
        m_bShowGoalUIEffect = false;
    }

    void UBasket.IListener.OnGoal(UBasket basket, UBasketball ball)
    {
        // The combo tips stay hidden after a goal until OnScoreChanged shows them again for a
        // combo above 1.
        tipView.HideCombo();
        tipView.HideComboBonus();
    }

    void GameScene.IListener.OnBallCreated(UBasketball ball)
    {
        BallView ballView = sceneView.GetBallView(ball.m_id);
        // Every ball starts invisible here, and OnGrabBall reveals it only when the NPC holds it.
        ballView.gameObject.SetActive(false);

        // Before CreateConveyor runs, ballConveyor is null and no entry is added here;
        // CreateConveyor's loop covers the balls that exist at that point.
        if (ballConveyor != null)
        {
            ConveyorBall.AddNewBall(ball.m_special);
        }
    }

    void GameScene.IListener.OnBallDestroyed(UBasketball ball)
    {
    }

    void Player.IListener.OnGrabBall(UBasketball ball, bool bCatch)
    {
        // 表示是自己抓到的球，跳过
        if (ball.m_owner != _match.npc) return;

        BallView ballView = sceneView.GetBallView(ball.m_id);
        // Only grabs by the NPC get past the check above, so only those balls become visible.
        ballView.gameObject.SetActive(true);

        if (ball.m_special) StartCoroutine(ShowOpportunity(ball));

        // One conveyor entry is added per created ball and one is removed per NPC grab, so the
        // conveyor front tracks the next ball handed out.
        ConveyorBall.DestroyFront();
    }

    void Player.IListener.OnDropBall(UBasketball ball)
    {
    }

    void GameMatch.IListener.OnScoreChanged(bool isHome, int delta)
    {
        // Away-side score changes leave the UI untouched.
        if (!isHome) return;

        uiMatch.score = _match.m_homeScore;

        // With thresholds of 10, 20 and 30 and a score of 25, the first test fails and the second
        // passes, giving 2 stars and a target of 30. At 35 it is 3 stars and the target stays 30.
        // Below 10 nothing changes, so the target keeps the one-star value set in CreateCustomGUI.
        if (_match.m_homeScore >= _match.threeStarScore)
        {
            uiMatch.starNum = 3;
            uiMatch.maxScore =  _match.threeStarScore;
        }
        else if (_match.m_homeScore >= _match.twoStarScore)
        {
            uiMatch.starNum = 2;
            uiMatch.maxScore = _match.threeStarScore;
        }
        else if (_match.m_homeScore >= _match.oneStarScore)
        {
            uiMatch.starNum = 1;
            uiMatch.maxScore = _match.twoStarScore;
        }

        // A combo of 1 or less shows no combo tip or bonus.
        if (_match.myCombo > 1)
        {
            tipView.ShowCombo((uint)_match.myCombo);
            float comboBonus = GameSystem.Instance.GameModeConfig.GetComboBonus(_match.matchType, _match.myCombo);
            tipView.ShowComboBonus(comboBonus);
        }
    }

    protected override void RegisterListeners()
    {
        base.RegisterListeners();
        // Subscribing to the scene's ball events is what delivers OnBallCreated and
        // OnBallDestroyed to this view.
        _match.mCurScene.AddListener(this, (uint)GameScene.EventID.BALL);
    }

    protected override void UnregisterListeners()
    {
        _match.mCurScene.RemoveListener(this);
        base.UnregisterListeners();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // ballConveyor is set only by CreateConveyor, and it is released under the same path it
        // was fetched with.
        if (ballConveyor != null) ReleaseObject(ballConveyor, "Prefab/GUI/BallConveyor");
    }

    protected override void InitPreloadList(out Dictionary<string, int> list)
    {
        base.InitPreloadList(out list);
        // This swaps the default match UI prefab for this mode's UI and the conveyor, which are
        // the paths later passed to TryGetObject.
        list.Remove("Prefab/GUI/UIMatch");
        list.Add("Prefab/GUI/UIMatchBlockStorm", 1);
        list.Add("Prefab/GUI/BallConveyor", 1);
    }

    protected override void CreateCustomGUI()
    {
        // The base CreateCustomGUI is not called, so this method builds the whole match UI itself.
        m_uiMatchResName = "Prefab/GUI/UIMatchBlockStorm";

        uiMatch = TryGetObject(m_uiMatchResName).GetComponent<UIMatchBlockStorm>();
        ObjectPoolManager.ResetParent(uiMatch.transform, null, Vector3.zero, Vector3.one);
        uiMatch.gameObject.SetActive(true);
        // The first score target is the one-star threshold until OnScoreChanged raises it.
        uiMatch.maxScore = _match.oneStarScore;

        uiMatch.timerBoard.isChronograph = true;
        // The board starts at the full match time, and OnUpdate then feeds it the remaining time.
        uiMatch.timerBoard.UpdateTime(_match.m_gameTime.matchTime);

        // The same component is also stored in the inherited m_uiMatch field.
        m_uiMatch = uiMatch;

        // This must come after uiMatch is set, because the conveyor is parented to uiMatch's
        // transform.
        CreateConveyor();
    }

    void CreateConveyor()
    {
        // The conveyor state is reached through static ConveyorBall members, so it is cleared
        // before seeding for this match.
        ConveyorBall.Clear();

        ballConveyor = TryGetObject("Prefab/GUI/BallConveyor");
        ObjectPoolManager.ResetParent(ballConveyor.transform, uiMatch.transform, Vector3.zero, Vector3.one);
        ballConveyor.SetActive(true);

        ConveyorBall.firstBall = (ConveyorBall)ballConveyor.GetComponentInChildren<ConveyorBall>();

        // Seeds one entry per ball already in the scene, flagged by m_special; later balls arrive
        // through OnBallCreated.
        foreach (var ball in match.mCurScene.balls)
            ConveyorBall.AddNewBall(ball.m_special);
    }

    public override bool EnablePlayerTips()
    {
        return false;
    }

    public override bool EnableNPCGoalSound()
    {
        return false;
    }

    public override bool EnableAssistTips()
    {
        return false;
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        
        // 倒计时
        if (!_match.m_gameTime.m_gameMatchCountStop && _match.m_gameTime.m_gameMatchCountEnable && uiMatch!=null)
            uiMatch.timerBoard.UpdateTime(_match.m_gameTime.remainingTime);
    }

    /// <summary>
    /// Shows the opportunity tip and then polls every frame until the special ball has no owner
    /// before hiding it.
    /// </summary>
    IEnumerator ShowOpportunity(UBasketball ball)
    {
        tipView.ShowOpportunity();

        while (ball.m_owner != null) yield return null;

        tipView.HideOpportunity();
    }

    public override bool EnableScreenShotAnim()
    {
        return false;
    }
}
