/*
 * Drives a scripted one-on-one tutorial on top of the normal match view. The match raises numbered
 * guide steps through onStepForward. Each step pauses the client or shows a plot dialog, a guide
 * tip, a highlighted button or ball markers; most run as coroutines that wait for a game condition
 * first. _curDialogStep records which dialog is open, so OnPlotNext, called when the player
 * advances the dialog, knows what to resume. The J and K keys repeat the Rebound and Defense
 * button handlers. Tips, dialog and key detector are created in OnLoadingCompleteImpl only when
 * enableGuide is set, and the tip and dialog helpers use what it creates.
 */
using UnityEngine;
using System;
using System.Collections;

public class MatchView_Guide1On1 : MatchView, GameMatch.IListener, MatchStateMachine.IListener
{
    /// <summary>
    /// Names the plot dialog now on screen. OnPlotNext branches on it, and eNone makes further
    /// dialog advances do nothing.
    /// </summary>
    enum DialogStep
    {
        eNone = 0,

        eStep1_1,
        eStep1_2,

        eStep3_1,

        eStep5_1,

        /// <summary>
        /// While eStep6_0 is current, the K shortcut is ignored; the Defense prompt appears only
        /// after this dialog is advanced.
        /// </summary>
        eStep6_0,
        eStep6_1,

        eStep9_0
    }

    private GameMatch_Guide1ON1 _match;
    private GameObject _button_highlight_prefab;
    private GameObject _goBallIndicator;
    private GameObject _goArrowLineEffect;

    private GuideTip _guideTipLarge;
    private GuideTip _guideTipSmall;

    private Vector3 _largeTipPos = new Vector3(-50f, -360f, 0f);
    private Vector3 _smallTipPos = new Vector3(0f, -268f, 0f);

    private UIPlayPlot _dialog;
    /// <summary>
    /// Written each time a dialog is shown; read by OnPlotNext and OnKeyDownDetected.
    /// </summary>
    private DialogStep _curDialogStep;

    public MatchView_Guide1On1(GameMatch match) : base(match)
    {
        _match = match as GameMatch_Guide1ON1;
        // Routes each guide step number the match raises into OnStepForward.
        _match.onStepForward = OnStepForward;
    }
    //------------------------------------------------------------
    //MatchStateMachine.IListener
    void MatchStateMachine.IListener.OnEnterState(MatchState lastState, MatchState state)
    {
        // Base state handling runs first, then guide-only cleanup is added.
        OnEnterState(state);
        if (_match.enableGuide)
        {
            // A goal while the match is on guide step 5 clears the shoot highlight and any tip.
            if (state.m_eState == MatchState.State.eGoal && _match.mGuideStep == 5)
            {
                HighlightButton(Command.Shoot, false);
                HideTips();
            }
            else if (state.m_eState == MatchState.State.eOver)
            {
                HideTips();
                DestroyIndicator();
                // The closing dialog waits in _OnGameOverDone until the over-state view reports it
                // is done.
                StartCoroutine(_OnGameOverDone());
            }
        }
    }

    public GameMatch_Guide1ON1 match { get { return _match; } }

    protected override void OnLoadingCompleteImpl()
    {
        base.OnLoadingCompleteImpl();

        if (_match.enableGuide)
        {
            // Shared highlight prefab used by HighlightButton and HightlightTime.
            _button_highlight_prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/TapEffect", true) as GameObject;

            GameObject guideTipLargeGo = CommonFunction.InstantiateObject("Prefab/GUI/GuideTip_2", UIManager.Instance.m_uiRootBasePanel.transform);
            _guideTipLarge = NGUITools.AddMissingComponent<GuideTip>(guideTipLargeGo);
            // Depth 1000 puts the tip panel above lower-depth NGUI panels of the match UI.
            _guideTipLarge.GetComponent<UIPanel>().depth = 1000;
            _guideTipLarge.firstButtonVisible = false;
            // Both tips start hidden; ShowTip reveals one at a time by its large flag.
            _guideTipLarge.Hide();

            GameObject guideTipSmallGo = CommonFunction.InstantiateObject("Prefab/GUI/GuideTip_3", UIManager.Instance.m_uiRootBasePanel.transform);
            _guideTipSmall = NGUITools.AddMissingComponent<GuideTip>(guideTipSmallGo);
            _guideTipSmall.GetComponent<UIPanel>().depth = 1000;
            _guideTipSmall.firstButtonVisible = false;
            _guideTipSmall.Hide();

            GameObject keyDetector = new GameObject("KeyDetector");
            TimeScaleIrrelKeyEventDetector keyDetectorComp = keyDetector.AddComponent<TimeScaleIrrelKeyEventDetector>();
            // Key presses go to OnKeyDownDetected, which repeats the Rebound and Defense button
            // handlers for steps 2 and 6.
            keyDetectorComp.keyDown = OnKeyDownDetected;

            if (_match.mCurScene.mBall != null)
            {
                // Paired with the removal in UnregisterListeners, which uses the same enableGuide
                // and null checks.
                _match.mCurScene.mBall.onShoot += OnShoot;
            }

            _dialog = UIManager.Instance.CreateUI("UIPlayPlot", null).GetComponent<UIPlayPlot>();
            _dialog.bPractise = true;
            _dialog.Hide();
            // Every dialog advance lands in OnPlotNext, which decides what happens from
            // _curDialogStep.
            _dialog.onNext = OnPlotNext;
        }
    }

