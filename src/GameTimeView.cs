/*
 * Keeps the match clock and the 24-second attack counter on the match UI in sync with the game
 * timer. It also plays the countdown and warning voices. It listens to the match, its state
 * machine and its timer; those callbacks show or hide the attack counter and push final values
 * when a clock runs out. Every frame, OnUpdate pushes the running clocks to the UI and then picks
 * which timing sounds apply. Each sound is throttled on its own by a minimum interval in seconds,
 * so a condition that holds for many frames triggers it only once per interval.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 游戏计时界面
/// </summary>
public class GameTimeView : ViewBase, GameMatch.IListener, GameTime.IListener, MatchStateMachine.IListener
{
    private GameTime _gameTime;

    private MatchView _matchView;

    /// <summary>
    /// One throttle per sound event, built once in the constructor.
    /// </summary>
    private Dictionary<MatchSoundEvent, TimeSoundProperty> _timeSoundDict;

    public GameTimeView(GameTime gameTime, MatchView matchView)
        : base()
    {
        // The second argument is the minimum gap in seconds between plays. For example, TimeCount5
        // at 10 plays once while match time sits in its one-second band, instead of once per
        // frame.
        var timeSounds = new List<TimeSoundProperty>()
        {
            new TimeSoundProperty(MatchSoundEvent.Last0Sec, 5),
            new TimeSoundProperty(MatchSoundEvent.Last3Sec, 1),
            new TimeSoundProperty(MatchSoundEvent.TimeCount5, 10),
            new TimeSoundProperty(MatchSoundEvent.TimeCount4, 10),
            new TimeSoundProperty(MatchSoundEvent.TimeCount3, 10),
            new TimeSoundProperty(MatchSoundEvent.TimeCount2, 10),
            new TimeSoundProperty(MatchSoundEvent.TimeCount1, 10),
            new TimeSoundProperty(MatchSoundEvent.Foul, 5),
            new TimeSoundProperty(MatchSoundEvent.Foul3Sec, 1),
            new TimeSoundProperty(MatchSoundEvent.GameBegin3Sec, 1),
            new TimeSoundProperty(MatchSoundEvent.ReadyGo, 5),
        };

        // ToDictionary throws if two entries share the same event.
        _timeSoundDict = timeSounds.ToDictionary(x => x.sound);
        this._gameTime = gameTime;
        this._matchView = matchView;
    }

    void GameTime.IListener.OnSetAttackTime(IM.Number attackTime)
    {
        // The parameter is ignored; the counter is redrawn from the timer's own fields, with true
        // as the third argument.
        if (_matchView.m_uiMatch != null && _gameTime.m_game24CountEnable)
        {
            _matchView.m_uiMatch.Update24CountTime((float)_gameTime.m_count24Time, _gameTime.m_count24TimeStop, true);
        }
    }

    void GameTime.IListener.OnToggleAttackTimeEnable(bool enable)
    {
        if (_matchView.m_uiMatch != null)
        {
            // The enable flag is read back from the timer rather than from the callback argument;
            // the same holds for the match counter below.
            _matchView.m_uiMatch.Show24CounterUI(_gameTime.m_game24CountEnable);
        }
    }

    void GameTime.IListener.OnToggleMatchTimeEnable(bool enable)
    {
        if (_matchView.m_uiMatch != null)
        {
            _matchView.m_uiMatch.ShowGameCounterUI(_gameTime.m_gameMatchCountEnable);
        }

    }

    void GameTime.IListener.OnMatchTimeUp()
    {
        if (_matchView.m_uiMatch != null && _gameTime.m_game24CountEnable)
        {
            // When the match clock ends, the attack counter is zeroed before the final match time
            // is drawn.
            _matchView.m_uiMatch.Update24CountTime(0, false, false);
        }

        if (_matchView.m_uiMatch != null)
        {
            _matchView.m_uiMatch.UpdateGameTime((float)_gameTime.remainingTime);
        }
    }

    void GameTime.IListener.OnAttackTimeUp()
    {
        if (_matchView.m_uiMatch != null)
        {
            _matchView.m_uiMatch.Update24CountTime(0, false, false);
        }
    }

    void MatchStateMachine.IListener.OnEnterState(MatchState lastState, MatchState state)
    {
        switch (state.m_eState)
        {
            // The attack counter is hidden during the player close-up and on entering overtime.
            case MatchState.State.ePlayerCloseUp:
            {
                if (_matchView.m_uiMatch != null)
                {
                    _matchView.m_uiMatch.Show24CounterUI(false);
                }
            }
            break;
            case MatchState.State.eOverTime:
            {
                if (_matchView.m_uiMatch != null)
                {
                    _matchView.m_uiMatch.Show24CounterUI(false);
                }
            }
            break;
            case MatchState.State.eBegin:
            {
                var ball = _matchView.match.mCurScene.mBall;
                // On Begin and Playing, the counter is shown only when someone holds the ball and
                // the counter is enabled.
                if (ball != null && ball.m_owner != null)
                {
                    if (_matchView.m_uiMatch != null && _gameTime.m_game24CountEnable)
                    {
                        _matchView.m_uiMatch.Show24CounterUI(true);
                    }
                }
            }
            break;
            case MatchState.State.ePlaying:
            {
                var ball = _matchView.match.mCurScene.mBall;
                if (ball != null && ball.m_owner != null)
                {
                    if (_matchView.m_uiMatch != null && _gameTime.m_game24CountEnable)
                    {
                        _matchView.m_uiMatch.Show24CounterUI(true);
                    }
                }
            }
            break;
            default:
            break;
        }
    }

    void MatchStateMachine.IListener.OnExitState(MatchState state)
    {
    }

    void GameMatch.IListener.OnPlayerBuilt(Player player)
    {
    }

    void GameMatch.IListener.OnMainRoleChanged(string acc_id, Player prevMainRole, Player curMainRole)
    {
    }

    void GameMatch.IListener.OnScoreChanged(bool isHome, int delta)
    {
    }

    void GameMatch.IListener.OnCriticalShoot(bool isMatchOver)
    {
    }

    void GameMatch.IListener.OnSwitchRole()
    {
        // Unlike OnEnterState, this shows the counter whenever the ball is owned, without checking
        // whether the counter is enabled.
        var ball = _matchView.match.mCurScene.mBall;
        if (ball != null && ball.m_owner != null)
        {
            if (_matchView.m_uiMatch != null)
            {
                _matchView.m_uiMatch.Show24CounterUI(true);
            }
        }
    }

    void GameMatch.IListener.OnCheckBall()
    {
    }

    void GameMatch.IListener.OnEndCheckBall()
    {
    }

    void GameMatch.IListener.OnBegin()
    {
    }

    void GameMatch.IListener.OnSkillFailed(Player player, Command cmd, SkillFailReason reason)
    {
    }

    public override string name
    {
        get
        {
            return "GameTimeView";
        }
    }

    protected override void RegisterListeners()
    {
        _matchView.match.AddListener(this);
        _matchView.match.m_stateMachine.AddListener(this);
        _matchView.match.m_gameTime.AddListener(this);
    }

    protected override void UnregisterListeners()
    {
        // Removes listeners in the reverse order of RegisterListeners.
        _matchView.match.m_gameTime.RemoveListener(this);
        _matchView.match.m_stateMachine.RemoveListener(this);
        _matchView.match.RemoveListener(this);
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        // The match clock is pushed only while it is enabled, running and not in overtime.
        if (_gameTime.m_gameMatchCountEnable &&
            !_gameTime.m_bOverTime &&
            !_gameTime.m_gameMatchCountStop)
        {
            if (_matchView.m_uiMatch != null)
            {
                _matchView.m_uiMatch.UpdateGameTime((float)_gameTime.remainingTime);
            }
        }

        if (!_gameTime.m_count24TimeStop &&
           _gameTime.m_game24CountEnable)
        {
            // The attack counter is drawn while the match clock is enabled or while in overtime.
            if (_gameTime.m_gameMatchCountEnable || _gameTime.m_bOverTime)
            {
                if (_matchView.m_uiMatch != null)
                {
                    _matchView.m_uiMatch.Update24CountTime((float)_gameTime.m_count24Time, false, false);
                }
            }
        }

        PlayTimeSound();
    }

    private void PlayTimeSound()
    {
        // MaxValue lies outside both pre-game sound windows, so states other than Begin and TipOff
        // play no start sounds.
        float stateBeginCountTime = float.MaxValue;

        MatchState curState = _matchView.match.m_stateMachine.m_curState;
        if (curState != null)
        {
            if (curState.m_eState == MatchState.State.eBegin)
            {
                stateBeginCountTime = (float)((MatchStateBegin)_matchView.match.m_stateMachine.m_curState).countTime;
            }
            else if (curState.m_eState == MatchState.State.eTipOff)
            {
                // The tip-off countdown is turned into elapsed time: a countDownTime of 1 gives 2,
                // which falls in [0, 3) and plays GameBegin3Sec.
                stateBeginCountTime = 3 - (float)((MatchStateTipOff)_matchView.match.m_stateMachine.m_curState).countDownTime;
            }
        }

        PlayTimeSound((float)_gameTime.remainingTime, (float)_gameTime.m_count24Time, stateBeginCountTime);
    }

    private void PlayTimeSound(float matchTime, float attackTime, float stateBeginCountTime)
    {
        // Free practice plays no timing sounds at all.
        if (_matchView.match.m_config.matchType == telnorix.proto.msg.MatchType.MT_FREEPRACTICE)
        {
            return;
        }

        bool matchTimeEnable = !_gameTime.m_gameMatchCountStop && _gameTime.m_gameMatchCountEnable;
        // The attack-clock sounds also require the match clock to be enabled.
        bool attackTimeEnable = !_gameTime.m_count24TimeStop && _gameTime.m_game24CountEnable && _gameTime.m_gameMatchCountEnable;

        // Throughout the last ten seconds of the match clock, Last3Sec repeats about once a
        // second. An expired, running attack clock plays Foul instead and returns, which skips the
        // start and count sounds for that frame.
        if (matchTime <= 10 && matchTime > 0 && matchTime != float.PositiveInfinity && matchTimeEnable != false)
        {
            if (attackTime <= 0)
            {
                if (attackTimeEnable)
                {
                    _timeSoundDict[MatchSoundEvent.Foul].TryPlay();
                    return;
                }
            }
            _timeSoundDict[MatchSoundEvent.Last3Sec].TryPlay();
        }
        else if (matchTime <= 0 && matchTime != float.PositiveInfinity && matchTimeEnable != false)
        {
            _timeSoundDict[MatchSoundEvent.Last0Sec].TryPlay();
        }
        else if (attackTime <= 3 && attackTime > 0 && attackTimeEnable != false)
        {
            _timeSoundDict[MatchSoundEvent.Foul3Sec].TryPlay();
        }
        else if (attackTime <= 0)
        {
            if (attackTimeEnable)
            {
                _timeSoundDict[MatchSoundEvent.Foul].TryPlay();
            }
        }

        // Exactly 3 matches neither window, so neither start sound plays at that value.
        if (stateBeginCountTime >= 0 && stateBeginCountTime < 3)
        {
            _timeSoundDict[MatchSoundEvent.GameBegin3Sec].TryPlay();
        }
        else if (stateBeginCountTime > 3 && stateBeginCountTime <= 5)
        {
            _timeSoundDict[MatchSoundEvent.ReadyGo].TryPlay();
        }

        // These counts run separately from the chain above, so a single frame can play both
        // Last3Sec and a count. Each voice covers one second of match time: 4.5 plays TimeCount5
        // and 2.2 plays TimeCount3, and every band needs the attack clock running.
        if (matchTime <= 5 && matchTime > 4 && attackTimeEnable != false)
        {
            _timeSoundDict[MatchSoundEvent.TimeCount5].TryPlay();
        }
        else if (matchTime <= 4 && matchTime > 3)
        {
            if (attackTimeEnable)
            {
                _timeSoundDict[MatchSoundEvent.TimeCount4].TryPlay();
            }
        }

        if (matchTime <= 3 && matchTime > 2 && attackTimeEnable != false)
        {
            _timeSoundDict[MatchSoundEvent.TimeCount3].TryPlay();
        }
        else if (matchTime <= 2 && matchTime > 1 && attackTimeEnable != false)
        {
            _timeSoundDict[MatchSoundEvent.TimeCount2].TryPlay();
        }
        else if (matchTime <= 1 && matchTime > 0)
        {
            if (attackTimeEnable)
            {
                _timeSoundDict[MatchSoundEvent.TimeCount1].TryPlay();
            }
        }
    }

    /// <summary>
    /// A throttle for one sound, measured against Time.time.
    /// </summary>
    private class TimeSoundProperty
    {
        public MatchSoundEvent sound;

        private float _interval;

        private float _lastPlayTime;

        public TimeSoundProperty(MatchSoundEvent sound, float interval)
        {
            this.sound = sound;
            this._interval = interval;
            // Starting at -1 lets the first play happen once Time.time exceeds interval - 1: at
            // once for an interval of 1, but only after 9 seconds for an interval of 10.
            this._lastPlayTime = -1;
        }

        public bool CanPlay
        {
            get { return Time.time - _lastPlayTime > _interval; }
        }

        public void TryPlay()
        {
            if (!CanPlay)
            {
                return;
            }

            Singleton<MatchSoundPlayer>.Instance.PlaySound(sound, false, false);
            // The timestamp is recorded after the request to play, so the next play waits a full
            // interval from now.
            _lastPlayTime = Time.time;
        }
    }
}
