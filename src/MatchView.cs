/*
 * Turns a running match into what the player sees and hears, by listening to the match, its state
 * machine, each built player and the basket, and answering with UI, camera, tip and sound changes.
 * Sub-views live in numbered child slots taken from ViewType, with player views at Player0 plus
 * the player index. The calls must come in order: the constructor wires the per-state presenters,
 * StartLoading creates the scene and sound children and switches to the loading scene,
 * OnLoadingCompleteImpl builds the panel, music, camera and rebound tip once, and OnEnable (while
 * gaming) builds the GUI and replays the current state's entry. Per-state behaviour is handed to
 * IMatchStateView objects, which are entered, updated each frame and exited as the state machine
 * reports changes. OnDestroy exits the live state view and hands pooled objects back under the
 * paths they were fetched with.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using FogsProto.Match;
using telnorix.proto.config;
using telnorix.proto.msg;

// view of game match
public class MatchView : ViewBase, GameMatch.IListener, MatchStateMachine.IListener, Player.IListener,
						 UBasket.IListener
{
    /// <summary>
    /// Per-state presenter. MatchView sets matchView on each one at construction, calls Enter when
    /// its state is entered and is still current, calls Update every frame while it is current, and
    /// calls Exit when the state is left or the view is destroyed.
    /// </summary>
    public interface IMatchStateView
    {
        MatchView matchView { set; }
        MatchState.State state { get; }

        void Enter();
        void Update(float deltaTime);
        void Exit();
    }

    /// <summary>
    /// Child slot indices given to the base view; Count reserves 12 slots. Player views use slot
    /// Player0 + player index, so index 2 maps to slot 7, and player indices must stay within 0..5
    /// to keep clear of the Scene slot at 11.
    /// </summary>
    protected enum ViewType : int
    {
        GameTime = 0,
        Statistics = 1,
        Tip = 2,
        AssistTip = 3,
        Sound = 4,
        Player0 = 5,
        Scene = 11,
        Count = 12,
    }

    private GameMatch _match;
    public IMatchUI m_uiMatch;
    public UController m_uiController;
    protected string m_uiMatchResName;
    public UnityEngine.Object m_shadowEffect;

	/// <summary>
	/// Ball-exchange message, fetched on its first use in OnSwitchRole, reused after that, and
	/// released in OnDestroy.
	/// </summary>
	private GameObject m_goExchangeBall;
	/// <summary>
	/// Three-point check-ball indicator and its child Animation. Both are created together the
	/// first time _ShowCheckBallIndicator runs, and the indicator is released when ePlaying is left
	/// or when the view is destroyed.
	/// </summary>
	private GameObject mGoIndicator;
	private Animation mIndicatorAnim;
	/// <summary>
	/// Rebound landing marker. It is created in OnLoadingCompleteImpl, moved every frame by
	/// UpdateRebPlacement, and released and nulled when eOver is left.
	/// </summary>
	private GameObject m_goRebPlacementTip;
	/// <summary>
	/// Becomes true once the main role's side has led by margins that reach OnScoreChanged's lead
	/// branches, and nothing in this class resets it. It decides which message a later retaken lead
	/// gets.
	/// </summary>
	private bool m_outscored = false;
	/// <summary>
	/// While true, OnUpdate turns off the camera's switch speed as soon as the camera reports
	/// m_Staying, then clears the flag so this happens once.
	/// </summary>
	private bool restoreCamSpeed = false;
	public Player mvpPlayer;
    /// <summary>
    /// Makes OnLoadingCompleteImpl run its setup only once, even if loading completes more than
    /// once.
    /// </summary>
    private bool initializedOnLoadingComplete = false;
	private GameObject matchLoading;


    /// <summary>
    /// For each player and each stat type, the highest achievement level already shown for that
    /// player.
    /// </summary>
    private Dictionary<Player, Dictionary<PlayerStatistics.StatType, uint>> completedAchievement =
            new Dictionary<Player, Dictionary<PlayerStatistics.StatType, uint>>();

    /// <summary>
    /// Highest value any player has reached for each stat type in this match. OnStatisticsUpdated
    /// ignores updates that do not beat it, so only a new match-wide high can raise an achievement.
    /// </summary>
    private Dictionary<PlayerStatistics.StatType, uint> highestAchievement = new Dictionary<PlayerStatistics.StatType, uint>();
	/// <summary>
	/// Level limit for assist tips. OnSkillFailed shows a tip only while the local player's level
	/// is below this value.
	/// </summary>
	private uint assistTipLevel = 0;

    /// <summary>
    /// Keyed by each presenter's own state property. ToDictionary throws if two presenters report
    /// the same state, so each state has at most one presenter, and states not listed here simply
    /// get none.
    /// </summary>
    public Dictionary<MatchState.State, IMatchStateView> matchStateView
            = new[] {
                new MatchStateViewShowSkillGuide() as IMatchStateView,
                new MatchStateViewShowRule() as IMatchStateView,
                new MatchStateViewOpening(),
                new MatchStateViewTipoff(),
                new MatchStateViewBegin(),
                new MatchStateViewOver(),
                new MatchStateViewOverTime(),
                new MatchStateViewGoal(),
                new MatchStateViewGoalSpecial()
                }.ToDictionary(view => view.state);

    /// <summary>
    /// Gates the score-goal UI effect in OnGoal.
    /// </summary>
    protected bool m_bShowGoalUIEffect = true;

    /// <summary>
    /// The base allocates ViewType.Count child slots. Only the Tip and AssistTip children are
    /// created here; Scene and Sound come in StartLoading, GameTime in OnLoadingCompleteImpl,
    /// Statistics in CreateCustomGUI, and players in OnPlayerBuilt.
    /// </summary>
    public MatchView(GameMatch match) : base((int)ViewType.Count)
    {
        _match = match;
        InitMatchStateViews();
		SetChild((int)ViewType.Tip, new MatchTipView(this));
		SetChild((int)ViewType.AssistTip, new AssistTipView(this));
		assistTipLevel = MonoSingleton<ConfigManager>.Instance.GetConfig<CommonConfig> ().GetUInt ("gAssistTipLevel");
    }

    public override string name
    {
        get { return "MatchView"; }
    }

    // get property: match
    public GameMatch match
    {
        get { return _match; }
    }

    // get property: scene view
    public SceneView sceneView
    {
        // Empty until StartLoading fills the Scene slot; OnLoadingCompleteImpl already reads its
        // scene info.
        get { return GetChild<SceneView>((int)ViewType.Scene); }
    }

    // get property: tip view
    public MatchTipView tipView
    {
        get { return GetChild<MatchTipView>((int)ViewType.Tip); }
    }

	public AssistTipView assistTipView
	{
		get { return GetChild<AssistTipView> ((int)ViewType.AssistTip);}
	}

    public UIPanel m_uiInGamePanel { get; private set; }	// panel for in-game UI
    public UCamCtrl_MatchNew m_cam { get; protected set; }
    public UCamCtrl_FollowPath m_camFollowPath { get; protected set; }

    /// <summary>
    /// Looked up from the local account ID on every access, so it follows main-role changes without
    /// caching. Several callers test it for null.
    /// </summary>
    public Player mainRole
    {
        get { return match.GetMainRole(Singleton<MainPlayer>.Instance.AccountID); }
    }

    // start loading
    public void StartLoading()
    {
        // [0]notify client
        GameSystem.Instance.mClient.curClientState = Client.State.gameLoading;

        // switch to initial state for match
        GameSystemSateManager.GameState = GameSystemSateManager.GameSystemSate.GAME_STATE_LOAD_MATCH;

        // The view is enabled while the client state is still gameLoading; OnLoadingCompleteImpl
        // later reads this flag to decide whether the new camera script stays switched on.
        enabled = true;

        // [1]create sub-views to form tree
        SetChild((int)ViewType.Scene, new SceneView(_match.mCurScene, this));
        SetChild((int)ViewType.Sound, new MatchSoundView(this));

        MonoSingleton<SceneManager>.Instance.ChangeScene("Loading", true, true, () =>
        {
			// The scene-change callback can run after the match reference is gone; it then logs
			// and builds no loading UI.
			if(_match == null)
			{
                Debug.LogErrorFormat("MatchView.Build, Match is null on scene changed. Cur Scene:{0}",
					UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
				return;
			}

			matchLoading = UIManager.Instance.CreateUI("UIChallengeLoading_1");
			UIMatchLoading matchLoadingComp = matchLoading.GetComponent<UIMatchLoading>();

			// These four match types refresh the loading screen with true, and every other type
			// refreshes it with false.
			if(_match.matchType == MatchType.MT_NEWPLAYER || _match.matchType == MatchType.MT_FREEPRACTICE || 
				_match.matchType == MatchType.MT_SPECALTRIN || _match.matchType == MatchType.MT_SKILLGUIDE)
			{
				matchLoadingComp.Refresh(true);
			}
			else
				matchLoadingComp.Refresh(false);
		}
    );
    }

    protected override void OnEnable()
    {
        Debug.LogFormat("MatchView.OnEnable, ClientState:{0}",
            GameSystem.Instance.mClient.curClientState);

        // Does work only when the client is already gaming, that is, when re-enabled in mid-match.
        // It repositions the camera, creates or reactivates the GUI, refreshes the clock from the
        // remaining time, and binds input and the stamina and strength bars to the main role.
        if (GameSystem.Instance.mClient.curClientState == Client.State.gaming)
        {
            this.m_cam.enabled = true;
            this.m_cam.Positioning(true);
            
            CreateGUI();
            m_uiMatch.UpdateGameTime((float)_match.m_gameTime.remainingTime);

            if (mainRole != null)
            {
                Singleton<InputReader>.Instance.player = mainRole;
                PlayerView view = GetPlayerView(mainRole.index);
                if (view != null)
                {
                    PlayerInfoVisualizer visualizer = view.infoVisualizer;

                    visualizer.ShowStaminaBar(true);
                    visualizer.ShowStrengthBar(true);
                }
            }

            // Replays the entry of the current state so that its presenter and the camera and GUI
            // setup in OnEnterState apply again after re-enabling.
            MatchState curState = this._match.m_stateMachine.m_curState;
            if (curState != null)
            {
                OnEnterState(curState);
            }
        }
    }

	protected override void OnDisable()
	{
        Debug.Log("MatchView.OnDisable");
	}

    // get instances in match
    public PlayerView GetPlayerView(int index)
    {
        // Maps a player index to its child slot; index 3 reads slot 8. OnPlayerBuilt treats a null
        // result as "no view yet".
        return GetChild<PlayerView>((int)(ViewType.Player0 + index));
    }

    /// <summary>
    /// Hands this view to every presenter before any of them can be entered.
    /// </summary>
    private void InitMatchStateViews()
    {
        foreach (var view in matchStateView)
        {
            view.Value.matchView = this;
        }
    }

    protected override void OnLoadingCompleteImpl()
	{
        // Everything below runs once per view, guarded by the flag set at the end.
        if (initializedOnLoadingComplete)
            return;

        Debug.Log("MatchView.OnLoadingComplete");
		// The clock child is created only now, after loading, from the match's game-time object.
		SetChild((int)ViewType.GameTime, new GameTimeView(_match.m_gameTime, this));

		// create effects
		m_shadowEffect = Singleton<ResourceLoadManager>.Instance.LoadPrefab("prefab/effect/shadow");

		// create UGUI panel for game 
		var panel = new GameObject("inGameInfoPanel");
		// The in-game panel is parented under the UI root, reset to zero position and unit scale,
		// and placed on the GUI layer along with all of its children.
		m_uiInGamePanel = panel.AddComponent<UIPanel>();


        // It should use UIManagedPanel, but it seems SceneChange cause the game handling this directly.
        panel.AddComponent<UIManagedPanel>();
        m_uiInGamePanel.transform.parent = UIManager.Instance.m_uiRootBasePanel.transform;

        m_uiInGamePanel.transform.localPosition = Vector3.zero;
        m_uiInGamePanel.transform.localScale = Vector3.one;

        GameUtils.SetLayerRecursive(panel.transform, LayerMask.NameToLayer("GUI"));

        // create background music player
        Singleton<AudioManager>.Instance.m_bgmPlayer = new BGMPlayer(BGMPlayer.PlaySequence.eRandom);

        // add sound tracks
        foreach (var src in this.sceneView.mSceneInfo.bgSound.trackSrc)
        {
            BGMPlayer.Track track = new BGMPlayer.Track();
            // Track names that already contain "Bg" are kept as they are, and all others are
            // prefixed. For example "Crowd1" becomes "Bg/Crowd1", while "Bg/Crowd1" is unchanged.
            // The match is case-sensitive and can occur anywhere in the name.
            if (src.Contains("Bg"))
            {
                track.name = src;
            }
            else
            {
                track.name = "Bg/" + src;
            }
            track.interval = (float)this.sceneView.mSceneInfo.bgSound.interval;

            Singleton<AudioManager>.Instance.m_bgmPlayer.m_tracks.Add(track);
        }
        // Channel volumes for match music, effects and narration come from CommonConfig keys.
        Singleton<AudioManager>.Instance.m_BgmChannel.volume = (float)GameSystem.Instance.CommonConfig.GetFloat("gMatchBGMVolume");
        Singleton<AudioManager>.Instance.m_matchEffectChannel.volume = (float)GameSystem.Instance.CommonConfig.GetFloat("gMatchEffectVolume");
        Singleton<AudioManager>.Instance.m_narratorChannel.volume = (float)GameSystem.Instance.CommonConfig.GetFloat("gNarrateVolume");

        // play background music
        var player = Singleton<AudioManager>.Instance.m_bgmPlayer;
        // Starts playback only if the player is not already playing, so an existing run is not
        // restarted.
        if (player != null && !player.m_playing)
        {
            player.Play(BGMPlayer.PlaySequence.eRandom);
        }

        // get main game camera and root node
		GameObject mainCamera = UnityEngine.GameObject.Find("MatchCamera");

		// Reuses a MatchCamera object that is already in the scene, and only instantiates the
		// prefab when none is found.
		if (mainCamera == null)
		{
			GameObject mainCameraGO = Singleton<ResourceLoadManager>.Instance.LoadPrefab(
			    "Prefab/Camera/MatchCamera");
			mainCamera = UnityEngine.Object.Instantiate(mainCameraGO);
		}


		// Any GUILayer component on the camera is removed before the match control scripts are
		// attached.
		GUILayer guiLayer = mainCamera.GetComponent<GUILayer>();
		if (guiLayer != null)
		{
			UnityEngine.Object.Destroy(guiLayer);
		}

        // create main game camera control script
        this.m_cam = mainCamera.AddMissingComponent<UCamCtrl_MatchNew>();

        if (this.mainRole != null)
        {
            // Points the camera at the main role's view when one exists; _UpdateCamera leaves the
            // target alone if that view is missing.
            _UpdateCamera(this.mainRole);
        }
		this.m_camFollowPath = mainCamera.AddMissingComponent<UCamCtrl_FollowPath>();

        // inactive main camera control script in match init stage.
        if (!this.enabled)
        {
            // If the view is still disabled, the camera script stays off until OnEnable, eBegin or
            // ePlayerCloseUp turns it on.
            m_cam.enabled = false;
        }

		m_goRebPlacementTip = TryGetObject("Prefab/Indicator/RebPlacement");
		// The marker gets render queue 2002, one below the check-ball indicator's 2003. It starts
		// hidden, unparented at the origin and at half scale.
		GameUtils.SetRenderQueue(m_goRebPlacementTip, 2002);
		m_goRebPlacementTip.SetActive(false);
        ObjectPoolManager.ResetParent(m_goRebPlacementTip.transform, null, Vector3.zero, Vector3.one / 2.0f);

        initializedOnLoadingComplete = true;
    }

	protected virtual void OnPlayerBuilt(Player player)
	{
		// Creates a view only for an empty slot, so building the same player twice adds neither a
		// second view nor a second listener. Players register as listeners here rather than in
		// RegisterListeners.
		if (GetPlayerView(player.index) == null)
		{
			SetChild((int)(ViewType.Player0 + player.index), new PlayerView(player, this));
            Debug.LogFormat("Create PlayerView for {0}",player);
			player.AddListener(this);
		}
	}

	protected override void OnDestroy()
	{		
		IMatchStateView view;
		// Exits the presenter of the state that is live at teardown, because the state machine
		// will not report that exit.
		if (_match.m_stateMachine.m_curState != null && matchStateView.TryGetValue(_match.m_stateMachine.m_curState.m_eState, out view))
		{
            Debug.LogFormat("Exit MatchStateView {0}", _match.m_stateMachine.m_curState.m_eState);
			view.Exit();
		}

		if (m_uiMatch != null)
		{
			m_uiMatch.Destroy();
			// Released under m_uiMatchResName, which CreateCustomGUI sets, so an override that
			// builds its own UI must set that name too.
			ReleaseObject(m_uiMatch.gameObject, m_uiMatchResName);
		}

		if (m_uiController != null)
		{
			ReleaseObject(m_uiController.gameObject, "Prefab/GUI/UIController");
		}

		if (m_goExchangeBall != null)
		{
			ReleaseObject(m_goExchangeBall, "Prefab/GUI/msg/Msg_ExchangeBall");
		}
			

		if (m_goRebPlacementTip != null)
		{
			ReleaseObject(m_goRebPlacementTip, "Prefab/Indicator/RebPlacement");
		}

        if (mGoIndicator != null)
		{
			ReleaseObject(mGoIndicator, "Prefab/indicator/pre_3pt");
		}

        m_shadowEffect = null;

		m_uiInGamePanel = null;
        m_cam = null;
        m_camFollowPath = null;

        m_uiController = null;
        m_uiMatch = null;

		mvpPlayer = null;

		completedAchievement = null;
		highestAchievement = null;

		// The loading UI from StartLoading is destroyed outright rather than returned to a pool.
		if (matchLoading)
		{
			UnityEngine.Object.Destroy(matchLoading);
		}
	}

    protected void OnEnterState(MatchState state)
    {
        IMatchStateView view;
        // The presenter is entered only when the given state is still the machine's current one;
        // the state-specific camera and GUI work below runs in either case.
        if (state.m_eState == _match.m_stateMachine.m_curState.m_eState && matchStateView.TryGetValue(state.m_eState, out view))
        {
            Debug.LogFormat("Enter MatchStateView {0}", state.m_eState);
            view.Enter();
        }

        switch (state.m_eState)
        {
            case MatchState.State.ePlayerCloseUp:
                // Close-up needs a main role with a player view, because the zoom targets that
                // model's head. The camera eases back at its close-up restore speed instead of
                // snapping.
                CreateGUI();
                this.m_cam.enabled = true;
                this.m_cam.Positioning(true);
                this.m_cam.m_PositionImmediately = false;
                this.m_cam.m_moveSpeed = m_cam.m_CloseUpRestoreSpeed;
                m_cam.m_Zoom.SetZoom(GetPlayerView(mainRole.index).model.head.position, ZoomType.ePlayerCloseUp);

                // In overtime the game counter is hidden; the MVP, if one is set, gets the crown.
                if(_match.m_gameTime.m_bOverTime)
                {
                    m_uiMatch.ShowGameCounterUI(false);
                }

                if (mvpPlayer != null)
                {
                    GetPlayerView(mvpPlayer.index).SetCrownState(true);
                }
                break;

            case MatchState.State.eFreeThrowStart:
                tipView.ShowAnimTip("gameInterface_text_DetermineBall");
                break;

            case MatchState.State.eTipOff:
				CreateGUI();
                break;

            case MatchState.State.eBegin:
                CreateGUI();
                this.m_cam.enabled = true;
                // Begin places the camera immediately and turns off path following; ePlaying then
                // switches immediate positioning off again.
                this.m_cam.m_PositionImmediately = true;
                this.m_cam.Positioning(true);
                if (m_camFollowPath != null)
                {
                    this.m_camFollowPath.enabled = false;
                }
                break;

            case MatchState.State.ePlaying:
                this.m_cam.m_PositionImmediately = false;
                break;

            case MatchState.State.eFoul:
                if(m_uiMatch != null)
                    m_uiMatch.ShowMsg(UIMatch.MSGType.eFoul_24, true);
                break;

            case MatchState.State.eOver:
                // Game over hides every tip, the match UI and the on-screen controls; CreateGUI
                // can show them again.
                tipView.HideAllTip();
                if (m_uiMatch != null)
                {
                    m_uiMatch.gameObject.SetActive(false);
                }
                // hide input gui
                if (m_uiController != null)
                {
                    m_uiController.visible = false;
                }
                break;

            default:
                break;
        }
    }

    //////////////////////////////////////////////////////////////////////////
    // GameMatch.IListener
    void GameMatch.IListener.OnBegin()
    {
    }

    // World call OnPlayerBuilt before
    void GameMatch.IListener.OnPlayerBuilt(Player player)
	{
		OnPlayerBuilt(player);
	}

	/// <summary>
	/// The previous role's indicator is always hidden. The yellow indicator, input binding, camera
	/// target and bars move to the new role only when the change belongs to the local account.
	/// </summary>
	void GameMatch.IListener.OnMainRoleChanged(string acc_id, Player prevMainRole, Player curMainRole)
	{
        // switch indicators
        if (prevMainRole != null)
        {
            GetPlayerView(prevMainRole.index).HideIndicator();
        }
        if (acc_id == Singleton<MainPlayer>.Instance.AccountID)
        {
            PlayerView view = GetPlayerView(curMainRole.index);
            view.ShowIndicator(GlobalConst.YELLOW, true);

            Singleton<InputReader>.Instance.player = curMainRole;
            _UpdateCamera(curMainRole);

            PlayerInfoVisualizer visualizer;

            if (prevMainRole != null)
            {
                visualizer = GetPlayerView(prevMainRole.index).infoVisualizer;
                visualizer.ShowStaminaBar(false);
                visualizer.ShowStrengthBar(false);
            }

            visualizer = GetPlayerView(curMainRole.index).infoVisualizer;
            visualizer.ShowStaminaBar(true);
            visualizer.ShowStrengthBar(true);
        }
	}

	void GameMatch.IListener.OnScoreChanged(bool isHome, int delta)
	{
		// Quiet cases: a zero delta, no state yet, eBegin, or both scores at 3 or below.
		if (delta == 0)
		{
			return ;
		}

		if(_match.m_stateMachine.m_curState == null || _match.m_stateMachine.m_curState.m_eState == MatchState.State.eBegin)
		{
			return ;
		}
		int mainRoleScore = mainRole.m_team != _match.m_homeTeam ? _match.m_awayScore : _match.m_homeScore;
		int rivalScore = mainRole.m_team != _match.m_homeTeam ? _match.m_homeScore : _match.m_awayScore;
		// True when the scoring side (isHome) is the main role's side.
		bool myPlayerScored = (isHome == (mainRole.m_team == _match.m_homeTeam));

		if(mainRoleScore <= 3 && rivalScore <= 3)
		{
			return ;
		}

        // diff is the rival score minus our score. Three points or more behind shows the margin
        // prompt; behind by 1 or 2 picks prompt 78 with 30 or more seconds left and prompt 77
        // otherwise; a tie shows the equalizer only if we scored.
        int diff = rivalScore - mainRoleScore;
		if (diff >= 3)
		{
			tipView.ShowMatchPromptTip(true, string.Empty, mainRoleScore - rivalScore);
		}
		else if (diff > 0)
		{
			if(_match.m_gameTime.remainingTime >= (IM.Number)30)
			{
				tipView.ShowMatchPromptTip(false, "STR_FIELD_PROMPT78",0);
			}
			else
			{
				tipView.ShowMatchPromptTip(false, "STR_FIELD_PROMPT77",0);
			}
		}
		else if (diff == 0)
		{
			// Tie
			if (myPlayerScored)
			{
				tipView.ShowCenterTip("gameInterface_tip_equalizer");
			}
		}
		else if (diff > -3)
		{
			// The lead is retaken when we scored and were behind before this delta. Example: at 10
			// to 11 we score 2, giving 12 to 11; diff is -1 and 12 - 2 = 10 < 11. The first
			// retaken lead gets the overtake tip, and later ones get prompt 82 because the flag is
			// set below.
			if (myPlayerScored && ((mainRoleScore - delta) < rivalScore))
			{
				// Gain lead
				if (m_outscored)
				{
					tipView.ShowMatchPromptTip(false, "STR_FIELD_PROMPT82",0);
				}
				else
				{
					tipView.ShowCenterTip("gameInterface_tip_overtake");
				}
			}

			m_outscored = true;
		}
		else
		{
			// Leading by 3 or more marks us outscored and shows the positive margin only on our
			// own baskets.
			m_outscored = true;
			if (myPlayerScored)
			{
				tipView.ShowMatchPromptTip(true, string.Empty, mainRoleScore - rivalScore);
			}
		}
	}

	void GameMatch.IListener.OnCriticalShoot(bool isMatchOver)
	{
		if(isMatchOver)
		{
			// Only a shot that ends the match shows the final-goal tip.
			tipView.ShowFinalGoalTip();
		}
	}
    void GameMatch.IListener.OnSwitchRole()
    {
		// The message plays only when the away team has just gone on offense during ePlaying and
		// the subclass allows it.
		if(_match.m_awayTeam.m_role == GameMatch.MatchRole.eOffense && _match.m_stateMachine.m_curState.m_eState ==  MatchState.State.ePlaying && EnableShowChangeBallMsg() == true)
        {
            if (m_goExchangeBall == null)
			{
				// Fetched once, parented under the UI root and brought forward; afterwards the
				// same object is reused.
				m_goExchangeBall = TryGetObject("Prefab/GUI/msg/Msg_ExchangeBall");
				ObjectPoolManager.ResetParent(
					m_goExchangeBall.transform,
					GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform,
					Vector3.zero,
					Vector3.one);
				m_goExchangeBall.SetActive(true);
				NGUITools.BringForward(m_goExchangeBall);
			}
      
            var animation = m_goExchangeBall.GetComponent<Animation>();
            // Stopping before playing restarts the clip from the beginning on every switch.
            animation.Stop();
            animation.Play("Msg_Exchangeball");
        }
    }

    void GameMatch.IListener.OnCheckBall()
    {
        // When the main role's side has to check the ball, the indicator appears only if the ball
        // holder is inside three-point range (zero margin), and a holder outside range changes
        // nothing. When the other side has to check, the indicator is hidden.
        if (match.m_ruler.m_toCheckBallTeam.m_side == this.mainRole.m_team.m_side)
        {
			if(match.mCurScene.mBall == null || match.mCurScene.mBall.m_owner == null)
			{
				Debug.LogErrorFormat("dev--mBall is null {0}--", match.mCurScene.mBall == null);

				return ;
			}

			IM.Vector3 position = match.mCurScene.mBall.m_owner.position;
			if ((match.mCurScene.mGround.In3PointRange(position.xz, IM.Number.zero)))
			{
                _ShowCheckBallIndicator(true);
			}
        }
        else
        {
            _ShowCheckBallIndicator(false);
        }
    }

    void GameMatch.IListener.OnEndCheckBall()
    {
        _ShowCheckBallIndicator(false);
    }

	void GameMatch.IListener.OnSkillFailed(Player player, Command cmd, SkillFailReason reason)
	{
		if (!enabled)
		{
			return;
		}
		// Assist tips are shown only for the main role, only while the view is enabled, and only
		// below the level limit read in the constructor.
		if (player != mainRole || Singleton<MainPlayer>.Instance.Level >= assistTipLevel)
		{
			return;
		}

		assistTipView.ShowTip (cmd, reason);
	}

	//////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////
	// MatchStateMachine.IListener
	void MatchStateMachine.IListener.OnEnterState(MatchState lastState, MatchState state)
	{
		OnEnterState(state);
	}

	void MatchStateMachine.IListener.OnExitState(MatchState state)
	{
		IMatchStateView view;
		// Presenter Exit runs for every state that has one; the per-state clean-up follows.
		if (matchStateView.TryGetValue(state.m_eState, out view))
		{
			view.Exit();
		}

		switch (state.m_eState)
		{
		case MatchState.State.eOpening:
			// disable main camera control
			m_camFollowPath.Stop();
			m_camFollowPath.enabled = false;
			m_cam.enabled = true;
			break;

		case MatchState.State.eFreeThrowStart:
			tipView.HideAnimTip("gameInterface_text_DetermineBall");
			break;

		case MatchState.State.ePlaying:
			_ShowCheckBallIndicator(false);
            if (m_goRebPlacementTip != null)
            {
                m_goRebPlacementTip.SetActive(false);
            }
			// destroy 3-pointer
			if (mGoIndicator != null)
			{
				// Released and nulled, so the next _ShowCheckBallIndicator fetches a fresh
				// indicator from the pool.
				ReleaseObject(mGoIndicator, "Prefab/indicator/pre_3pt");
				mGoIndicator = null;
			}
			break;

		case MatchState.State.eOver:
			if (m_camFollowPath != null)
			{
				m_camFollowPath.Stop();
			}
			if (m_goRebPlacementTip != null)
			{
				// Nulling the marker makes UpdateRebPlacement skip it from now on.
				ReleaseObject(m_goRebPlacementTip, "Prefab/Indicator/RebPlacement");
				m_goRebPlacementTip = null;
			}
			break;

		case MatchState.State.eOverTime:
			if (m_camFollowPath != null)
			{
				m_camFollowPath.Stop();
				m_camFollowPath.enabled = false;
				m_cam.enabled = true;
			}
			break;
		case MatchState.State.eFoul:
			if(m_uiMatch != null)
				m_uiMatch.ShowMsg(UIMatch.MSGType.eFoul_24, false);
			break;

		case MatchState.State.ePlayerCloseUp:
			break;

		default:
			break;
		}
	}

	//////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////
	// Player.IListener
	void Player.IListener.OnStatisticsUpdated(PlayerStatistics.StatType type, PlayerStatistics playerStatistics)
	{
        // Only match types allowed by EnableMatchAchievement track achievements.
        if (EnableMatchAchievement() == false)
        {
            return;
        }

        // 记录每个玩家每项技能统计获得成就的最高等级
        Dictionary<PlayerStatistics.StatType, uint> playerMatchAchievementStatics = null;
        if (completedAchievement.TryGetValue(playerStatistics.player, out playerMatchAchievementStatics) == false)
        {
            playerMatchAchievementStatics = new Dictionary<PlayerStatistics.StatType, uint>();
            completedAchievement.Add(playerStatistics.player, playerMatchAchievementStatics);
        }

        uint completedAchievementLevel = 0; 
        playerMatchAchievementStatics.TryGetValue(type, out completedAchievementLevel);

        // 获取各项统计的当前值
        uint value = playerStatistics.GetStatValue(type);

        uint highestStatValueInMatch = 0;
        highestAchievement.TryGetValue(type, out highestStatValueInMatch);
        // Only a new match-wide high for this stat type goes on. Example: A reaches 5 rebounds and
        // sets the high to 5, so B reaching 5 is ignored and only B's sixth rebound is looked up.
        if (value <= highestStatValueInMatch)
        {
            return;
        }

        highestAchievement[type] = value;

        //判断是否满足新的技能统计成就
        var matchAchievementConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<MatchAchievementConfig>();

        MatchAchievement matchAchievement = matchAchievementConfig.GetMatchAchievement(type, value);

        // A level above the one already shown for this player is recorded and displayed.
        if (matchAchievement != null && matchAchievement.level > completedAchievementLevel)
        {
            playerMatchAchievementStatics[type] = matchAchievement.level;

            // 满足新的技能统计成就，显示是成就奖杯
            tipView.ShowMatchAchievement(playerStatistics.player, matchAchievement);
        }
        else if(matchAchievement!=null && matchAchievement.level==3)
        {
            playerMatchAchievementStatics[type] = matchAchievement.level;
             // 满足新的技能统计成就，显示是成就奖杯
            tipView.ShowMatchAchievement(playerStatistics.player, matchAchievement);
        }
		
	}

	void Player.IListener.OnInsufficientStamina()
	{
	}

	void Player.IListener.OnGrabBall(UBasketball ball, bool bCatch)
	{
		if(this.m_uiMatch != null)
		{
			// Teams are compared by reference. The left ball icon belongs to the main role's team
			// and the right one to the opponents.
			if((object)ball.m_owner.m_team == (object)this.mainRole.m_team)
			{
				this.m_uiMatch.leftBall.SetActive(true);
			}
			else
			{
				this.m_uiMatch.rightBall.SetActive(true);
			}
		}
	}

	void Player.IListener.OnDropBall(UBasketball ball)
	{
		if(this.m_uiMatch != null)
		{
			if(ball == null || ball.m_owner == null || this.m_uiMatch.leftBall == null || this.m_uiMatch.rightBall == null)
				Debug.LogErrorFormat("dev-OnDropBall is null {0}, {1}-{2}-", 
					ball == null, this.m_uiMatch.leftBall, this.m_uiMatch.rightBall);

			// Drop mirrors grab: it hides the icon on the side of the team that held the ball.
			if((object)ball.m_owner.m_team == (object)this.mainRole.m_team)
			{
				this.m_uiMatch.leftBall.SetActive(false);
			}
			else
			{
				this.m_uiMatch.rightBall.SetActive(false);
			}
		}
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

	//////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////
	// UBasket.IListener
	void UBasket.IListener.OnNoGoal(UBasket basket, UBasketball ball)
	{
	}

	void UBasket.IListener.OnRimCollision(UBasket basket, UBasketball ball)
	{
	}

	void UBasket.IListener.OnGoal(UBasket basket, UBasketball ball)
	{
		// The assist tip is shown when the ruler has an assistor and the scorer is its assistee;
		// the three-point tip depends on the ball's point value.
		if (_match.m_ruler.m_assistor != null && (object)ball.m_actor == (object)_match.m_ruler.m_assistee)
		{
			tipView.ShowPlayerTip(_match.m_ruler.m_assistor, "gameInterface_tip_assist");
		}
		if (ball.m_pt == GlobalConst.PT_3)
		{
			tipView.ShowBasketTip(ball.m_actor, "gameInterface_tip_3point");
		}

		if (m_uiMatch != null && m_bShowGoalUIEffect)
		{
			m_uiMatch.ShowScoreGoal(ball);
		}
	}

	void Player.IListener.OnBuffStateChanged(SkillBuff buff)
	{
	}

    void Player.IListener.OnEvent(Player.EventType type, Player player)
    {
    }

    //////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////
    // Update
    protected override void RegisterListeners()
    {
        // Registers with the match, the state machine and the scene basket. Players are added one
        // at a time in OnPlayerBuilt.
        _match.AddListener(this);
        _match.m_stateMachine.AddListener(this);

        if (_match.mCurScene != null)
        {
            if (_match.mCurScene.mBasket != null)
                _match.mCurScene.mBasket.AddListener(this);
        }
    }

	protected override void UnregisterListeners()
	{
		// Removes this view from every player the player manager holds, then from the basket, the
		// state machine and the match.
		for (int i = 0; i < _match.playerMgr.GetPlayerCount(); ++i)
		{
			Player item = _match.playerMgr.GetPlayerByIndex(i);
			if (item != null)
			{
				item.RemoveListener(this);
			}
		}

		if (_match.mCurScene != null)
		{
			if (_match.mCurScene.mBasket != null)
				_match.mCurScene.mBasket.RemoveListener(this);
		}
		_match.m_stateMachine.RemoveListener(this);
		_match.RemoveListener(this);
	}

    protected override void OnUpdate(float deltaTime)
    {
		// Nothing updates until the match has a current scene.
		if(this._match.mCurScene == null)
		{
			return ;
		}
        if (m_cam == null)
        {     
            Debug.LogError("MatchView.OnUpdate, m_cam is null.");
        }

        if (restoreCamSpeed && m_cam != null && m_cam.m_Staying)
        {
            m_cam.m_UseSwitchSpeed = false;
            restoreCamSpeed = false;
        }

        if(m_uiMatch != null)
        {
            var team = mainRole;
            if (team != null)
            {
                // Left always shows the main role's side. Example: main role away, home 40, away
                // 38 gives left 38 and right 40.
                m_uiMatch.leftScore = team.m_team.m_side != Team.Side.eHome ?
                    _match.m_awayScore : _match.m_homeScore;

                m_uiMatch.rightScore = team.m_team.m_side != Team.Side.eHome ?
                    _match.m_homeScore : _match.m_awayScore;
            }
            else
            {
                Debug.LogError("MatchView.OnUpdate, mainRole is null.");
            }
        }

        if (_match.m_stateMachine != null)
        {
            MatchState state = _match.m_stateMachine.m_curState;
            
            if(state != null)
            {
                // update memeber view
                IMatchStateView view;
                // Ticks only the presenter of the current state, then the rebound marker.
                if (matchStateView.TryGetValue(state.m_eState, out view))
                {
                    view.Update(deltaTime);
                }
                UpdateRebPlacement();
            }
        }
        else
        {
            Debug.LogError("MatchView.OnUpdate, m_statemachine is null.");
        }
    }

	private void UpdateRebPlacement()
	{
		ProfileTool.Begin("MatchStatePlaying.Update.rebplace");

		// Works only during ePlaying. The marker sits at the ball's rebound placement, raised 0.04
		// units, while the ball is rebounding or has just gone in, and is hidden otherwise. The
		// active checks avoid redundant SetActive calls.
		if(_match.m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying && m_goRebPlacementTip != null)
		{
			UBasketball ball = this._match.mCurScene.mBall;
			if(ball != null)
			{
				if(ball.m_ballState == BallState.eRebound || ball.m_bGoal)
				{
					if(!m_goRebPlacementTip.activeInHierarchy)
					{
						m_goRebPlacementTip.SetActive(true);
					}
					m_goRebPlacementTip.transform.position = (Vector3)(ball.m_reboundPlacement) + Vector3.up*0.04f;
				}
				else
				{
					if(m_goRebPlacementTip.activeInHierarchy)
					{
						m_goRebPlacementTip.SetActive(false);
					}
				}
			}
			else
			{
				m_goRebPlacementTip.SetActive(false);
			}
		}

		ProfileTool.End();
	}

    // adjust camera
    public void _UpdateCamera(Player mainRole)
    {
        // Does nothing before OnLoadingCompleteImpl creates the camera control.
        if (this.m_cam == null)
        {
            return;
        }

        if (mainRole != null)
        {
            var view = GetPlayerView(mainRole.index);
            if (view != null)
            {
                this.m_cam.m_trLook = view.transform;
            }
        }
        else
        {
            // With no main role the camera looks at the basket view instead.
            this.m_cam.m_trLook = this.sceneView.basketView.gameObject.transform;
        }
    }


    //////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////
    // GUI creating
    public void CreateGUI()
    {
        // Reactivates existing UI, or builds it. The back button is turned off for week, month and
        // temp leagues only right after creation, not on reactivation.
        if (m_uiMatch != null)
        {
            m_uiMatch.gameObject.SetActive(true);
        }
        else
        {
            CreateCustomGUI();
            if (this._match.leagueType == LeagueType.LT_WEEKMATCH || this._match.leagueType == LeagueType.LT_MONTHMATCH || this._match.leagueType == LeagueType.LT_TEMPMATCH)
            {
                m_uiMatch.enableBack = false;
            }
        }

        if (m_uiController != null)
        {
            m_uiController.visible = true;
        }
        else
        {
            CreateUIController();
        }
    }

    /// <summary>
    /// Virtual so that subclasses can build other UI. It returns early when UI already exists.
    /// </summary>
    protected virtual void CreateCustomGUI()
    {
        if (m_uiMatch != null)
            return;

        m_uiMatchResName = "Prefab/GUI/UIMatch";

        GameObject uiMatch = TryGetObject(m_uiMatchResName);
		ObjectPoolManager.ResetParent(
			uiMatch.transform,
			null,
			Vector3.zero,
			Vector3.one);

		uiMatch.SetActive(true);

        if (uiMatch != null)
        {
            m_uiMatch = uiMatch.GetComponentInChildren<UIMatch>();

            m_uiMatch.matchView = this;
            // The timer runs as a chronograph seeded with the full match time; both score boards
            // use two digits with a gap of 8.
            m_uiMatch.timerBoard.isChronograph = true;
            m_uiMatch.UpdateGameTime((float)_match.m_gameTime.matchTime);

            m_uiMatch.spritePrefix = "gameInterface_figure_black";
            m_uiMatch.digitCount = 2;
            m_uiMatch.leftScoreBoard.gap = 8;
            m_uiMatch.rightScoreBoard.gap = 8;
            
            m_uiMatch.leftScoreBoard.Initialize();
            m_uiMatch.rightScoreBoard.Initialize();

            m_uiMatch.enableBack = true;
            // hide game time
            if (_match.m_gameTime.remainingTime == IM.Number.max || _match.m_gameTime.m_fakeInfiniteMode)
            {
                m_uiMatch.ShowGameCounterUI(false);
            }

            // The statistics child is created once, together with the first match UI.
            if (!HasChild((int)ViewType.Statistics))
            {
                SetChild((int)ViewType.Statistics, new StatisticsView(this));
            }

            // The net result is that back is allowed only in career and practice leagues, and not
            // while a guide module is active.
            m_uiMatch.enableBack = false;
            // only career and practice can back
            if (this._match.leagueType == LeagueType.LT_CAREER || this._match.leagueType == LeagueType.LT_PRACTISE)
            {
				m_uiMatch.enableBack = true;

				if (Singleton<GuideSystem>.Instance.curModule != null)
				{
					m_uiMatch.enableBack = false;
				}
            }

		}
        else
        {
            Debug.LogError("create match UI failed.");
        }
    }

	protected virtual void CreateUIController()
	{
		GameObject uiController = TryGetObject ("Prefab/GUI/UIController");
		ObjectPoolManager.ResetParent(
			uiController.transform,
			null,
			Vector3.zero,
			Vector3.one);

		uiController.SetActive(true);

		if (uiController != null) {
			// The controller's joystick is handed to the client input manager before the
			// UController reference is stored.
			GameSystem.Instance.mClient.mInputManager.UiJoystick = uiController.GetComponentInChildren<UIJoystick> ();
		} else {
			Debug.Log ("Error -- create UI controller failed.");
		}

        m_uiController = uiController.GetComponentInChildren<UController>();
	}

	// [0]interface
    public virtual bool EnableCheckBallTip()
	{
		// The virtual Enable... flags give default feature switches that subclasses override; the
		// non-virtual ones are fixed here.
		return true;
	}

	// [0]interface
	public virtual bool EnablePlayerTips()
	{
		return true;
	}

	// [0]interface
	public virtual bool EnableMatchTips()
	{
		return false;
	}

	// [0]interface
	public virtual bool EnableAssistTips()
	{
		return true;
	}

	// [0]interface
	public bool EnableMatchAchievement()
	{
		// Achievements and event tips are only on in normal and 1v1-plus matches.
		return (match.matchType == MatchType.MT_NORMAL || match.matchType == MatchType.MT_1V1PLUS) ? true : false;
	}

    public bool EnableEventTip()
    {
        return (match.matchType == MatchType.MT_NORMAL || match.matchType == MatchType.MT_1V1PLUS) ? true : false;
    }

    public bool EnableMatchTop()
    {
        return false;
    }

	// [0]interface
	public virtual bool EnableNPCGoalSound()
	{
		return true;
	}

	// [0]interface
	public virtual bool EnableScreenShotAnim()
	{
		return true;
	}

	// [0]interface
	public virtual bool EnableOpeningShow()
	{
		return true;
	}

	// [0]interface
	public virtual bool EnableGoalShow()
	{
		return true;
	}

	// [0]interface
	public virtual bool EnableAODView()
	{
		return true;
	}
	//////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////
	public virtual void GetOpeningShowAnims(out List<string> anims)
	{
		// Returns the scene's own list for the match's opening-show index, not a copy.
		anims = sceneView.mSceneInfo.openingShows[match.openingShowIndex].Anims;
	}

    public void GetGShowAnims(out List<string> anims)
    {
        // Collects the animation names of every player's goal shows, without duplicates, in
        // first-seen order.
        anims = new List<string>();
        for (int index = 0; index < _match.playerMgr.GetPlayerCount(); ++index)
        {
            Player player = _match.playerMgr.GetPlayerByIndex(index);
            for (int i = 0; i < player.gShowList.Count; ++i)
            {
                uint showID = player.gShowList[i];
                GShowAnimData data = GameSystem.Instance.goalShowConfig.GetAnimDataByID(showID);
                for (int j = 0; j < data.anims.Count; ++j)
                {
                    if (!anims.Contains(data.anims[j]))
                    {
                        anims.Add(data.anims[j]);
                    }
                }
            }
        }
    }

	//////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////
	public void ShowPlayers(bool isShow)
	{
        // Every player from the manager must already have a view, or the Show or Hide call fails.
        for (int index = 0; index < _match.playerMgr.GetPlayerCount(); ++index)
		{
			Player player = _match.playerMgr.GetPlayerByIndex(index);
			if (isShow)
			{
				GetPlayerView(player.index).Show();		 
			}
			else
			{
				GetPlayerView(player.index).Hide();
			} 
		}
	}
	//////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////
	// for sound

	public void OnBroadcast(uint msg_id, uint char_id)
	{
		// Finds the message by ID in the shared config list and writes char_id into that entry;
		// char_id is also used as the speaker's player index.
		MatchMsg match_msg = GameSystem.Instance.matchMsgConfig.matchMsgs.Find(delegate(MatchMsg m)
		{
			return msg_id == m.id;
		});

		if (null == match_msg)
		{
			Debug.LogError("Unable to find msg.");
			return;
		}
		
		match_msg.playerId = char_id;

		Player speaker = _match.playerMgr.GetPlayerByIndex((int)char_id);
		if (m_uiMatch != null)
		{
			// UI broadcast
			if (speaker.m_team.m_side == Team.Side.eHome)
			{
				m_uiMatch.m_msgHomeBlobs.AddNewBlob(match_msg, true);
			}
			else
			{
				m_uiMatch.m_msgAwayBlobs.AddNewBlob(match_msg, false);
			}
		}

		// Sound broadcast
		GetChild<MatchSoundView>((int)ViewType.Sound).OnBroadcast(match_msg, char_id);
	}

	public void PlayMsgSound(MatchMsg msg)
	{
		// Plays a message's sound with character ID 0 and shows no UI blob.
		GetChild<MatchSoundView>((int)ViewType.Sound).OnBroadcast(msg, 0);
	}

	private void _ShowCheckBallIndicator(bool bShow)
	{
		ProfileTool.Begin("_ShowCheckBallIndicator");
		// Created lazily, slightly above the ground at y 0.01, with render queue 2003.
		if(mGoIndicator == null)
		{
			mGoIndicator = TryGetObject("Prefab/indicator/pre_3pt");
			ObjectPoolManager.ResetParent(
				mGoIndicator.transform,
				null,
				Vector3.up*0.01f,
				Vector3.one);
			GameUtils.SetRenderQueue(mGoIndicator, 2003);
			mIndicatorAnim = mGoIndicator.GetComponentInChildren<Animation>();
		}
	
		if(bShow)
		{
			if(!mGoIndicator.activeInHierarchy)
				mGoIndicator.SetActive(true);
			// Showing restarts the indicator animation and the check-ball message; hiding turns
			// off both.
			mIndicatorAnim.Play();
            if (m_uiMatch != null)
            {
                m_uiMatch.ShowMsg(UIMatch.MSGType.eCheckBall, true);
            }

		}
		else
		{
			if(mGoIndicator.activeInHierarchy)
				mGoIndicator.SetActive(false);
            if (m_uiMatch != null)
            {
                m_uiMatch.ShowMsg(UIMatch.MSGType.eCheckBall, false);
            }
		}
		ProfileTool.End();
	}


	protected override void InitPreloadList(out Dictionary<string, int> list)
	{
		// Resource paths mapped to how many instances to prepare. Paths fetched through
		// TryGetObject and ReleaseObject in this class appear here with the same spelling.
		list = new Dictionary<string, int>();

		list.Add("Prefab/Indicator/RebPlacement", 1);
		list.Add("Prefab/Effect/E_Spark1", 2);
		
		list.Add("Prefab/GUI/UIBeginCounter", 1);
		
		list.Add("Prefab/indicator/pre_3pt", 1);
		
		list.Add("Prefab/Camera/OverTime", 1);
		
		list.Add("Prefab/GUI/UIOvertime", 1);
		
		list.Add("prefab/effect/E_Scoretoboard", 3);
		list.Add("prefab/effect/E_Scoretoboard2", 3);
		list.Add("Prefab/GUI/ButtonTalk3", 2);
		list.Add("Prefab/GUI/UIGameOver", 1);
		list.Add("Prefab/GUI/msg/Msg_ExchangeBall", 1);
		list.Add("Prefab/GUI/msg/Msg_double_text_lock", 1);
		list.Add("Prefab/GUI/UIController", 1);
		list.Add("Prefab/GUI/UIMatch", 1);
		list.Add("prefab/effect/Hit_1", 1);

		list.Add("Prefab/Effect/LeaveGround", 2);
		list.Add("prefab/effect/GroundDown", 2);
		
		list.Add("Prefab/DynObject/MatchPoints/Crown", 1);
	

		list.Add("Prefab/GUI/TimerBoard", 1);
		list.Add("Prefab/GUI/ScoreBoard", 2);

		list.Add("Prefab/GUI/msg/Foul_24", 1);
		
		list.Add("Prefab/GUI/msg/Msg_CheckBall", 1);
		
		list.Add("Prefab/GUI/ButtonPause", 1);
	}

	/// <summary>
	/// These three hold the one screenshot animation that is in progress; TweenFinished clears
	/// them.
	/// </summary>
	private GameObject screenNode;

	private Texture2D textrue2D;

	private UITexture screenShotTexture;

	public void ShowScreenShotAmination(UnityEngine.Camera camera)
	{
        // Gated by EnableOpeningShow. A second call while screenNode exists is ignored, so only
        // one runs at a time.
        if (EnableOpeningShow() == false)
        {
            return;
        }
		if (screenNode != null)
		{
			return;
		}
		if (camera != null) 
		{
			textrue2D = ScreenShotUtil.Screenshot(camera);

			screenNode = new GameObject("screenNode");
			screenNode.transform.parent = UIManager.Instance.m_uiRootBasePanel.transform;
			screenShotTexture = screenNode.AddComponent<UITexture>();
			screenShotTexture.width = textrue2D.width;
			screenShotTexture.height = textrue2D.height;
			screenShotTexture.mainTexture = textrue2D;
			screenNode.transform.localScale = Vector3.one;

			// Shrinks the screenshot to 0.1 scale over 0.7 seconds with ease-in, then cleans up.
			TweenScale tween = TweenScale.Begin(screenNode, 0.7f, new Vector3(0.1f,0.1f,1f ));
			tween.SetOnFinished(this.TweenFinished);
			tween.method = UITweener.Method.EaseIn;
		}
	}

	void TweenFinished()
	{
		// The texture goes back to RenderCache and the fields are nulled, so the next screenshot
		// call is accepted.
		UnityEngine.Object.Destroy(screenNode);
		UnityEngine.Object.Destroy(screenShotTexture);
		Singleton<RenderCache>.Instance.FreeTexture(textrue2D);
		screenNode = null;
		textrue2D = null;
		screenShotTexture = null;
	}
	//////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////
	// interface for coroutines
	// StartCoroutine
	public void StartCoroutine(IEnumerator coroutine)
	{
		// Coroutines run on GameSystem's engine framework object; StopCoroutine ignores null
		// handles.
		GameSystem.Instance.mEngineFramework.StartCoroutine(coroutine);
	}

	// StartCoroutine with return
	public Coroutine StartCoroutineWithReturn(IEnumerator coroutine)
	{
		return GameSystem.Instance.mEngineFramework.StartCoroutine(coroutine);
	}

	// StopCoroutine
	public void StopCoroutine(Coroutine coroutine)
	{
		if (coroutine != null)
		{
			GameSystem.Instance.mEngineFramework.StopCoroutine(coroutine);
		}
	} 

    public virtual Team GetWinTeam()
    {
        // The higher score wins.
        if (match.m_homeScore > match.m_awayScore)
        {
            return match.m_homeTeam;
        }
        else if (match.m_awayScore > match.m_homeScore)
        {
            return match.m_awayTeam;
        }
        else
        {
            // On a tie: bullfight gives the win to the main role's rival team, PVP to the main
            // role's team, and a home main role loses to the away team. For an away main role, an
            // unfinished first practice PvE lets the away (own) team win; otherwise home wins.
            Player player = match.GetMainRole(Singleton<MainPlayer>.Instance.AccountID);
            if (match.matchType == MatchType.MT_BULLFIGHT)
                return player.rivalTeam;
            
			if(match.m_config.isPVP)
			{
				return player.m_team;
			}
			if (player.m_team == match.m_homeTeam)
            {
                return match.m_awayTeam;
            }
			else
			{
				if (match.leagueType == LeagueType.LT_PRACTISE
					&& !Singleton<MainPlayer>.Instance.IsPractisePveCompleted(1))
				{
					if (player.m_team == match.m_homeTeam)
					{
						return match.m_homeTeam;
					}
					else
					{
						return match.m_awayTeam;
					}
				}
				else if (player.m_team == match.m_homeTeam)
                {
                    return match.m_awayTeam;
                }
                else
                {
                    return match.m_homeTeam;
                }
            }
        }
    }

    public Team GetLoseTeam()
    {
        // Any result other than the home team makes home the loser.
        if (GetWinTeam() == match.m_homeTeam)
        {
            return match.m_awayTeam;
        }
        return match.m_homeTeam;
    }

    public void InitStatisticsView()
    {
        // The statistics child exists only after CreateCustomGUI has created it.
        GetChild<StatisticsView>((int)ViewType.Statistics).InitAllStatisticsData();
    }

    public void UpdateStatisticsView()
    {
        GetChild<StatisticsView>((int)ViewType.Statistics).UpdateStatistics(false);
    }

    public virtual bool EnableShowChangeBallMsg()
    {
        // Subclasses can turn off the exchange-ball message in OnSwitchRole.
        return true;
    }
}