    protected override void UnregisterListeners()
    {
        // Same condition as the registration, so removal only runs where the handler was added.
        if (_match.enableGuide)
        {
            if (_match.mCurScene.mBall != null)
            {
                _match.mCurScene.mBall.onShoot -= OnShoot;
            }
        }

        base.UnregisterListeners();
    }

    
    //------------------------------------------------------------
    //MatchView

    public override bool EnableCheckBallTip() { return _match.mGuideStep > 7 || !_match.enableGuide; }
    public override bool EnableMatchTips() { return true; }
    public override bool EnableScreenShotAnim() { return true; }
    /// <summary>
    /// Assist tips appear only when the guide is off.
    /// </summary>
    public override bool EnableAssistTips() { return !match.enableGuide; }

    //------------------------------------------------------------
    //UBasketball event

    private void OnShoot(UBasketball ball)
    {
        Player shooter = ball.m_actor;
        // When the main role shoots and IsDefended returns true for the two zero arguments, the
        // small ShootUndefended tip shows and hides itself after 3 seconds.
        if (shooter == mainRole && shooter.IsDefended(IM.Number.zero, IM.Number.zero))
        {
            ShowTip(false, "ShootUndefended", true, 3);
        }
    }
    //------------------------------------------------------------
    //UI event
    
    private void OnKeyDownDetected(KeyCode keyCode)
    {
        // J counts only at guide step 2 and does what the Step2 button handler does: clear the
        // highlight, unpause, force the rebound and hide tips.
        if (keyCode == KeyCode.J && _match.mGuideStep == 2)
        {
            HighlightButton(Command.Rebound, false);
            GameSystem.Instance.mClient.pause = false;
            VirtualGameServer.Instance.ForceExecCmd(Command.Rebound);
            HideTips();
        }

        // K counts at step 6 only after the eStep6_0 dialog has been advanced, matching the
        // Defense handler set up in OnPlotNext.
        if (keyCode == KeyCode.K && _match.mGuideStep == 6 && _curDialogStep != DialogStep.eStep6_0)
        {
            UIButton btn = HighlightButton(Command.Defense, false);
            // Clearing onPress stops the button handler from running the same sequence a second
            // time.
            UIEventListener.Get(btn.gameObject).onPress = null;

            GameSystem.Instance.mClient.pause = false;

            HideTips();

            // The away player's stamina is refilled and its AI is given a crossover transaction,
            // with 10000 as the second argument.
            _match.awayPlayer.m_stamina.ResetStamina();

            _match.awayPlayer.m_aiMgr.SetTransaction(AIState.Type.eCrossOver, 10000);
        }
    }

    //------------------------------------------------------------
    //GameMatch_Guide1ON1 event

    private void OnStepForward(uint step)
    {
        // Steps 1, 2 and 6 act at once; the others wait across frames, so they run as coroutines
        // on mEngineFramework. Numbers outside 1 to 9 do nothing.
        switch (step)
        {
            case 1: Step1(); break;
            case 2: Step2(); break;
            case 3: GameSystem.Instance.mEngineFramework.StartCoroutine(Step3()); break;
            case 4: GameSystem.Instance.mEngineFramework.StartCoroutine(Step4()); break;
            case 5: GameSystem.Instance.mEngineFramework.StartCoroutine(Step5()); break;
            case 6: Step6(); break;
            case 7: GameSystem.Instance.mEngineFramework.StartCoroutine(Step7()); break;
            case 8: GameSystem.Instance.mEngineFramework.StartCoroutine(Step8()); break;
            case 9: GameSystem.Instance.mEngineFramework.StartCoroutine(Step9()); break;
        }
    }

