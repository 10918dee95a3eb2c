/*
 * Turns match, player, animation, ball and basket events into sound effects and commentary audio
 * for a match view. RegisterListeners subscribes this object to the match, its state machine, the
 * scene, the basket, each player already built and each ball present. OnBallCreated and
 * OnBallDestroyed keep ball subscriptions current after that. Most handlers pick a MatchSoundEvent
 * and pass it to the MatchSoundPlayer singleton. A few load a named clip through
 * MatchSoundPlayer's cache, fetch it from AudioManager on a miss, and play it directly unless
 * audio is muted. Whistle-style cues share lastWhistleTime, so they are spaced more than three
 * seconds apart.
 */
using UnityEngine;
using System.Collections;
using telnorix.proto.msg;
using System.Collections.Generic;

public class MatchSoundView : ViewBase, GameMatch.IListener, MatchStateMachine.IListener, Player.IListener, PlayerActionEventHandler.IListener, PlayerStateMachine.IListener, GameScene.IListener, UBasket.IListener, UBasketball.IListener
{
	/// <summary>
	/// Compared with MatchMsg.action_type in _PlayRequireAlleyOopSound to pick which of a role's
	/// configured messages are voiced when an alley-oop is requested.
	/// </summary>
	private const int AlleyOopMsgActionType = 14;

	private GameMatch _match;
	private MatchView _matchView;

    /// <summary>
    /// Read and written only by PlayWhistle. Because it starts at zero, no whistle can sound until
    /// Time.time passes 3 seconds.
    /// </summary>
    private float lastWhistleTime=0f;//上一次吹哨时间

	/// <summary>
	/// The match is taken from matchView once here and kept for the object's lifetime, so
	/// matchView.match must already be set when this view is constructed.
	/// </summary>
	public MatchSoundView(MatchView matchView): base(0)
	{
		_matchView = matchView;
		_match = matchView.match;
	}

	// GameMatch.IListener
	
	void GameMatch.IListener.OnBegin()
	{
	}

	void GameMatch.IListener.OnSkillFailed(Player player, Command cmd, SkillFailReason reason)
	{
	}

	void GameMatch.IListener.OnCheckBall()
	{
		
	}

