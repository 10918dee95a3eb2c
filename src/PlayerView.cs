/*
 * Mirrors one logical Player in the match scene. The constructor builds the player's model and
 * registers animation clips, and the view then listens to the player, its action event handler,
 * its own state machine and the match state machine, turning their callbacks into effects, tips,
 * indicators, greying and poses. OnUpdate drives the spark effect, the tired effect, the info
 * visualizer and the indicator colour, while OnLateUpdate eases the model toward the logical
 * position and rotation and corrects bone heights during dunks and rebounds. InitPreloadList names
 * the pooled prefabs, which are fetched lazily through TryGetObject and released in OnDestroy;
 * OnLoadingCompleteImpl creates the effects, the info visualizer and the shadow once loading
 * completes.
 */
using System.Collections.Generic;
using telnorix.proto.msg;
using UnityEngine;

public class PlayerView : ViewBase, MatchStateMachine.IListener, Player.IListener, 
	PlayerActionEventHandler.IListener, PlayerStateMachine.IListener
{
	/// <summary>
	/// Camera distance at which a billboard keeps scale 1 for a player of scale 1. ShowBillboard
	/// divides the real distance by this value times the player's height scale.
	/// </summary>
	private const float m_distToCamera = 12.5f;

	// composition
	// #0: animation
	// #1: aods
	// #2: skills
	private enum ViewType
	{
		Animation = 0,
		AOD = 1,
		Skill = 2,
		/// <summary>
		/// Count is passed to the base constructor as the number of child slots. The other values
		/// index those slots, and the AOD slot is filled only when the match view enables AOD
		/// views.
		/// </summary>
		Count = 3
	}

	// components
	private Player _player;
	/// <summary>
	/// Owning match view. It supplies the main role, the tip view, the camera, the match and pooled
	/// objects shared across players.
	/// </summary>
	private MatchView _matchView;
	/// <summary>
	/// Cleared to null in OnDestroy. The gameObject and transform accessors return null from then
	/// on.
	/// </summary>
	public PlayerModel model;
	private PlayerInfoVisualizer _infoVisualizer;
	/// <summary>
	/// Created in the constructor after the model is initialised. OnUpdate calls ViewUpdate on it,
	/// and a failed rebound clears its effects.
	/// </summary>
	public SkillEffectSystem m_skillEffectSystem { get; private set; }
	
	// resources
	private SparkEffect mSparkEffect;
	/// <summary>
	/// Pooled circle fetched on the first ShowIndicator call and reused afterwards. OnDestroy
	/// returns it under the same path.
	/// </summary>
	private GameObject m_goTeamIndicator = null;
	private GameObject m_goBallOwnerIndicator;
	private GameObject m_goEffectTired = null; 
	/// <summary>
	/// Fetched on the first ShowAlleyoopTipView(true). OnLateUpdate turns it toward the camera each
	/// pass while it exists.
	/// </summary>
	private GameObject m_goAlleyoopTip = null;

	/// <summary>
	/// Latch that makes the tired particles start only once when stamina drops below the threshold.
	/// It is cleared once stamina rises above the threshold again.
	/// </summary>
	private bool m_tired = false;
	/// <summary>
	/// Ball instance made by PlayPose when the pose needs one. It is destroyed by the next PlayPose
	/// or by StopPose.
	/// </summary>
	private GameObject _poseBall = null;
	private GameObject _shadow = null;

	// helper variables
	private static Vector3 shadowAdjust = new Vector3(0.0f, 0.0f, 0.02f);
	/// <summary>
	/// Pelvis world position captured just before the rebound state starts. OnLateUpdate measures
	/// the jump height against it.
	/// </summary>
	private Vector3 pelvisInitPos;
	/// <summary>
	/// False only while the player is in the eNone state. During that time OnLateUpdate stops
	/// easing the transform toward the logical position.
	/// </summary>
	private bool m_applyLogicPostion = true;
	/// <summary>
	/// Static, so it is shared by every PlayerView. Vector3.zero means it has not been computed
	/// yet, and the first normal dunk fills it in.
	/// </summary>
	private static Vector3 lookTarget = Vector3.zero;
	/// <summary>
	/// hasSetYellow and hasSetBlue let UpdateIndicatorColor skip rewriting the material while the
	/// side of the three-point line is unchanged.
	/// </summary>
	private bool hasSetYellow = false;
	private bool hasSetBlue = false;

	// Logic Callbacks
	public void OnPositioned()
	{
		// Snaps straight to the logical position, unlike the gradual MoveTowards in OnLateUpdate.
		transform.position = (Vector3)_player.position;
	}
	
	public void OnRotated()
	{
		transform.rotation = (Quaternion)_player.rotation;
	}
	
	public void OnScaled()
	{
		transform.localScale = (Vector3)_player.scale;
	}

	public void OnDropBall(UBasketball ball)
	{
	}

	public void OnGrabBall(UBasketball ball, bool bCatch)
	{
		// The spark is enabled only while the match is in ePlaying or eTipOff and disabled in any
		// other state. With no match or no current state, it is left as it was.
		if (mSparkEffect != null)
		{
			{
				GameMatch match = GameSystem.Instance.mClient.mCurMatch;
				if (match != null && match.m_stateMachine.m_curState != null)
				{
					MatchState.State state = match.m_stateMachine.m_curState.m_eState;
					bool bPlaying = state == MatchState.State.ePlaying || state == MatchState.State.eTipOff;
					mSparkEffect.EnableSpark(bPlaying);
				}
			}
		}
	}

	public void OnInsufficientStamina()
	{
		// Only the locally controlled role gets the stamina warning, drawn one unit above its
		// position.
		if (_matchView.mainRole == _player)
		{
			_matchView.tipView.ShowTips(gameObject.transform.position + Vector3.up, CommonFunction.GetConstString("MATCH_TIPS_NOT_ENOUGH_STAMINA"), GlobalConst.MATCH_TIP_COLOR_RED);
		}
	}

	public void OnStatisticsUpdated(PlayerStatistics.StatType type, PlayerStatistics playerStatistics)
	{
	}

	public void OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context)
	{
		// Read once before the switch; the eLeaveGround branch uses it to tell a dunk from a
		// block.
		PlayerState.State playerState = _player.m_StateMachine.m_curState.m_eState;

        switch (animEvent)
		{
			case PlayerActionEventHandler.AnimEvent.eHitGround: //post stop
				{
                    // The pooled ground effect is unparented and placed at the logical position.
                    // It gets a UEffectSelfDestroy (added if absent) that is handed the match
                    // view.
                    var obj = _matchView.TryGetObject("prefab/effect/GroundDown");
					if (obj != null)
					{
                        obj.SetActive(true);
						ObjectPoolManager.ResetParent(obj.transform, null, (Vector3)player.position, Vector3.one);
                        obj.name = "prefab/effect/GroundDown";
                        var groundDown = obj.GetComponent<ParticleSystem>();
						groundDown.Play();
						
                        var destroy = obj.GetComponent<UEffectSelfDestroy>();
						if(destroy == null)
						{
							destroy = obj.AddComponent<UEffectSelfDestroy>();
						}
						destroy.matchView = _matchView;
					}
				}
				break;
			case PlayerActionEventHandler.AnimEvent.eLeaveGround:
				{
					// Only dunks whose skill subtype is NORMAL zoom the main camera. If the camera
					// has no UCamCtrl_MatchNew, the handler returns without further work.
					if(playerState == PlayerState.State.eDunk)
					{
						PlayerState_Dunk dunkState = sender.m_StateMachine.GetState(PlayerState.State.eDunk) as PlayerState_Dunk;
                        if(dunkState.m_curExecSkill.skill.subtype == SkillSubType.NORMAL)
                        {
                            UCamCtrl_MatchNew camera = Camera.main.GetComponent<UCamCtrl_MatchNew>();
                            if(camera == null) return;
                            // Computed once from the basket shoot target at half its height. For
                            // example, a target of (0, 3, 5) gives a look target of (0, 1.5, 5).
                            if(lookTarget == Vector3.zero)
                            {
                                Vector3 target = (Vector3)matchView.match.mCurScene.mBasket.m_vShootTarget;
                                lookTarget = new Vector3(target.x, target.y / 2, target.z);
                            }
                            camera.m_Zoom.SetZoom(lookTarget, ZoomType.eMatch);
                        }
					}
					else if(playerState == PlayerState.State.eBlock)
					{
						// A block take-off spawns the pooled LeaveGround effect at the logical
						// position, using the same self-destroy setup as the ground hit.
						var obj = _matchView.TryGetObject("Prefab/Effect/LeaveGround");
						ObjectPoolManager.ResetParent(obj.transform, null, (Vector3)player.position, Vector3.one);
                        obj.SetActive(true);
						obj.name = "Prefab/Effect/LeaveGround";
                        var destroy = obj.GetComponent<UEffectSelfDestroy>();
                        if (destroy == null)
                        {
                            destroy = obj.AddComponent<UEffectSelfDestroy>();
                        }
                        destroy.matchView = _matchView;
					}
				}
				break;
			case PlayerActionEventHandler.AnimEvent.eBallGround:
				break;
			case PlayerActionEventHandler.AnimEvent.ePlayerGround:
				break;
			case PlayerActionEventHandler.AnimEvent.eStep:
				break;
			case PlayerActionEventHandler.AnimEvent.eShoot:
				{
					// The shoot-strength icon goes over this view's player. The context must be a
					// boxed bool telling whether the shot is contested, which adds a second tip
					// over the sender.
					_matchView.tipView.ShowPlayerTip(player, player.shootStrength.GetShootTipsIcon());
					var bContested = (bool) context;
					if(bContested)
					{
						_matchView.tipView.ShowPlayerTip(sender, "gameInterface_tip_shots");
					}
				}
				break;
			case PlayerActionEventHandler.AnimEvent.eCatch:
				{
					// When the sender guards someone and its AOD zone is not empty, a dark green
					// perfect-defence tip appears one unit above the guarded player's head.
					if(sender.m_defenseTarget != null && sender.m_AOD.m_zone != AOD.Zone.eEmpty)
					{
						_matchView.tipView.ShowTips(_matchView.GetPlayerView(sender.m_defenseTarget.index).model.head.position + Vector3.up, 
							CommonFunction.GetConstString("MATCH_TIPS_PERFECT_DEFFENSE"), new Color32(0, 108, 0, 255));
					}
				}
				break;
			case PlayerActionEventHandler.AnimEvent.eRunSwitchHand:
				{
					// Here the context carries the clip name to cross-fade to.
					var name = (string) context;
					animView.animation.CrossFade(name);
				}
				break;
			case PlayerActionEventHandler.AnimEvent.eRequireAlleyoop:
				{
					// The sender's blob is removed from the message list of its own side, home or
					// away.
					if(sender.m_team.m_side == Team.Side.eHome)
					{
						matchView.m_uiMatch.m_msgHomeBlobs.RemoveCurrnetBlob(sender);
					}
					else
					{
						matchView.m_uiMatch.m_msgAwayBlobs.RemoveCurrnetBlob(sender);
					}
				}
				break;
			default:
				break;
		}
	}

	public void PreEnterState(PlayerState lastState, PlayerState state)
	{
		PlayerState.State playerState = state.m_eState;
		// Captured in PreEnterState rather than OnEnterState, so the rebound animation has not yet
		// moved the pelvis.
		if(playerState == PlayerState.State.eRebound)
		{
			pelvisInitPos = model.pelvis.position;
		}
	}
	
	public void OnEnterState(PlayerState lastState, PlayerState state)
	{
		// camera animation
		if (state is PlayerState_Skill)
		{
			SkillInstance skill = (state as PlayerState_Skill).m_curExecSkill;
			if (skill != null)
			{
				// The skill camera animation plays only for skills on the main role's team, and
				// only when the local player is not joining a PvP match.
				if (!string.IsNullOrEmpty(skill.curAction.camera_animation) && _player.m_team == _matchView.mainRole.m_team)
				{
                    if (Singleton<MainPlayer>.Instance.inPvpJoining == false)
                    {
                        UCamCtrl_SkillAction.Play(_player, skill.curAction.camera_animation, _matchView.m_cam);
                    }   
				}
			}
		}

		if (state is PlayerState_Skill)
		{
			SkillInstance skill = (state as PlayerState_Skill).m_curExecSkill;
			if (skill != null)
			{            	
				// Only the main role sends short messages, and only for skills with a non-zero
				// action_type whose state allows it. For each id in the role's match_msg_ids, the
				// first config message with that id and action type is sent, so an id listed twice
				// is sent twice.
				if (player == matchView.mainRole && skill.skill.action_type != 0 && (state as PlayerState_Skill).EnableSendShortMsg())
				{
					RoleBaseData data = GameSystem.Instance.RoleBaseConfigData2.GetConfigData(_player.m_roleInfo.id);
					if (data != null)
					{
						for (int i = 0; i < data.match_msg_ids.Count; ++i)
						{				
							var match_msg = GameSystem.Instance.matchMsgConfig.matchMsgs.Find(msg =>
							{
								return msg.action_type == skill.skill.action_type && msg.id == data.match_msg_ids[i];
							});
							if(match_msg != null)
							{
								GameMsgSender.SendGameShortMsg(_player, match_msg.id, (uint)match_msg.recvType);
							}
						}				
					}       		
				}            	   
			}	            
		}

		switch (state.m_eState)
		{
			case PlayerState.State.eNone:
				// Restored to true in OnExitState when eNone ends.
				m_applyLogicPostion = false;
				break;
			case PlayerState.State.eRebound:
				{
					// Skill effects are cleared only when the rebound failed.
					if (!((PlayerState_Rebound)state).m_success)
					{
						m_skillEffectSystem.ClearEffects();
					}
				}
				break;
			case PlayerState.State.ePickAndRoll:
				{
					ShowPickAndRoll();
				}
				break;
			case PlayerState.State.eHold:
				{
					// The lock tip is shown only to the main role when it holds the ball after
					// moving with it. OnExitState hides it for the main role.
					if (_player.m_bWithBall && _player.m_bMovedWithBall && _player == _matchView.mainRole)
					{
						_matchView.tipView.ShowAnimTip("gameInterface_text_lock");
					}
				}
				break;
			default:
				break;
		}
	}   

	public void OnActionDone()
	{
	}
	
	public void OnExitState(PlayerState state)
	{
		switch (state.m_eState)
		{
			case PlayerState.State.eNone:
				m_applyLogicPostion = true;
				break;
			case PlayerState.State.ePickAndRoll:
				HidePickAndRoll();    
				break;
			case PlayerState.State.eHold:
				if (_player == _matchView.mainRole)
				{
					_matchView.tipView.HideAnimTip("gameInterface_text_lock");
				}
				break;
			default:
				break;
		}
	}
	
	public void OnCollided(Player collidedPlayer)
	{
		// A collision during a pick-and-roll restores the material at once instead of waiting for
		// the state to exit.
		if(_player.m_StateMachine.m_curState.m_eState == PlayerState.State.ePickAndRoll)
		{
			HidePickAndRoll();
		}
	}

	// state switched
	public void OnEnterState(MatchState lastState, MatchState state)
	{
		// Ignores notifications for a state that is no longer the match's current state.
		if (state.m_eState != _matchView.match.m_stateMachine.m_curState.m_eState)
			return;

		switch (state.m_eState)
		{
			case MatchState.State.ePlotBegin:
			case MatchState.State.ePlotEnd:
			case MatchState.State.eShowRule:
				Hide();
				break;
			case MatchState.State.ePlayerCloseUp:
				Show();
				if (model != null)
				{
					// During close-ups opponents are greyed out, and the main role gets the
					// animated yellow indicator.
					model.EnableGrey(_player.m_team != matchView.mainRole.m_team);
				}
				UpdateIndicatorColor();
				if (_player == matchView.mainRole)
				{
					ShowIndicator(GlobalConst.YELLOW, true);
				}
				break;
			case MatchState.State.eBegin:
			case MatchState.State.ePlaying:
				Show();
				break;
			case MatchState.State.eOpening:
			case MatchState.State.eOverTime:
				Show();
				// Opening and overtime show the player in full colour with every indicator and the
				// info visualizer hidden.
				model.EnableGrey(false);
				HideIndicator();
				ShowBallOwnerIndicator(false);
				_infoVisualizer.SetActive(false);
				break;
			case MatchState.State.eOver:
				HideIndicator();
				ShowBallOwnerIndicator(false);
				_infoVisualizer.SetActive(false);
				break;
			default:
				// Any state not listed above turns the info visualizer back on.
				_infoVisualizer.SetActive(true);
				break;
		}
	}

	public void OnExitState(MatchState state)
	{
		switch (state.m_eState)
		{
			case MatchState.State.eGoalSpecial:
			case MatchState.State.eOver:
			case MatchState.State.eOpening:
			case MatchState.State.eOverTime:
				// Leaving these states stops the animation and removes any pose ball.
				StopPose();
				break;
			default:
				break;
		}
	}

	public void OnBuffStateChanged(SkillBuff buff)
	{
		// Buffs on players outside the main role's team are ignored.
		if(buff.m_player.m_team != matchView.mainRole.m_team)
		   return;
		
		switch(buff.m_name)
		{
		case SkillBuff.BName.Alleyoop:
			// Any state other than InActive shows the tip. The buff is passed on so a PG icon can
			// reflect whether it is Active.
			if(buff.m_state != SkillBuff.BState.InActive)
			{
				ShowAlleyoopTipView(true,buff);
			}
			else
			{
				ShowAlleyoopTipView(false,null);
			}
			break;
		}
	}

	public void OnEvent(Player.EventType type, Player _player)
	{
		// The parameter _player hides the field of the same name: the side checks use the event's
		// player, while the head tip is always attached to this view.
		switch (type)
		{
			case Player.EventType.GoodPass:
			{
				matchView.tipView.ShowHeadTip(this, "CleverPass");
			}
			break;
			case Player.EventType.GoodPickAndRoll:
			{
				if(_player.m_team.m_side == _matchView.mainRole.m_team.m_side)
				{
					matchView.tipView.ShowHeadTip(this, "Coordination");
				}
			}
			break;
			case Player.EventType.Converse:
			{	
				if(_player.m_team.m_side == _matchView.mainRole.m_team.m_side)
				{						
					matchView.tipView.ShowHeadTip(this, "WellDone");
				}
			}
			break;
			case Player.EventType.DoubleDouble:
				
				matchView.tipView.ShowHeadTip(this,"two");
				break;
			case Player.EventType.TripleDouble:

				matchView.tipView.ShowHeadTip(this,"three");
				
				break;
			case Player.EventType.QuadrupleDouble:
				
				matchView.tipView.ShowHeadTip(this,"four");					

				break;
			default:
				break; 
		}
	}

	// Accessors
	public override string name { get { return string.Format("PlayerView({0})", _player); } }
	public Player player { get { return _player; } }
	public MatchView matchView { get { return _matchView; } }
	/// <summary>
	/// Animation child stored in slot 0 by the constructor.
	/// </summary>
	public AnimationView animView { get { return GetChild<AnimationView>((int) ViewType.Animation); } }
	public GameObject gameObject { get { return model == null ? null : model.gameObject; } }
	public Transform transform { get { return model == null ? null : model.gameObject.transform; } }
	public PlayerInfoVisualizer infoVisualizer { get { return _infoVisualizer; } }

	// Initialization/Destroying
	public PlayerView(Player player, MatchView matchView) : base((int)ViewType.Count)
	{
		// If no role shape exists for the player's shape id, the constructor returns early. The
		// skill effect system, animations and child views are then never set up.
		_player = player;
		_matchView = matchView;
		Debug.LogFormat("PlayerView.ctor, {0}", player);
		// init model
		model = new PlayerModel(_player);
		RoleShape shape = GameSystem.Instance.RoleShapeConfig.GetConfig((uint)player.m_shapeID);
		if(shape == null)
		{
			Debug.LogErrorFormat("No role shape data found for player: {0}",player.m_shapeID);
			return;
		}

		model.Init(shape, false);

		// The action event handler component is added at most once per model object.
		if(gameObject != null && gameObject.GetComponent<PlayerViewActionEventHandler>() == null)
		{
			gameObject.AddComponent<PlayerViewActionEventHandler>();
		}

		m_skillEffectSystem = new SkillEffectSystem(this);

		// Clips are registered on the model before any child view is attached.
		LoadAnimations();

		SetChild((int) ViewType.Animation, new AnimationView(_player.animMgr, this));
		if (_matchView.EnableAODView())
		{
			SetChild((int) ViewType.AOD, new PlayerAODView(_player.m_AOD, this));
		}
		SetChild((int) ViewType.Skill, new SkillView(_player.m_skillSystem, this));
	}

	protected override void RegisterListeners()
	{
		// The event handler and state machine are optional and are registered only when present.
		// UnregisterListeners removes the same listeners in reverse order.
		_player.AddListener(this, EventPriority.Default);
		if (_player.eventHandler != null)
		{
			_player.eventHandler.AddListener(this, EventPriority.Default);
		}
		if (_player.m_StateMachine != null)
		{
			_player.m_StateMachine.AddListener(this, EventPriority.Default);
		}
		_matchView.match.m_stateMachine.AddListener(this, EventPriority.Default);
	}

	protected override void UnregisterListeners()
	{
		_matchView.match.m_stateMachine.RemoveListener(this);
		if (_player.m_StateMachine != null)
		{
			_player.m_StateMachine.RemoveListener(this);
		}
		if (_player.eventHandler != null)
		{
			_player.eventHandler.RemoveListener(this);
		}
		_player.RemoveListener(this);
	}

	protected override void OnEnable()
	{
		MatchState state = _matchView.match.m_stateMachine.m_curState;
		// Matches OnEnterState: with no match state, or during show-rule or plot states, the
		// player is hidden.
		if (state == null || state.m_eState == MatchState.State.eShowRule ||
			state.m_eState == MatchState.State.ePlotBegin || state.m_eState == MatchState.State.ePlotEnd)
		{
			Debug.LogFormat("PlayerView.OnEnable, hide player {0}", player);
			Hide();
		}
		else
		{
			Debug.LogFormat("PlayerView.OnEnable, show player {0}", player);
			Show();
		}
		
		if (model != null && matchView.mainRole != null)
		{
			model.EnableGrey(_player.m_team != matchView.mainRole.m_team);
		}

		// Snapping to the logical position and facing means the eased movement in OnLateUpdate
		// starts from the target.
		transform.position = (Vector3)_player.position;
		transform.forward = (Vector3)_player.forward;
		if (_player == matchView.mainRole)
		{
			ShowIndicator(GlobalConst.YELLOW, true);
		}
	}

	protected override void OnDisable()
	{
		Hide();
	}

	public void Show()
	{
		gameObject.SetActive(true);
		model.Show(true);
		if (_infoVisualizer != null)
		{
			_infoVisualizer.SetActive(true);
		}
	}

	public void Hide()
	{
		gameObject.SetActive(false);
		model.Show(false);
		if (_infoVisualizer != null)
		{
			_infoVisualizer.SetActive(false);
		}
	}

	protected override void InitPreloadList(out Dictionary<string, int> list)
	{
		// Each prefab path is preloaded once. These are the paths TryGetObject fetches later for
		// the indicators, tired effect and alleyoop tip.
		list = new Dictionary<string, int>();
		list.Add("Prefab/Effect/Tired", 1);
		list.Add("prefab/indicator/circle", 1);
		list.Add("prefab/indicator/playerInfo", 1);
		list.Add("prefab/indicator/3SecCounter", 1);
		list.Add("Prefab/GUI/StrengthBar", 1);	
		list.Add("prefab/indicator/AlleyoopTip", 1);
		list.Add("Prefab/Indicator/RebPlacement",1);
	}

	protected override void OnLoadingCompleteImpl()
	{
		// The info visualizer starts active only if the model is active in the hierarchy. The
		// shadow is instantiated only when the match view provides a shadow prefab.
		InitEffect(model);
		HideIndicator();
		_infoVisualizer = new PlayerInfoVisualizer(player, this);
		_infoVisualizer.SetActive(gameObject.activeInHierarchy);
		if (_matchView.m_shadowEffect != null)
		{
			_shadow = UnityEngine.Object.Instantiate(_matchView.m_shadowEffect) as GameObject;
			_shadow.transform.parent = model.root;
			_shadow.transform.localPosition = shadowAdjust;
		}
	}

	// Indicator
	public void ShowIndicator(Color color, bool enableAnim)
	{ 
		// In one match, only load one indicator for player.
		if (gameObject == null)
			return;

		// Only the player owned by the local account gets a team indicator. Every other player
		// returns here without fetching one.
		var isMyAccount = _player.m_roleInfo.acc_id == Singleton<MainPlayer>.Instance.AccountID;

		// For performance, only load one indicator for player.
		if(!isMyAccount) return;

		if (m_goTeamIndicator == null)
		{
			m_goTeamIndicator = TryGetObject("prefab/indicator/circle");
			ObjectPoolManager.ResetParent(m_goTeamIndicator.transform, transform, new Vector3(0, 0.03f, 0), Vector3.one);
		}

		m_goTeamIndicator.SetActive(true);

		Animator animator = m_goTeamIndicator.GetComponent<Animator>();
		if (animator != null)
		{
			animator.enabled = enableAnim;
		}

		Renderer renderer = m_goTeamIndicator.GetComponentInChildren<Renderer>();
		if (renderer != null)
		{
			// Inside the range reported by In3PointRange, the indicator gets the passed colour;
			// outside it, the fixed blue (10, 228, 255). Writing sharedMaterial changes every
			// renderer that shares the material.
			if(GameSystem.Instance.mClient.mCurMatch.mCurScene.mGround.In3PointRange(player.position.xz,IM.Number.zero))
			{
				renderer.sharedMaterial.color = color;	
			}
			else
			{
				var blue = new Color(10.0f/255,228.0f/255,1,1);
				renderer.sharedMaterial.color = blue;
			}
		}
	}

	public void HideIndicator()
	{
		if (m_goTeamIndicator != null)
		{
			m_goTeamIndicator.SetActive(false);
		}
	}

	private void UpdateIndicator(Color color)
	{
		// Only recolours an indicator that already exists and is active.
		if (m_goTeamIndicator != null && m_goTeamIndicator.activeSelf)
		{
			Renderer renderer = m_goTeamIndicator.GetComponentInChildren<Renderer>();
			if (renderer != null)
			{
				renderer.sharedMaterial.color = color;
			}
		}
	}

	// PickAndRoll Indicator
	private void ShowPickAndRoll()
	{
		// Pick-and-roll shows the player in red without grey. HidePickAndRoll restores the
		// material and greys the player again if it is an opponent.
		model.SetMainColor(Color.red, false);
		model.EnableGrey(false);
	}

	private void HidePickAndRoll()
	{
		model.RestoreMaterial();
		model.EnableGrey(_player.m_team != matchView.mainRole.m_team);
	}

	public void ShowBallOwnerIndicator(bool show = true)
	{
		if(show)
		{
			if(m_goBallOwnerIndicator == null)
			{
				// Fetched once, placed 0.04 above the player at half scale, and given render queue
				// 2002. Later calls only toggle whether it is active.
				m_goBallOwnerIndicator = TryGetObject("Prefab/Indicator/RebPlacement");
				ObjectPoolManager.ResetParent(m_goBallOwnerIndicator.transform, transform, new Vector3(0, 0.04f, 0), Vector3.one / 2);
				GameUtils.SetRenderQueue(m_goBallOwnerIndicator, 2002);
			}
			if(!m_goBallOwnerIndicator.activeInHierarchy)
				m_goBallOwnerIndicator.SetActive(true);
		}
		else
		{
			if (m_goBallOwnerIndicator != null && m_goBallOwnerIndicator.activeInHierarchy)
				m_goBallOwnerIndicator.SetActive(false);
		}
	}
	
	// Effect
	private void InitEffect(PlayerModel model)
	{
		// The tired effect rides on the head bone. The outline material copies the model's main
		// texture and is used by the spark effect.
		m_goEffectTired = TryGetObject("Prefab/Effect/Tired");
		if (m_goEffectTired != null)
		{
			ObjectPoolManager.ResetParent(m_goEffectTired.transform, model.head, Vector3.zero, Vector3.one);
			m_goEffectTired.transform.localRotation = Quaternion.identity;
		}

		Material mainMat = model.gameObject.GetComponent<Renderer>().material;
		Shader outLine = Shader.Find("Toon/Advanced Outline");
		var outlineMat = new Material(outLine);
        outlineMat.SetFloat("_Grey", 1.0f);
        outlineMat.SetColor("_ColorFactor", new Color(1, 0.4f, 0.4f, 1));
        outlineMat.SetTexture("_MainTex", mainMat.GetTexture("_MainTex"));
        outlineMat.SetFloat("_Outline", 0.03f);
        mSparkEffect = new SparkEffect(outlineMat, model, 0.25f, 1);
	}

	// Animation
	private void LoadAnimations()
	{
		// use changed shape, add to ActionDB
		List<string> actionList = new List<string>();
		// Clips are registered in four batches: skill actions, state animations, misc poses, then
		// goal poses. A failed batch logs an error and returns, so the later batches are skipped.
		var enumerator = _player.m_skillSystem.m_cachedSkillList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			List<SkillInstance> skillList = enumerator.Current.Value;
			for (int i = 0; i != skillList.Count; i++)
			{
				SkillInstance skillInst = skillList[i];
				List<SkillAction> skillActions = skillInst.skill.actions;
				for (int j = 0; j != skillActions.Count; j++)
				{
					SkillSystem.ParseActionByConfig(skillActions[j].action_id, ref actionList);
				}
			}
		}
		if (!model.CreateAnimation(actionList.ToArray()))
		{
			Debug.LogError("load skill animation clips failed.");
			return;
		}

		// use cur state, need update state when change shape, add to AnimCfg
		actionList.Clear();
		for (int i = 0; i != _player.m_StateMachine.m_arStateList.Length; i++)
		{
			PlayerState playerState = _player.m_StateMachine.m_arStateList[i];
			if (playerState == null)
				continue;
			var stateAnims = playerState.m_mapAnimType.GetEnumerator();
			while (stateAnims.MoveNext())
			{
				actionList.Add(stateAnims.Current.Value);
			}
		}
		if (!model.CreateAnimation(actionList.ToArray()))
		{
			Debug.LogError("load base animation clips failed.");
			return;
		}

		// misc use, add to AnimCfg
		actionList.Clear();
		actionList.Add("Winpos1");
		actionList.Add("Winpos2");
		List<string> aryMatchStartPoses;
		if (_matchView.EnableOpeningShow())
		{
			matchView.GetOpeningShowAnims(out aryMatchStartPoses);
			actionList.AddRange(aryMatchStartPoses);
		}

		List<string> aryGoalPoses;
		if (_matchView.EnableGoalShow())
		{
			matchView.GetGShowAnims(out aryGoalPoses);
			actionList.AddRange(aryGoalPoses);
		}

		// Runs for i = 1 to 3 and adds nine names, from Losepos1, posTeam1 and AwayopeningPos1 up
		// to the matching 3s.
		for (int i = 1; i != 4; i++)
		{
			actionList.Add(string.Format("Losepos{0}", i));
			actionList.Add(string.Format("posTeam{0}", i));
			actionList.Add(string.Format("AwayopeningPos{0}", i));
		}
		if (!model.CreateAnimation(actionList.ToArray()))
		{
			Debug.LogError("load misc animation clips failed.");
			return;
		}

		// For mirror avatar.
		actionList.Clear();
		// A player with no goal poses configured logs a warning and skips the last batch.
		if (player.m_goalPos.Length <= 0)
		{
            Debug.LogWarningFormat("the Player has't any Goal_Pos config! The id of Shape is:{0}.,check it please!", player.m_shapeID);
			return;
		}
		
		actionList.AddRange(player.m_goalPos);
		if (!model.CreateAnimation(actionList.ToArray()))
		{
			Debug.LogError("load rolebase goal pose clips failed.,check it please!");
			return;
		}
	}

	public void SetCrownState(bool isOpen)
	{
		if (isOpen)
		{
			// The crown is parented to the model root at local (0, 0, 2) with scale 1.5, and its
			// rotation x, y and z are zeroed.
			var crown = _matchView.TryGetObject("Prefab/DynObject/MatchPoints/Crown");
			crown.SetActive(true);
			Vector3 pos = crown.transform.localPosition;
			pos.x = 0.0f;
			pos.y = 0.0f;
			//For 2D Char.
			pos.z = 2f;
			crown.transform.localPosition = pos;
			Quaternion q = crown.transform.localRotation;
			q.x = 0.0f;
			q.y = 0.0f;
			q.z = 0.0f;
			ObjectPoolManager.ResetParent(crown.transform, model.root, pos, Vector3.one * 1.5f);
			crown.transform.localRotation = q;
			//For 2d wing
			if (crown.GetComponent<UIPanel>() == null)
			{
				// When the crown has no UIPanel and has widgets, and an NGUI widget sits above the
				// model root, the crown's depth is set one above that widget.
				var widgets = NGUITools.FindInParents<UIWidget>(model.root);

				var characterWidget = crown.GetComponentsInChildren<UIWidget>(true);
				if (characterWidget != null && characterWidget.Length > 0 && widgets != null)
				{
					NGUITools.AdjustDepth(crown, widgets.depth + 1);
				}
			}
		}
		else
		{
			if (model != null && model.root != null)
			{
				// Finds the crown by its clone name under the model root and returns it to the
				// match view's pool.
				var goCrown = model.root.FindChild("Crown(Clone)");
				if (goCrown != null)
				{
					_matchView.ReleaseObject(goCrown.gameObject, "Prefab/DynObject/MatchPoints/Crown");
				}
			}
		}
	}

	public void UpdateIndicatorColor()
	{
		// Applies only to the main role. For example, when the player crosses out of range, blue
		// is set once and hasSetYellow is cleared, so coming back in sets yellow again.
		if (matchView.mainRole == _player)
		{
			if (_player.match.mCurScene.mGround.In3PointRange(player.position.xz, IM.Number.zero))
			{
				if (hasSetYellow) return;
				var yellow = new Color(255.0f/255,252.0f/255,10.0f/255,1);
				UpdateIndicator(yellow);
				hasSetYellow = true;
				hasSetBlue = false;
			}
			else
			{
				if (hasSetBlue) return;
				var blue = new Color(10.0f/255,228.0f/255,1,1);
				UpdateIndicator(blue);
				hasSetBlue = true;
				hasSetYellow = false;
			}
			
		}
	}

	// Pose
	public void PlayPose(UResultPose poseInfo)
	{
		Debug.LogFormat("PlayerView.PlayPose {0} {1}", _player, poseInfo.pose);
		if (gameObject != null && transform != null)
		{
			// The player is moved to the pose's transform. Any earlier pose ball is destroyed
			// before a new one is made.
			gameObject.SetActive(true);
			transform.position = poseInfo.transform.position;
			transform.rotation = poseInfo.transform.rotation;
		}
		else
		{
			Debug.LogError("PlayPose error");
		}

		if (_poseBall != null)
		{
			UnityEngine.Object.Destroy(_poseBall);
			_poseBall = null;
		}
		if (poseInfo.withBall)
		{
			_poseBall = UnityEngine.Object.Instantiate<GameObject>(Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/DynObject/basketBall"));
			// The ball is attached to the model's ball bone with its own shadow child turned off.
			_poseBall.transform.parent = model.ball;
			_poseBall.transform.localPosition = Vector3.zero;
			_poseBall.transform.localScale = Vector3.one;
			Transform shadow = _poseBall.transform.FindChild("Shadow");
			if (shadow)
				shadow.gameObject.SetActive(false);
		}
		// The clip is restarted from time 0 at normal speed.
		animView.animation[poseInfo.pose].time = 0;
		animView.animation[poseInfo.pose].speed = 1;
		animView.animation.Play(poseInfo.pose);
	}

	public void StopPose()
	{
		Debug.LogFormat("PlayerView.StopPose {0}", _player);
		animView.animation.Stop();
		if (_poseBall != null)
		{
			UnityEngine.Object.Destroy(_poseBall);
			_poseBall = null;
		}
	}

	/// <summary>
	/// 立即同步
	/// </summary>
	public void ImmSync()
	{
		if (gameObject == null)
			return;

		// Copies root and transform straight from the logic, bypassing the easing in OnLateUpdate.
		model.root.localPosition = (Vector3)_player.rootLocalPos;
		model.root.localRotation = (Quaternion)_player.rootLocalRotation;
		transform.position = (Vector3)_player.position;
		transform.rotation = (Quaternion)_player.rotation;
	}

	protected override void OnUpdate(float deltaTime)
	{ 
		if (gameObject == null)
			return;

		if (mSparkEffect != null)
		{
			mSparkEffect.Update(deltaTime);
		}
		if (_infoVisualizer != null)
		{
			_infoVisualizer.Update();
		}
		m_skillEffectSystem.ViewUpdate();

		// 疲劳特效
		if (_player.m_stamina != null && m_goEffectTired != null)
		{
			// When the stamina ratio is below Stamina.fInsufficientValue, the latch starts the
			// particles once. Above the threshold they stop and the object is deactivated; a ratio
			// exactly at the threshold changes nothing.
			if (_player.m_stamina.m_curStamina / _player.m_stamina.m_maxStamina < Stamina.fInsufficientValue && !m_tired)
			{
				m_tired = true;
				if (!m_goEffectTired.activeInHierarchy)
					m_goEffectTired.SetActive(true);
				m_goEffectTired.GetComponent<ParticleSystem>().Play();
			}

			if (_player.m_stamina.m_curStamina / _player.m_stamina.m_maxStamina > Stamina.fInsufficientValue)
			{
				m_tired = false;
				m_goEffectTired.GetComponent<ParticleSystem>().Stop();
				if (m_goEffectTired.activeInHierarchy)
					m_goEffectTired.SetActive(false);
			}
		}
		UpdateIndicatorColor();
	}

	protected override void OnLateUpdate(float deltaTime)
	{
		if (gameObject == null)
			return;

		PlayerState.State playerState = _player.m_StateMachine.m_curState.m_eState;

		// Each pass moves at most velocity times delta time toward the logical position; for
		// example, a velocity of 5 with a delta of 0.02 allows 0.1 units. turningSpeed is in
		// radians per second and is converted to degrees for RotateTowards.
		if (m_applyLogicPostion)
		{
			model.root.localPosition = (Vector3)_player.rootLocalPos;
			model.root.localRotation = (Quaternion)_player.rootLocalRotation;

			Vector3 vTargetPos = (Vector3)_player.position;
			Vector3 vPos = transform.position;

			// 默认情况下玩家按照自常速度移动面向
			float fMoveDis = (float)_player.velocity * Time.deltaTime;
			transform.position = Vector3.MoveTowards(vPos, vTargetPos, fMoveDis);

			Quaternion qFaceTo = (Quaternion)_player.rotation;
			Quaternion qBecomeTo = transform.rotation;

			// 玩家自身旋转
			transform.rotation = Quaternion.RotateTowards(qBecomeTo, qFaceTo, (float)_player.turningSpeed * Mathf.Rad2Deg * Time.deltaTime);
		}

		switch (playerState)
		{
			case PlayerState.State.eFollowingDunk:
			case PlayerState.State.aAlleyoopDunk:
			case PlayerState.State.eDunk:
				IStateDunk dunkState = (IStateDunk)_player.m_StateMachine.m_curState;
				// While a dunk descends, the root is raised by the pelvis height times (1 −
				// scale.y), ramped by elapsed/easingTime and capped at 1. For example, a pelvis
				// 1.0 above the root with scale.y 0.9 gives up to 0.1 per pass, and the rise adds
				// up across passes.
				if(_player.m_bOnGround == false && dunkState.m_readyDownTime == true)
				{
					dunkState.m_costEasingTime += Time.deltaTime;
					float scaleToUp = (float)((IM.Number.one - _player.scale.y) / IM.Number.one);
					float deltaDis =  (model.pelvis.position.y - model.root.position.y) * scaleToUp;
					float easing = dunkState.m_costEasingTime / (float)dunkState.m_easingTime;
					easing = easing > 1 ? 1 : easing;
					float diffDis = deltaDis * easing;
					model.root.position += Vector3.up * diffDis;
				}				
				break;
			case PlayerState.State.eRebound:
			{
				PlayerState_Rebound reboundState = (PlayerState_Rebound)_player.m_StateMachine.m_curState;

				// The pelvis rise since entering the rebound is scaled by heiScale. For example, a
				// rise of 0.5 with heiScale 1.2 places the pelvis 0.6 above its start.
				if(reboundState.heiScale != IM.Number.one)
				{
					//保持骨骼高度与逻辑高度同步 【因为leap动画中骨骼高度和动画高度不一致】
					float yDis = model.pelvis.position.y - pelvisInitPos.y;
					float factor = yDis * (float)reboundState.heiScale;

					model.pelvis.position = new Vector3(model.pelvis.position.x,pelvisInitPos.y + factor,model.pelvis.position.z);
				}
				
			}
			break;
			default:
				break;
		}
		
		if (_shadow != null)
		{
			// The shadow offset is reset after the state adjustments above.
			_shadow.transform.localPosition = shadowAdjust;
		}
		if (_infoVisualizer != null)
		{
			_infoVisualizer.LateUpdate();
			ShowBillboard(_infoVisualizer.goPlayerInfo);
			ShowBillboard(_infoVisualizer.goCountDown);
		}

        if(m_goAlleyoopTip != null)
        {
			ShowBillboard(m_goAlleyoopTip);
        }
	}

	#region Destroy
	protected override void OnDestroy()
	{
		// The base cleanup runs first, then the material and the model object are destroyed.
		// Pooled objects are returned and the model is cleared last.
		base.OnDestroy();

		Renderer renderer = gameObject.GetComponent<Renderer>();
		if (renderer != null && renderer.material != null)
		{
			UnityEngine.Object.Destroy(renderer.sharedMaterial.mainTexture);
			UnityEngine.Object.Destroy(renderer.material);
		}

		if (gameObject != null)
		{
			UnityEngine.Object.Destroy(gameObject);
		}

		if (mSparkEffect != null)
		{            
			mSparkEffect.OnDestroy();
			mSparkEffect = null;
		}

		if (_shadow != null)
		{
			UnityEngine.Object.Destroy(_shadow);
			_shadow = null;
		}
		if (_infoVisualizer != null)
		{
			_infoVisualizer.Destroy();
			_infoVisualizer = null;
		}

		if(m_goBallOwnerIndicator != null)
		{
           ReleaseObject(m_goBallOwnerIndicator,"Prefab/Indicator/RebPlacement");
		}
		m_goBallOwnerIndicator = null;

		if(m_goEffectTired != null)
		{
         ReleaseObject(m_goEffectTired,"Prefab/Effect/Tired");
		}
		m_goEffectTired = null;

		if(m_goTeamIndicator != null)
		{
		  ReleaseObject(m_goTeamIndicator,"prefab/indicator/circle");
		}
		m_goTeamIndicator = null;

		model = null;
	}
	#endregion

	private void ShowAlleyoopTipView(bool show, SkillBuff buff)
	{
		if (show)
		{
			// The icon and background are set only when the tip is first fetched. PF and C
			// positions use pass3; PG uses pass1 and hides the background.
			PositionType position = buff.m_player.m_position;
			if (m_goAlleyoopTip == null)
			{
				m_goAlleyoopTip = TryGetObject("Prefab/Indicator/AlleyoopTip");			
				var Icon = m_goAlleyoopTip.transform.FindChild("Tip/Icon").GetComponent<UISprite>();

				switch(position)
                {
                    case PositionType.PT_C:
                        Icon.spriteName = "pass3";
                    break;
                    case PositionType.PT_PF:
                        Icon.spriteName = "pass3";
                        break;
                    case PositionType.PT_PG:
                        Icon.spriteName = "pass1";
                        var Bg = m_goAlleyoopTip.transform.FindChild("Tip/Bg");
                        Bg.gameObject.SetActive(false);
                    break;
                }
                
				Icon.MakePixelPerfect();

				ObjectPoolManager.ResetParent(m_goAlleyoopTip.transform, transform, new Vector3(0, 1.8f * (float)player.scale.y, 0), Vector3.one / 2);
				GameUtils.SetRenderQueue(m_goAlleyoopTip, 2002);
			}

			if (!m_goAlleyoopTip.activeInHierarchy)
				m_goAlleyoopTip.SetActive(true);
            
            // A PG icon is tinted black unless the buff is Active.
            if(position == PositionType.PT_PG)
            {
                var Icon = m_goAlleyoopTip.transform.FindChild("Tip/Icon").GetComponent<UIWidget>();

                if(buff.m_state != SkillBuff.BState.Active)
                {
                    Icon.color = new Color(0,0,0);
                }
                else 
                {
                    Icon.color = new Color(255f,255f,255f);
                }
            }
            

		}
		else
		{
			if (m_goAlleyoopTip != null && m_goAlleyoopTip.activeInHierarchy)
				m_goAlleyoopTip.SetActive(false);
		}
	}

	public void ShowBillboard(GameObject targetGO)
	{
		if (Camera.main == null || targetGO == null)
		{
			return;
		}

		// 将UI物体的前向与摄像机前向一致
		Vector3 cameraForward = Camera.main.transform.forward;
		targetGO.transform.forward = cameraForward;

		// UI物体的大小是3D物体本身大小与摄像机到UI物体距离的函数
		Vector3 distance = targetGO.transform.position - Camera.main.transform.position;
		// For example, a distance of 25 with a player height scale of 1 gives 25 / 12.5 = 2, so
		// the object keeps a steady size on screen. The z scale stays at 1.
		float scale = distance.magnitude / (m_distToCamera * transform.localScale.y);
		targetGO.transform.localScale = new Vector3(scale, scale, 1);
	}
}