    private void Step1()
    {
        // Pauses on the first dialog; OnPlotNext moves eStep1_1 to eStep1_2, then unpauses and
        // starts tip-off.
        _dialog.Show(1, mainRole.m_id, CommonFunction.GetConstString("STR_Step1_1"), 5f);
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Dialog1, false, false);
        _curDialogStep = DialogStep.eStep1_1;
        GameSystem.Instance.mClient.pause = true;
    }

    private void Step2()
    {
        GameSystem.Instance.mClient.pause = true;
        UIButton btn = HighlightButton(Command.Rebound, true);
        // The handler removes the highlight and then itself. The rebound is forced and the client
        // unpaused only when the virtual server is paused or its time scale is about 0; otherwise
        // the press only clears the UI.
        UIEventListener.Get(btn.gameObject).onPress = (go, state) =>
        {
            HighlightButton(Command.Rebound, false);
            UIEventListener.Get(btn.gameObject).onPress = null;
            if(VirtualGameServer.paused || Mathf.Approximately(VirtualGameServer.Instance.timeScale, 0.0f))
            {
                VirtualGameServer.Instance.ForceExecCmd(Command.Rebound);
                GameSystem.Instance.mClient.pause = false;
            }
            HideTips();
        };
        ShowTip(false, "ClickRebound", false);
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Voiceover1, false, false);
    }

    private IEnumerator Step3()
    {
        // Pauses only after the main role is back on the ground.
        while (!mainRole.m_bOnGround)
        {
            yield return null;
        }

        GameSystem.Instance.mClient.pause = true;
        _dialog.Show(1, mainRole.m_defenseTarget.m_id, CommonFunction.GetConstString("STR_Step3_1"), 5f);
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Dialog3, false, false);
        _curDialogStep = DialogStep.eStep3_1;

        // The clock highlight stays until Step4 turns it off.
        HightlightTime(true);
    }

    private IEnumerator Step4()
    {
        HightlightTime(false);
        ShowTip(false, "OffenseGuide", false);
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Voiceover2, false, false);
        HighlightButton(Command.Shoot, true);

        // The shoot highlight stays while the home player holds the ball and is removed once the
        // ball leaves his hands.
        while (match.homePlayer.m_bWithBall)
        {
            yield return null;
        }

        HighlightButton(Command.Shoot, false);
    }

    IEnumerator Step5()
    {
        // Waits for the match to return to eBegin before pausing for the step 5 dialog.
        while (_match.m_stateMachine.m_curState.m_eState != MatchState.State.eBegin)
        {
            yield return null;
        }

        GameSystem.Instance.mClient.pause = true;
        _dialog.Show(1, mainRole.m_defenseTarget.m_id, CommonFunction.GetConstString("STR_Step5_1"), 5f);
        _curDialogStep = DialogStep.eStep5_1;
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Dialog4, false, false);
    }

    private void Step6()
    {
        _dialog.Show(0, match.awayPlayer.m_id, CommonFunction.GetConstString("STR_Step6_0"), 5f);
        _curDialogStep = DialogStep.eStep6_0;
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Dialog6, false, false);
        GameSystem.Instance.mClient.pause = true;
        // Home input is switched off here and restored to Input in Step7.
        match.homePlayer.operMode = Player.OperMode.None;
    }

    private IEnumerator Step7()
    {
        // Waits until the away player's current state accepts Shoot, then forces a shoot
        // transaction and waits for the ball to leave his hands.
        while (!match.awayPlayer.m_StateMachine.m_curState.IsCommandValid(Command.Shoot))
        {
            yield return null;
        }

        match.awayPlayer.m_aiMgr.SetTransaction(AIState.Type.eShoot, 10000);

        while (match.awayPlayer.m_bWithBall)
        {
            yield return null;
        }

        // After the away shot, control returns to the home player and the away player stops
        // acting.
        match.awayPlayer.operMode = Player.OperMode.None;
        match.homePlayer.operMode = Player.OperMode.Input;

        UBasketball ball = _match.mCurScene.mBall;
        // Waits for a loose ball at rest. The loop also ends if the guide leaves step 7, and then
        // the step ends without showing markers.
        while ((ball.m_ballState != BallState.eLoseBall || ball.curVel != IM.Vector3.zero) && match.mGuideStep == 7)
        {
            yield return null;
        }
        if (match.mGuideStep != 7)
            yield break;

        GameObject prefab;
        // An existing indicator is reused; only its position is updated.
        if (_goBallIndicator == null)
        {
            prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/Indicator/Position", true);
            _goBallIndicator = CommonFunction.InstantiateObject(prefab, null);
        }

        BallView ballView = sceneView.GetBallView(ball.m_id);
        _goBallIndicator.transform.position = ballView.gameObject.transform.position;

        prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/Indicator/PlayerArrowLineEffect", true);
        PlayerView playerView = GetPlayerView(mainRole.index);
        // Parented to the main role's view at local zero, so the arrow effect moves with that
        // player.
        _goArrowLineEffect = CommonFunction.InstantiateObject(prefab, playerView.gameObject.transform);
        _goArrowLineEffect.transform.localPosition = Vector3.zero;


        // Both markers are removed once any player owns the ball.
        while (ball.m_owner == null)
        {
            yield return null;
        }

        DestroyIndicator();
    }

    IEnumerator Step8()
    {
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.CheckBallGuide, false, false);
        ShowTip(false, "CheckBall", false);

        // The CheckBall tip stays until no team is left to check the ball.
        while (_match.m_ruler.m_toCheckBallTeam != null)
        {
            yield return null;
        }

        HideTips();
    }

    IEnumerator Step9()
    {
        _dialog.Show(1, mainRole.m_defenseTarget.m_id, CommonFunction.GetConstString("STR_Step9_0"), 5f);
        _curDialogStep = DialogStep.eStep9_0;
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Dialog7, false, false);
        // Action comes back when OnPlotNext handles eStep9_0; movement comes back only after the
        // home player releases the ball.
        match.homePlayer.m_enableMovement = false;
        match.homePlayer.m_enableAction = false;
        while (match.homePlayer.m_bWithBall)
        {
            yield return null;
        }
        match.homePlayer.m_enableMovement = true;
        match.awayPlayer.operMode = Player.OperMode.AI;

        HideTips();
        HighlightButton(Command.Shoot, false);
    }

    //------------------------------------------------------------
    void DestroyIndicator()
    {
        // The null checks let this run more than once, as it does from eOver and at the end of
        // Step7.
        if (_goBallIndicator != null)
        {
            GameObject.Destroy(_goBallIndicator);
            _goBallIndicator = null;
        }

        if (_goArrowLineEffect != null)
        {
            GameObject.Destroy(_goArrowLineEffect);
            _goArrowLineEffect = null;
        }
    }

    private void ShowTip(bool large, string tip, bool repeatable, float hideTime = 0, Action onHide = null)
    {
        // A zero position leaves the tip placed by its UIAnchor.
        ShowTip(large, tip, repeatable, hideTime, onHide, Vector3.zero);
    }

    private void ShowTip(bool large, string tip, bool repeatable, float hideTime, Action onHide, Vector3 pos)
    {
        GuideTip guideTip = large ? _guideTipLarge : _guideTipSmall;

        // Showing the large tip also forces the match UI controller visible.
        if (large)
        {
            m_uiController.visible = true;
        }

        UIAnchor uiAnchor = guideTip.GetComponent<UIAnchor>();
        // Vector3.zero marks no explicit position. Any other value disables UIAnchor so that the
        // anchor does not move the tip away from pos.
        if (pos != Vector3.zero)
        {
            if (uiAnchor != null)
            {
                uiAnchor.enabled = false;
            }

            guideTip.transform.localPosition = pos;
        }
        else
        {
            if (uiAnchor != null)
            {
                uiAnchor.enabled = true;
            }
        }

        // The text comes from a constant key; tip "Defense" reads "MATCH_GUIDE_TIP_Defense".
        guideTip.tip = CommonFunction.GetConstString("MATCH_GUIDE_TIP_" + tip);
        guideTip.Show();

        // A hideTime of 0 keeps the tip until HideTips. Otherwise an unscaled timer hides it and
        // then calls onHide; OnShoot's 3 hides it after 3 seconds.
        if (hideTime != 0)
        {
            Scheduler.Instance.AddUnscaleTimer(hideTime, false, ()=> 
            {
                guideTip.Hide();
                if (onHide != null)
                    onHide();
            });
        }
    }

    private void HideTips()
    {
        _guideTipLarge.Hide();
        _guideTipSmall.Hide();
    }

    public UIButton HighlightButton(Command cmd, bool highlight)
    {
        // Returns the button so callers can attach press handlers; returns null when there is no
        // UI controller or no button for cmd.
        if (m_uiController == null)
            return null;

        UIButton btn = m_uiController.GetButton(cmd).btn;
        if (btn == null)
            return null;

        // The existing effect is found by the child name "TapEffect(Clone)", so a second call with
        // true reuses a child of that name instead of adding another.
        Transform highlightEffect = btn.transform.FindChild("TapEffect(Clone)");

        if (highlight)
        {
            if (highlightEffect == null)
            {
                highlightEffect = CommonFunction.InstantiateObject(_button_highlight_prefab, btn.transform).transform;
                // The effect's Finger child is hidden and its Up child shown.
                highlightEffect.FindChild("Finger").gameObject.SetActive(false);
                highlightEffect.FindChild("Up").gameObject.SetActive(true);
            }

            // Raises the effect's depth by 1000 so it draws above the button.
            NGUITools.AdjustDepth(highlightEffect.gameObject, 1000);
        }
        else
        {
            if (highlightEffect != null)
            {
                NGUITools.Destroy(highlightEffect.gameObject);
            }
        }
        return btn;
    }
    void HightlightTime(bool bHighlight)
    {
        m_uiMatch.HightlightTime(bHighlight, _button_highlight_prefab);
    }

    private IEnumerator _OnGameOverDone()
    {
        MatchView.IMatchStateView mc;
        // Looks up the over-state view and waits on its m_done flag. Advancing the eStep6_1 dialog
        // then sets m_canMoveNext in OnPlotNext.
        matchStateView.TryGetValue(MatchState.State.eOver, out mc);
        MatchStateViewOver overState = mc as MatchStateViewOver;

        while (!overState.m_done)
        {
            yield return null;
        }

        _dialog.Show(1, mainRole.m_defenseTarget.m_id, CommonFunction.GetConstString("STR_Step6_1"), 5f);
        _curDialogStep = DialogStep.eStep6_1;
        MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Dialog5, false, false);
    }

    private void OnPlotNext()
    {
        if (_curDialogStep == DialogStep.eStep1_1)
        {
            _curDialogStep = DialogStep.eStep1_2;
            _dialog.Show(1, mainRole.m_defenseTarget.m_id, CommonFunction.GetConstString("STR_Step1_2"), 5f);
            MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Dialog2, false, false);
        }
        else if (_curDialogStep == DialogStep.eStep1_2)
        {
            _dialog.Hide();

            GameSystem.Instance.mClient.pause = false;
            // After the second intro dialog, the client is unpaused and the match moves to
            // tip-off.
            match.m_stateMachine.SetState(MatchState.State.eTipOff);
            HideTips();
        }
        else if (_curDialogStep == DialogStep.eStep3_1)
        {
            _dialog.Hide();
            // Sets the match's waitingStep4 flag and unpauses.
            match.waitingStep4 = true;
            GameSystem.Instance.mClient.pause = false;
        }
        else if (_curDialogStep == DialogStep.eStep5_1)
        {
            _dialog.Hide();
            GameSystem.Instance.mClient.pause = false;
        }
        else if (_curDialogStep == DialogStep.eStep6_0)
        {
            // Resetting to eNone makes further advances do nothing and lets the K shortcut act.
            _curDialogStep = DialogStep.eNone;
            _dialog.Hide();
            ShowTip(false, "Defense", false);
            MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Voiceover3, false, false);
            UIButton btn = HighlightButton(Command.Defense, true);
            // Same sequence as the K branch of OnKeyDownDetected, run on a press of the Defense
            // button.
            UIEventListener.Get(btn.gameObject).onPress = (go, state) =>
            {
                HighlightButton(Command.Defense, false);
                UIEventListener.Get(btn.gameObject).onPress = null;

                GameSystem.Instance.mClient.pause = false;
                HideTips();

                match.awayPlayer.m_stamina.ResetStamina();

                match.awayPlayer.m_aiMgr.SetTransaction(AIState.Type.eCrossOver, 10000);
            };
        }
        else if (_curDialogStep == DialogStep.eStep6_1)
        {
            _dialog.Hide();

            MatchView.IMatchStateView mc;
            matchStateView.TryGetValue(MatchState.State.eOver, out mc);
            MatchStateViewOver overState = mc as MatchStateViewOver;
            // Lets the over-state view move on once the closing dialog is dismissed.
            overState.m_canMoveNext = true;
        }
        else if (_curDialogStep == DialogStep.eStep9_0)
        {
            match.homePlayer.m_enableAction = true;
            _dialog.Hide();
            // Shown with no timer; Step9 hides it after the home player releases the ball.
            ShowTip(false, "Shoot2", false, 0f);
            MatchSoundPlayer.Instance.PlaySound(MatchSoundEvent.Voiceover4, false, false);
            HighlightButton(Command.Shoot, true);
        }
    }
}