	/// <summary>
	/// Neither cue goes through PlayWhistle, so the whistle cooldown neither blocks nor resets
	/// them.
	/// </summary>
	void GameMatch.IListener.OnCriticalShoot(bool isMatchOver)
	{
		if (isMatchOver)
		{
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Critical, false, false);
		}
		else
		{
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.BuzzerBeater, false, false);
		}
	}

	void GameMatch.IListener.OnEndCheckBall()
	{
	}

	void GameMatch.IListener.OnMainRoleChanged(string acc_id, Player prevMainRole, Player curMainRole)
	{
	}

	void GameMatch.IListener.OnPlayerBuilt(Player player)
	{
	}

	/// <summary>
	/// Runs after the score has changed, so the match scores read below already include delta.
	/// Changes of zero are ignored.
	/// </summary>
	void GameMatch.IListener.OnScoreChanged(bool isHome, int delta)
	{
		if (delta == 0) return;
		// The team scores are picked by whether the main role's team is the home team, so
		// mainScore is always the player's own side, not home.
		int mainScore = (_matchView.mainRole.m_team != _match.m_homeTeam) ? _match.m_awayScore : _match.m_homeScore;
		int otherScore = (_matchView.mainRole.m_team != _match.m_homeTeam) ? _match.m_homeScore : _match.m_awayScore;
		// True when the side that just scored is the main role's side.
		bool isMain = (isHome == (_matchView.mainRole.m_team == _match.m_homeTeam));
		// Negative means the main side leads. For example, main 7 and other 6 gives -1.
		int scoreDiff = otherScore - mainScore;

		//前半场不播放接管音效
		if (mainScore <= 3 && otherScore <= 3)
			return;

		//哨声不能在3秒内播放两次
		if (scoreDiff == 0) {
			// A tie only whistles when the main side's basket created it, not when the opponent
			// equalises.
			if (isMain)
				PlayWhistle(MatchSoundEvent.Equal);
		} else if (scoreDiff < 0 && scoreDiff > -3) {
			// mainScore - delta rebuilds the main side's total before this basket, so TakeOver
			// needs a lead of 1 or 2 that this basket created. For example, from 5-6 a 2-pointer
			// gives 7-6: diff -1 and 5 < 6, so it whistles. From 6-6 a 2-pointer gives 8-6: 6 < 6
			// fails, so it is silent.
			if (isMain && mainScore - delta < otherScore)
				PlayWhistle(MatchSoundEvent.TakeOver);
		}
	}

	void GameMatch.IListener.OnSwitchRole()
	{

	}

	// MatchStateMachine.IListener
	void MatchStateMachine.IListener.OnEnterState(MatchState lastState, MatchState state)
	{
		// Only these match states have entry sounds; entering any other state plays nothing.
		switch(state.m_eState)
		{
		case MatchState.State.eOpening:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Openning, false, false);
			break;
		case MatchState.State.eBegin:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.BeginCounting, false, false);
			break;
		case MatchState.State.ePlayerCloseUp:
			// Overtime music starts at the player close-up only when the game clock is already
			// flagged as overtime.
			if (_match.m_gameTime.m_bOverTime)
				Singleton<AudioManager>.Instance.PlayerOverTimeBGM();
			break;
		case MatchState.State.eOverTime:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.MatchOverTime, false, false);
			break;
		case MatchState.State.eOver:
			// The end-of-match sounds are delayed, so OnOver runs as a coroutine on GameSystem's
			// engine framework instead of playing here.
			GameSystem.Instance.mEngineFramework.StartCoroutine(OnOver());
			break;
		}
	}

	void MatchStateMachine.IListener.OnExitState(MatchState state)
	{
		switch(state.m_eState)
		{
		case MatchState.State.eBegin:
			// GameBegin sounds when the eBegin state is left, after the BeginCounting cue played
			// on entry.
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.GameBegin, false, false);
			break;
		}
	}

	// GameScene.IListener

	void GameScene.IListener.OnBallCreated(UBasketball ball)
	{
		// Balls created after RegisterListeners get their subscription here. The matching removal
		// below stops callbacks from destroyed balls.
		ball.AddListener(this);
	}

	void GameScene.IListener.OnBallDestroyed(UBasketball ball)
	{
		ball.RemoveListener(this);
	}

	// Player.IListener
	void Player.IListener.OnBuffStateChanged(SkillBuff buff)
	{
	}

	void Player.IListener.OnDropBall(UBasketball ball)
	{
	}

	void Player.IListener.OnEvent(Player.EventType type, Player player)
	{
		// While the match view disables event tips, every player event below is silent, including
		// the achievement whistles.
		if (!_matchView.EnableEventTip())
		{
			return;
		}
		switch(type)
		{
		case Player.EventType.Converse:
			// Converse and GoodPickAndRoll sound only for players on the main role's side, while
			// FinalShoot and GoodPass sound for either side.
			if(player.m_team.m_side == _matchView.mainRole.m_team.m_side)
			{
				Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Converse, false, false);
			}
			break;
		case Player.EventType.FinalShoot:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.KillOver, false, false);
			break;
		case Player.EventType.GoodPass:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.MagicPass, false, false);
			break;
		case Player.EventType.GoodPickAndRoll:
			if(player.m_team.m_side == _matchView.mainRole.m_team.m_side)
			{
				Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.GoodBlocked, false, false);
			}
			break;
        case Player.EventType.DoubleDouble:
        case Player.EventType.TripleDouble:
        case Player.EventType.QuadrupleDouble:
            // All three multi-double events share the whistle cooldown, so a triple-double reached
            // just after a double-double within 3 seconds is not heard again.
            PlayWhistle(MatchSoundEvent.AchieveMent);
            break;
		}
	}

	void Player.IListener.OnGrabBall(UBasketball ball, bool bCatch)
	{
	}

	void Player.IListener.OnInsufficientStamina()
	{
	}

	void Player.IListener.OnPositioned()
	{
	}

	void Player.IListener.OnRotated()
	{
	}

	void Player.IListener.OnScaled()
	{
	}

	void Player.IListener.OnStatisticsUpdated(PlayerStatistics.StatType type, PlayerStatistics playerStatistics)
	{
	}

	// PlayerActionEventHandler.IListener
	void PlayerActionEventHandler.IListener.OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context)
	{
		// Skill-specific sounds come first. If the sender is running a skill whose sound_evts maps
		// this animation event to a sound id, that id plays and the generic switch below is
		// skipped.
		PlayerState_Skill skillState = sender.m_StateMachine.m_curState as PlayerState_Skill;
		if (skillState != null)
		{
			SkillInstance skill = skillState.m_curExecSkill;
			if (skill != null)
			{
				int sound_id;
				if (skill.skill.sound_evts.TryGetValue(animEvent, out sound_id))
				{
									Singleton<MatchSoundPlayer>.Instance.PlaySound(sound_id, false, false);
					return;
				}
			}
		}
		switch(animEvent)
		{
		case PlayerActionEventHandler.AnimEvent.ePickupBall:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.GrabBall, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.eBlock:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.BlockBall, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.ePass:
			// No pass sound plays on this animation event. The pass sound is played when the
			// player enters the ePass state in the state machine handler.
			break;
		case PlayerActionEventHandler.AnimEvent.eIntercepted:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.InterceptSuc, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.eSteal:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.StealSuc, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.eBallGround:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.BallOnGround, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.ePlayerGround:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.OnGround, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.eLeaveGround:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.LeaveGround, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.eLayup:
			// The cast expects the sender to be in PlayerState_Layup whenever this event arrives.
			PlayerState_Layup state = (PlayerState_Layup)sender.m_StateMachine.m_curState;
			// The extra clip plays only for layups whose m_bShootOut flag is set.
			if (state.m_bShootOut)
			{
				if(!Singleton<AudioManager>.Instance.mute)
				{
					AudioClip clip;
					string audioSrc = "Misc/3point_01";
					// Cache first, then on a miss load through AudioManager with ResidentLevel1
					// and hand the clip to MatchSoundPlayer, so later events reuse it. A null
					// result is simply not played.
					if (!Singleton<MatchSoundPlayer>.Instance.TryGetClip(audioSrc, out clip)) {
						clip = Singleton<AudioManager>.Instance.GetClip(audioSrc, ResourceTag.ResidentLevel1);
						Singleton<MatchSoundPlayer>.Instance.ManageSoundClip(audioSrc, clip);
					}
					if(clip != null)
					{
						Singleton<AudioManager>.Instance.PlaySound(clip, 1u, false, 1f, 1f, false);
					}
				}
			}
			break;
		case PlayerActionEventHandler.AnimEvent.eShoot:
			SkillInstance curShootSkill = (sender.m_StateMachine.m_curState as PlayerState_Skill).m_curExecSkill;
			// A shot from Area.eFar gets the 3-point cue and any other area gets the 2-point cue.
			// The generic Shoot cue then plays in both cases. The sender must be in
			// PlayerState_Skill here.
			Area skillArea = ((PlayerState_Skill)sender.m_StateMachine.m_curState).m_skillArea;
			if (skillArea == Area.eFar)
				Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Shot3Pt, false, false);
			else
				Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Shot2Pt, false, false);
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Shoot, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.eRebound:
			// The context carries the last rebounder. The Rebound cue needs one to be present and
			// the match to be in ePlaying, while GrabBall plays in every case.
			Player lastRebounder = (Player) context;
			if (lastRebounder  != null)
			{
				var curState = _match.m_stateMachine.m_curState.m_eState;
				if(curState == MatchState.State.ePlaying)
				{
					Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Rebound, false, false);
				}
			}
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.GrabBall, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.eStep:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.FootStep, false, false);
			break;
		case PlayerActionEventHandler.AnimEvent.eRequireAlleyoop:
			// Only the team filter and config lookup in _PlayRequireAlleyOopSound decide whether
			// anything is voiced.
			_PlayRequireAlleyOopSound(sender);
			break;
		case PlayerActionEventHandler.AnimEvent.eAlleyoop:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Alleyoop, false, false);
			break;
		}
	}

	// PlayerStateMachine.IListener
	void PlayerStateMachine.IListener.PreEnterState(PlayerState lastState, PlayerState state)
	{
	}

	void PlayerStateMachine.IListener.OnEnterState(PlayerState lastState, PlayerState state)
	{
		// Same precedence as in the animation handler, keyed on eEnterState. A skill sound for
		// state entry replaces every state sound below.
		PlayerState_Skill skillState = state as PlayerState_Skill;
		if (skillState != null)
		{
			SkillInstance skill = skillState.m_curExecSkill;
			if (skill != null)
			{
				int sound_id;
				if (skill.skill.sound_evts.TryGetValue(PlayerActionEventHandler.AnimEvent.eEnterState, out sound_id))
				{
					Singleton<MatchSoundPlayer>.Instance.PlaySound(sound_id, false, false);
					return;
				}
			}
		}

		switch(state.m_eState)
		{
		case PlayerState.State.ePass:
			// When AudioManager is muted, the clip is neither loaded nor cached.
			if(!Singleton<AudioManager>.Instance.mute)
			{
				AudioClip clip;
				string audioSrc = "Misc/Pass_01";
				if (!Singleton<MatchSoundPlayer>.Instance.TryGetClip(audioSrc, out clip)) {
					clip = Singleton<AudioManager>.Instance.GetClip(audioSrc, ResourceTag.ResidentLevel1);
					Singleton<MatchSoundPlayer>.Instance.ManageSoundClip(audioSrc, clip);
				}
				if(clip != null)
				{
					Singleton<AudioManager>.Instance.PlaySound(clip, 1u, false, 1f, 1f, false);
				}
			}
			break;
		case PlayerState.State.eSteal:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Steal, false, false);
			break;
		case PlayerState.State.ePrepareToShoot:
			// RunToShoot needs the player's state machine to report running when shooting
			// preparation begins.
			if(state.m_player.m_StateMachine.IsRunning())
			{
				Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.RunToShoot, false, false);
			}
			break;
		case PlayerState.State.eShoot:
			// When eShoot follows ePrepareToShoot, the run-up cue already played on the earlier
			// entry. Skipping it here keeps a prepare-then-shoot sequence to one cue. A null
			// lastState counts as a direct entry.
			if (lastState == null || lastState.m_eState != PlayerState.State.ePrepareToShoot)
			{
				if(state.m_player.m_StateMachine.IsRunning())
				{
					Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.RunToShoot, false, false);
				}
			}
			break;
		case PlayerState.State.eDunk:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.EnterDunk, false, false);
			break;
		case PlayerState.State.eFallGround:
		case PlayerState.State.eFallLostBall:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.FallGround, false, false);
			break;
		case PlayerState.State.eCrossed:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Crossed, false, false);
			break;
		case PlayerState.State.eCatch:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.PassBallSuc, false, false);
			break;
		// Entering eLayup or eGoalPose is silent. The layup clip comes from the eLayup animation
		// event instead.
		case PlayerState.State.eLayup:
			break;
		case PlayerState.State.eGoalPose:
			break;
		case PlayerState.State.eBodyThrowCatch:
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.BodyThrowCatch, false, false);
			break;
		}
	}

	void PlayerStateMachine.IListener.OnActionDone()
	{
	}

	void PlayerStateMachine.IListener.OnExitState(PlayerState state)
	{
	}

	void PlayerStateMachine.IListener.OnCollided(Player collidedPlayer)
	{
	}

	// UBasketball.IListener
	void UBasketball.IListener.OnOwnerChanged(Player prevOwner, Player curOwner, bool bCatchBall)
	{
	}

	void UBasketball.IListener.OnShootSolutionAssigned()
	{
	}

	void UBasketball.IListener.OnPositioned()
	{
	}

	void UBasketball.IListener.OnTipoff()
	{
	}

	void UBasketball.IListener.OnShoot()
	{
	}

	void UBasketball.IListener.OnDunk()
	{
	}

	void UBasketball.IListener.OnRebound()
	{
	}

	void UBasketball.IListener.OnBlock(Player blocker)
	{
	}

	void UBasketball.IListener.OnPass()
	{
	}

	void UBasketball.IListener.OnCatch()
	{
	}

	void UBasketball.IListener.OnGrab()
	{
	}

	void UBasketball.IListener.OnDrop()
	{
	}

	void UBasketball.IListener.OnHitGround(int bounceCount)
	{
		if(!Singleton<AudioManager>.Instance.mute)
		{
			AudioClip clip;
			string audioSrc;
			string prefixSrc = "Misc/Bound_";
			string suffixSrc;
			
			// The suffix depends on bounceCount: 1 gives Bound_04, 2 gives Bound_03, and any other
			// count, including 0 or 3 and above, keeps Bound_02.
			suffixSrc = "02";
			if (bounceCount == 1)
			{
				suffixSrc = "04";
			}
			else if (bounceCount == 2)
			{
				suffixSrc = "03";
			}
			
			audioSrc = prefixSrc + suffixSrc;
			if (!Singleton<MatchSoundPlayer>.Instance.TryGetClip(audioSrc, out clip)) {
				clip = Singleton<AudioManager>.Instance.GetClip(audioSrc, ResourceTag.ResidentLevel1);
				Singleton<MatchSoundPlayer>.Instance.ManageSoundClip(audioSrc, clip);
			}
			if(clip != null)
			{
				Singleton<AudioManager>.Instance.PlaySound(clip, 1u, false, 1f, 1f, false);
			}
		}
	}

	void UBasketball.IListener.OnLoseBall()
	{
	}

	void UBasketball.IListener.OnLoseBallStop()
	{
	}

	void UBasketball.IListener.OnRimCollision(IM.Vector3 vecDelta)
	{
	}

	void UBasketball.IListener.OnBackboardCollision(IM.Vector3 vecDelta)
	{
	}

	void UBasketball.IListener.OnRimCircle(IM.Vector3 vecDelta, ShootSolution.CurveType circleType)
	{
	}

	void UBasketball.IListener.OnReset()
	{
	}

	// UBasket.IListener

	void UBasket.IListener.OnGoal(UBasket basket, UBasketball ball)
	{
		// Goal sounds play only while the match is in ePlaying or eGoal. A ball dropping in during
		// other states is silent.
		if (_match.m_stateMachine.m_curState.m_eState != MatchState.State.ePlaying && 
			_match.m_stateMachine.m_curState.m_eState != MatchState.State.eGoal) {
			return;
		}
		// Three-pointers, and two-pointers split into dunk or non-dunk, each get a type cue:
		// FarShoot, Dunk or NormalShoot. Overtime replaces it with Critical. An assist recorded on
		// the ruler replaces it with AssistGoal. Outside overtime the cue needs the main role as
		// shooter or NPC goal sounds enabled. Other point values get no type cue.
		if (ball.m_pt == GlobalConst.PT_3) {
			if (_match.m_gameTime.m_bOverTime) {
				Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Critical, false, false);
			} else {
				if (ball.m_actor == _matchView.mainRole || _matchView.EnableNPCGoalSound()) {
					if (_match.m_ruler.m_assistor == null) {
						Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.FarShoot, false, false);
					} else {
						Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.AssistGoal, false, false);
					}
				}
			}
		} else if (ball.m_pt == GlobalConst.PT_2) {
			if (ball.m_isDunk) {
				if (_match.m_gameTime.m_bOverTime) {
					Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Critical, false, false);
				} else {
					if (ball.m_actor == _matchView.mainRole || _matchView.EnableNPCGoalSound()) {
						if (_match.m_ruler.m_assistor == null) {
							Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Dunk, false, false);
						} else {
							Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.AssistGoal, false, false);
						}
					}
			}
		} else {
				if (_match.m_gameTime.m_bOverTime) {
					Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Critical, false, false);
				} else {
					if (ball.m_actor == _matchView.mainRole || _matchView.EnableNPCGoalSound()) {
						if (_match.m_ruler.m_assistor == null) {
							Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.NormalShoot, false, false);
						} else {
							Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.AssistGoal, false, false);
						}
					}
				}
			}
		}
		
		// The generic Goal sound follows every non-dunk goal that passed the state check, whatever
		// its point value or shooter.
		if (!ball.m_isDunk) {
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Goal, false, false);
		}
	}

	void UBasket.IListener.OnNoGoal(UBasket basket, UBasketball ball)
	{
		// Unlike OnGoal, a miss has no match-state check.
		if (ball.m_isDunk)
		{
			Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.DunkNoGoal, false, false);
		}
		else
		{
			 Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.ShootNoGoal, false, false);
		}
	}

	void UBasket.IListener.OnRimCollision(UBasket basket, UBasketball ball)
	{
		if(!Singleton<AudioManager>.Instance.mute)
		{
			AudioClip clip;
			string audioSrc = "Misc/Rim_01";
			if (!Singleton<MatchSoundPlayer>.Instance.TryGetClip(audioSrc, out clip)) {
				clip = Singleton<AudioManager>.Instance.GetClip(audioSrc, ResourceTag.ResidentLevel1);
				Singleton<MatchSoundPlayer>.Instance.ManageSoundClip(audioSrc, clip);
			}
			if(clip != null)
			{
				Singleton<AudioManager>.Instance.PlaySound(clip, 1u, false, 1f, 1f, false);
			}
		}
	}

	void UBasketball.IListener.OnMissCatch()
	{
	}

	void UBasketball.IListener.OnInterception()
	{
	}

	void UBasketball.IListener.OnReboundingBall()
	{
	}
    
    public override string name
	{
		get
		{
			return "MatchSoundView";
		}
	}
	
	protected override void OnEnable()
	{
		// The flag keeps repeated enables from subscribing twice, and keeps a disable without an
		// earlier enable from unsubscribing.
		if (!_listenersRegistered)
		{
			RegisterListeners();
			_listenersRegistered = true;
		}
	}
	
	protected override void OnDisable()
	{
		if (_listenersRegistered)
		{
			UnregisterListeners();
			_listenersRegistered = false;
		}
	}

	protected override void RegisterListeners()
	{
		_match.AddListener(this);
		_match.m_stateMachine.AddListener(this);
		_match.mCurScene.AddListener(this);
		_match.mCurScene.mBasket.AddListener(this);
		// Only players built at registration time are subscribed, each through its event handler,
		// its state machine and itself.
		foreach (Player player in _match.playerMgr)
		{
			if (player.isBuilt)
			{
				player.eventHandler.AddListener(this);
				player.m_StateMachine.AddListener(this);
				player.AddListener(this);
			}
		}
		foreach (var ball in _match.mCurScene.balls)
		{
			ball.AddListener(this);
		}
	}

	protected override void UnregisterListeners()
	{
		_match.RemoveListener(this);
		_match.m_stateMachine.RemoveListener(this);
		_match.mCurScene.RemoveListener(this);
		_match.mCurScene.mBasket.RemoveListener(this);
		// Removal uses the same isBuilt filter as registration, so it reaches the players who were
		// subscribed there as long as their built state has not changed.
		foreach (Player player in _match.playerMgr)
		{
			if (player.isBuilt)
			{
				player.eventHandler.RemoveListener(this);
				player.m_StateMachine.RemoveListener(this);
				player.RemoveListener(this);
			}
		}
		foreach (UBasketball ball in _match.mCurScene.balls)
		{
			ball.RemoveListener(this);
		}
	}

	private IEnumerator OnOver()
	{
		// Waits 0.1 second longer than MatchStateOver.DELAY_TIME before the final cues play and
		// the background music stops.
		yield return new WaitForSeconds(MatchStateOver.DELAY_TIME + 0.1f);

		Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.MatchOverPose, true, true);
		Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.GameOver, false, false);
		Singleton<AudioManager>.Instance.m_bgmPlayer.Stop();
		yield break;


	}

	/// <summary>
	/// Commentary clips are looked up under "MatchMsg/" plus msg.audio_src and cached like the Misc
	/// clips. If no clip is found, a warning naming audio_src is logged and nothing plays.
	/// </summary>
	public void OnBroadcast(MatchMsg msg, uint char_id)
	{
		//播放解说语音
		if (Singleton<AudioManager>.Instance.mute) {
			return;
		}
		AudioClip audio;
		string audioSrc = "MatchMsg/" + msg.audio_src;
		if (!Singleton<MatchSoundPlayer>.Instance.TryGetClip(audioSrc, out audio)) {
			audio = Singleton<AudioManager>.Instance.GetClip(audioSrc, ResourceTag.ResidentLevel1);
			Singleton<MatchSoundPlayer>.Instance.ManageSoundClip(audioSrc, audio);
		}
		if(audio != null)
		{
			Singleton<AudioManager>.Instance.PlaySound(audio, 1u, false, 1f, 1f, false);
		}else{
			Debug.LogWarningFormat("Sound file {0} not found", msg.audio_src);
		}
	}	

	public void _PlayRequireAlleyOopSound(Player player)
	{
		// Alley-oop requests are voiced only for players on the main role's team.
		if (player.m_team != _matchView.mainRole.m_team)
		{
			return;
		}

		// For each message id in the role's config, Find returns the first MatchMsg with that id
		// and the alley-oop action type, or null. Every match is played through the match view, so
		// an id listed twice plays twice. A role with no config data plays nothing.
		RoleBaseData data = GameSystem.Instance.RoleBaseConfigData2.GetConfigData(player.m_roleInfo.id);
		if (data != null)
		{
			for (int i = 0; i < data.match_msg_ids.Count; i++)
			{
				MatchMsg msg = GameSystem.Instance.matchMsgConfig.matchMsgs.Find((MatchMsg msg2) =>
				{
					return msg2.action_type == AlleyOopMsgActionType && msg2.id == data.match_msg_ids[i];
				});
				if (msg != null)
				{
					_matchView.PlayMsgSound(msg);
				}
			}
		}
	}

    private void PlayWhistle(MatchSoundEvent evt)
    {
        // Needs strictly more than 3 seconds, and a skipped call does not move lastWhistleTime.
        // With a whistle at 10.0, a call at 12.5 is dropped and a call at 13.2 plays.
        if (Time.time - lastWhistleTime > 3f){
            Singleton<MatchSoundPlayer>.Instance.PlaySound(evt, false, false);
            lastWhistleTime = Time.time;
        }
    }
}
