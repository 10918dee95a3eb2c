/*
 * Shows the simulated basketball in a match. It instantiates the ball prefab and listens to the
 * UBasketball and the match state machine, turning their events into parenting, position snaps and
 * spin settings held in _rotateAxis and _angleSpeed. Each frame, OnUpdate places any pending state
 * effect, toggles the spark flash and steers passes and alley-oops toward the catcher.
 * OnLateUpdate then replays shot flight from a cloned solution, replays loose-ball flight through
 * the lose-ball simulator, applies spin and lays the shadow on the ground. The event handlers
 * write _time, _initPos and _initVec, and the update loops read them, so each flight restarts from
 * what a handler last stored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BallView : ViewBase, SparkEffect.ISparkTarget, MatchStateMachine.IListener, UBasketball.IListener
{
    /// <summary>
    /// Includes the ball id, so ball 3 is shown as "BallView(3)".
    /// </summary>
    public override string name { get { return string.Format("BallView({0})", _ball.m_id); } }

    public UBasketball ball { get { return _ball; } }
    public GameObject gameObject { get { return _gameObject; } }

	const float FLY_VIEW_SPEED_SCALE = 0.91f;
    private UBasketball _ball;
	private MatchView _matchView;
    private GameObject _gameObject;
	private Transform _shadow;
    /// <summary>
    /// Seconds elapsed in the current replayed flight. They are reset by tipoff, shoot-solution and
    /// rebounding events, and held at zero in OnUpdate while a player owns the ball.
    /// </summary>
    private float _time, _prevTime;
	/// <summary>
	/// Start position and velocity passed to the lose-ball simulator in OnLateUpdate. Several
	/// events copy them from the ball, and a new shot copies the solution's final velocity and
	/// position.
	/// </summary>
	private IM.Vector3 _initVec, _initPos;
	private BallStateEffect _stateEffect;
	/// <summary>
	/// Spin rate, applied as _angleSpeed * deltaTime * 150 degrees per frame. For example, 2 at
	/// 0.02 s gives 6 degrees.
	/// </summary>
	private float _angleSpeed;
	Vector3 _rotateAxis;
	private Material m_matOrig = null;
    /// <summary>
    /// Sampled shot positions used only for debug lines. They are rebuilt lazily when
    /// m_bShootCurveKeysDirty is set.
    /// </summary>
    private List<Vector3> m_shootCurveKeys = new List<Vector3>();
	private SparkEffect m_sparkEffect = null;
	private bool m_bShootCurveKeysDirty = false;
	private bool m_debugSuccess = false;

    public BallView(UBasketball ball, SceneView sceneView)
        : base(0)
    {
        this._ball = ball;
		_matchView = sceneView.matchView;

		_gameObject = UnityEngine.Object.Instantiate(Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/DynObject/basketBall"
			, true, ResourceTag.Match)) as GameObject;
        _gameObject.SetActive(true);
        _shadow = GameUtils.FindChildRecursive(_gameObject.transform, "Shadow");
		// Captured before any spark swap so that RestoreMaterial can put the ball's own material
		// back.
		m_matOrig = _gameObject.GetComponent<Renderer>().material;
		Shader shader = Shader.Find("Unlit/Color");
		Material effectSparkMaterial = new Material(shader);
		// The spark effect receives this view as its target and calls back through
		// SetSparkMaterial and RestoreMaterial.
		m_sparkEffect = new SparkEffect(effectSparkMaterial, this, 0.25f);

		// Subscribed here rather than in RegisterListeners, and removed again in
		// UnregisterListeners.
		_matchView.match.mCurScene.mBasket.onGoal += OnGoal;
    }

	#region SparkEffect.ISparkTarget
	void SparkEffect.ISparkTarget.RestoreMaterial()
	{
		if(gameObject != null)
		{
			gameObject.GetComponent<Renderer>().material = m_matOrig;
		}
	}
	void SparkEffect.ISparkTarget.SetSparkMaterial(Material mat)
	{
		if(gameObject != null)
		{
			gameObject.GetComponent<Renderer>().material = mat;
		}
	}
	#endregion

	#region UBasketball.IListener
	/// <summary>
	/// Moves the owner indicator from the old player to the new one. It parents the ball to the
	/// catch node when catching and to the hold node otherwise, resets its local position and
	/// scale, and stops spin.
	/// </summary>
	void UBasketball.IListener.OnOwnerChanged(Player prevOwner, Player curOwner, bool bCatchBall)
	{
		if(prevOwner != null)
		{
			_matchView.GetPlayerView(prevOwner.index).ShowBallOwnerIndicator(false);
        }

		if(curOwner != null)
		{
			PlayerView view = _matchView.GetPlayerView(curOwner.index);
			view.ShowBallOwnerIndicator(true);

			_gameObject.transform.parent = bCatchBall ? view.model.catchBall : view.model.ball;
			_gameObject.transform.localPosition = Vector3.zero;
			_gameObject.transform.localScale = Vector3.one;

			_angleSpeed = 0;
		}
	}
	void UBasketball.IListener.OnShootSolutionAssigned()
	{
		// Restarting the clock makes OnLateUpdate replay the new solution from its beginning. The
		// dirty flag asks the debug drawer to resample the curve.
		_time = _prevTime = 0f;
		m_bShootCurveKeysDirty = (_ball.m_shootSolution != null);
	}
    #endregion
    #region UBasketball.IListener
    void UBasketball.IListener.OnPositioned()
    {
		_gameObject.transform.position = _ball.position;
    }

    void UBasketball.IListener.OnTipoff()
    {
		_initPos = _ball.initPos;
        _initVec = _ball.initVel;
		_time = 0f;
   }

	void UBasketball.IListener.OnShoot()
	{
		// Snaps the view to the shooter's hand node, where the replayed arc also begins.
		_gameObject.transform.position = _matchView.GetPlayerView(_ball.m_actor.index).model.ball.position;

		if(_ball.m_shootSolution != null)
        {
			// The cross product with up gives a horizontal axis perpendicular to the line toward
			// the rim. The launch speed becomes the spin rate.
			_rotateAxis = Vector3.Cross(_matchView.match.mCurScene.mBasket.m_rim.center - _ball.m_shootSolution.m_vStartPos, Vector3.up);
			_angleSpeed = (float)_ball.m_shootSolution.m_vInitVel.magnitude;
        }
    }
	void UBasketball.IListener.OnDunk()
	{
		// A dunk that has not scored spins about the reversed launch velocity, and a scored dunk
		// shakes the camera instead. Both cases then store the launch state.
		if(_ball.m_bGoal == false)
		{
            Debug.LogWarning("OnDunk");
			_rotateAxis = Vector3.Cross(-_ball.initVel, Vector3.up);
			_angleSpeed = (float)_ball.initVel.magnitude;
        }
		else
		{
			_matchView.m_cam.Shake();
        }
		_initVec = _ball.initVel;
		_initPos = _ball.initPos;
    }
	void UBasketball.IListener.OnRebound()
	{
    }
	void UBasketball.IListener.OnHitGround(int bounceCount)
	{
		// Halves spin only while the result stays above 1.5. So 8 becomes 4 and then 2, and a rate
		// of 3 or less is kept.
		if(_angleSpeed / 2 > 1.5f)
		{
			_angleSpeed /= 2;
        }
    }

	void UBasketball.IListener.OnRimCollision(IM.Vector3 vecDelta)
	{
		_rotateAxis = Vector3.Cross(vecDelta, Vector3.up);
		// The rate comes from the shot's launch speed when a solution exists, otherwise from the
		// hit delta, and is then halved. A launch speed of 8 gives 4.
		if(_ball.m_shootSolution != null)
		{
			_angleSpeed = (float)_ball.m_shootSolution.m_vInitVel.magnitude;
        }
		else
		{
			_angleSpeed = (float)vecDelta.magnitude;
        }

		_angleSpeed = _angleSpeed / 2;
   }

	void UBasketball.IListener.OnBackboardCollision(IM.Vector3 vecDelta)
	{
        Debug.LogWarning("OnBackboardCollision");
		_rotateAxis = Vector3.Cross(vecDelta, Vector3.up);
		_angleSpeed = (float)_ball.m_shootSolution.m_vInitVel.magnitude;
    }

	void UBasketball.IListener.OnRimCircle(IM.Vector3 vecDelta, ShootSolution.CurveType circleType)
	{
        // A plain circle spins about the reversed horizontal axis at half rate. CentrifugalCircle1
        // spins about down, and any other curve type about up, both at quarter rate.
        if (circleType == ShootSolution.CurveType.Circle)
        {
            _rotateAxis = -Vector3.Cross(vecDelta, Vector3.up);
            _angleSpeed = (float)(vecDelta.magnitude / new IM.Number(0, 123)) / 2;
        }
		else if(circleType == ShootSolution.CurveType.CentrifugalCircle1)
		{
			_rotateAxis = Vector3.down;
			_angleSpeed = (float)(vecDelta.magnitude / new IM.Number(0, 123)) / 4;
        }
		else
		{
			_rotateAxis = Vector3.up;
			_angleSpeed = (float)(vecDelta.magnitude / new IM.Number(0, 123)) / 4;
        }
    }

	void UBasketball.IListener.OnBlock(Player blocker)
	{
		// Without a grab, the ball jumps to the recorded block position. With a grab, it sits at
		// the origin of its current parent.
		PlayerState_Block state = blocker.m_StateMachine.GetState(PlayerState.State.eBlock) as PlayerState_Block;
		if(!state.BlockAndGrabBall)
		{
			gameObject.transform.position = state.ballPosOnBlock;
		}
		else
		{
			gameObject.transform.localPosition = Vector3.zero;
		}

		// A successful block shakes the gamepad and plays a pooled hit effect.
		if(state.m_success)
		{
			GameSystem.Instance.mClient.mInputManager.SetGamepadShake();

			GameObject go = _matchView.TryGetObject("prefab/effect/Hit_1");

			if(!state.BlockAndGrabBall)
			{
				ObjectPoolManager.ResetParent(go.transform, null, state.ballPosOnBlock, Vector3.one);
			}
			else
			{
				// When grabbing, the effect is placed at the ball node sampled one animation frame
				// before the "OnBlock" key. At 30 fps that is 1/30 s earlier.
				var playInfo = blocker.animMgr.GetPlayInfo(state.curAction);
				var keytime = blocker.GetAnimKeyFrameTime(PlayerState.State.eBlock, state.curAction, "OnBlock");
				var interval = IM.Number.one / blocker.animMgr.GetFrameRate(state.curAction);
				keytime -= interval;

				IM.Vector3 worldPos;
				blocker.animMgr.GetWorldNodePos(SampleNode.Ball, playInfo, keytime, out worldPos);
				ObjectPoolManager.ResetParent(go.transform, null, worldPos, Vector3.one);
			}
			
			go.SetActive(true);
			go.name = "prefab/effect/Hit_1";
			go.GetComponentInChildren<ParticleSystem>().Play();

			// The self-destroy component is added only if missing and is always given the match
			// view.
			UEffectSelfDestroy script = go.GetComponent<UEffectSelfDestroy>();
			if(script == null)
			{
				script = go.AddComponent<UEffectSelfDestroy>();
			}
			script.matchView = _matchView;
		}

		_initPos = ball.initPos;
		_initVec = ball.initVel;
	}

	void UBasketball.IListener.OnPass()
	{
		// Caches the vertical velocity and gravity that _PassToTarget integrates each frame.
		_vertVel = (float)_ball.verticalVel;
		_gravity = (float)_ball.gravity;

		Vector3 passDir = GameUtils.HorizonalNormalized(ball.m_catcher.position, ball.m_passer.position);
		// Cross(up, passDir) is horizontal and perpendicular to the pass, so the ball rolls toward
		// the catcher at half the pass speed.
		_rotateAxis = Vector3.Cross(Vector3.up, passDir);
		_angleSpeed = (float)ball.m_passSpeed * 0.5f;
	}

	void UBasketball.IListener.OnCatch()
	{
		_angleSpeed = 0;
		// Divides out the owner's scale so the ball reads 1.2 times its size. An owner scale of
		// 1.2 gives a local scale of 1.
		gameObject.transform.localScale = (Vector3)(IM.Vector3.one / _ball.m_owner.scale) * 1.2f;
	}

	void UBasketball.IListener.OnGrab()
	{
		_angleSpeed = 0;
		gameObject.transform.localScale = (Vector3)(IM.Vector3.one / _ball.m_owner.scale) * 1.2f;
	}

	void UBasketball.IListener.OnDrop()
	{
		// Only a parented ball is detached. With no parent, localPosition is a world position, so
		// the ball moves to the world origin.
		if(_gameObject.transform.parent != null)
		{
			_gameObject.transform.parent = null;
			_gameObject.transform.localPosition = Vector3.zero;
			_gameObject.transform.localRotation = Quaternion.identity;
		}
	}

	void UBasketball.IListener.OnLoseBallStop()
	{
		_angleSpeed = 0;
	}

	void UBasketball.IListener.OnLoseBall()
	{
		_rotateAxis = Vector3.Cross(Vector3.up, ball.initVel.normalized);
		_angleSpeed = (float)ball.initVel.magnitude * 2;
		_initPos = _ball.initPos;
		_initVec = _ball.initVel;
	}

	void UBasketball.IListener.OnReset()
	{
		if(_gameObject.transform.parent != null)
		{
			Debug.Log("BallView.Reset");
			_gameObject.transform.parent = null;
			_gameObject.transform.localPosition = Vector3.zero;
			_gameObject.transform.localRotation = Quaternion.identity;
		}
	}

	void UBasketball.IListener.OnMissCatch()
	{
		_initPos = _ball.initPos;
		_initVec = _ball.initVel;
	}

	void UBasketball.IListener.OnInterception()
	{
		_initPos = _ball.initPos;
		_initVec = _ball.initVel;
	}

	void UBasketball.IListener.OnReboundingBall()
	{
		_time = _prevTime = 0f;
		_initPos = _ball.initPos;
		_initVec = _ball.initVel;
	}
    #endregion

	#region MatchStateMachine.IListener
	/// <summary>
	/// Hides a loose ball during close-up, overtime, opening, game-over and rule screens. A held
	/// ball stays visible with its player.
	/// </summary>
	void MatchStateMachine.IListener.OnEnterState(MatchState lastState, MatchState state)
	{
		MatchState.State s = state.m_eState;

		if( s == MatchState.State.ePlayerCloseUp ||
			s == MatchState.State.eOverTime ||
			s == MatchState.State.eOpening ||
			s == MatchState.State.eOver ||
			s == MatchState.State.eShowRule)
		{
            if (_ball.m_owner == null)
            {
                _gameObject.SetActive(false);
            }
		}
	}

	void MatchStateMachine.IListener.OnExitState(MatchState state)
	{
		MatchState.State s = state.m_eState;
		if( s == MatchState.State.ePlayerCloseUp ||
			s == MatchState.State.eOverTime ||
			s == MatchState.State.eOpening ||
			s == MatchState.State.eOver ||
			s == MatchState.State.eShowRule)
		{
			// Shows the ball on leaving any of those states, whether or not it was hidden.
			_gameObject.SetActive(true);
		}
	}
	#endregion

    /// <summary>
    /// Reattaches the ball to its owner's hold node, or places it at the simulated position when it
    /// is loose.
    /// </summary>
    protected override void OnEnable()
    {
		if(_ball.m_owner != null)
		{
			Debug.LogFormat("BallView.OnEnable, owner:{0}", _ball.m_owner.m_id);
			gameObject.transform.parent = _matchView.GetPlayerView(_ball.m_owner.index).model.ball;
			gameObject.transform.localPosition = Vector3.zero;
		}
		else
		{
			Debug.Log("BallView.OnEnable, owner:null");
			gameObject.transform.position = _ball.position;
		}
    }
    protected override void RegisterListeners()
    {
        // Registered at visual priority on the ball.
        _ball.AddListener(this, UBasketball.ListenerPriority.eVisual);
        _matchView.match.m_stateMachine.AddListener(this);
    }
    protected override void UnregisterListeners()
    {
		_matchView.match.m_stateMachine.RemoveListener(this);
		_matchView.match.mCurScene.mBasket.onGoal -= OnGoal;
		_ball.RemoveListener(this);
    }

	/// <summary>
	/// Returns any spawned effect to the pool before replacing it. The new effect is only spawned
	/// in OnUpdate once the ball reaches its target state.
	/// </summary>
	public void SetEffect(BallState state, string vpath)
	{
		if (_stateEffect != null)
		{
			if (_stateEffect.goEffect != null)
			{
				ObjectPoolManager.Instance.Release(_stateEffect.goEffect, string.Empty, ObjectPoolManager.PoolLifeTime.Free);
			}
			_stateEffect = null;
		}
		_stateEffect = new BallStateEffect(state, vpath);
	}

	/// <summary>
	/// Turns the basket's ballRoot about up by 90 degrees minus atan(z/x) of the final velocity,
	/// converted to degrees. Equal x and z give 45 degrees. A zero x returns early, before the
	/// division.
	/// </summary>
	void SetRootRotation()
	{
		var basket = _matchView.sceneView.basketView.gameObject;
        Transform axle = basket.transform.FindChild("ballRoot");

		if (_ball.m_shootSolution.m_vFinVel.x == (IM.Number)0)
		{
			return;
		}
		axle.transform.localRotation = (Quaternion)IM.Quaternion.AngleAxis((IM.Math.PI / (IM.Number)2 - IM.Math.Atan(_ball.m_shootSolution.m_vFinVel.z / _ball.m_shootSolution.m_vFinVel.x)) / IM.Math.PI * (IM.Number)180, IM.Vector3.up);
	}

	private float GetAnimationStartTime(string str)
	{
		return 0;
	}

	/// <summary>
	/// Returns 2 for "ballCircle", 0.8 for "ballBounce" and 1 otherwise. The logged values do not
	/// affect the result.
	/// </summary>
	private float GetAnimationSpeed(string str)
	{
		if (_ball.m_shootSolution != null)
			Debug.LogFormat("circle init |vec|{0}", _ball.m_shootSolution.m_vFinVel.magnitude);

		var radius = GameSystem.Instance.mClient.mCurMatch.mCurScene.mBasket.m_rim.radius - _ball.m_ballRadius;
		Debug.LogFormat("circle vec{0}", (IM.Number)2 * IM.Math.PI * radius * radius);
        if (str == "ballCircle")
        {
            return 2f;
        }
        else if (str == "ballBounce")
        {
            return 0.8f;
        }
        else
        {
            return 1f;
        }
	}

    /// <summary>
    /// Samples the shot every kDelta of fixed-point time. Past the solution's own duration, it
    /// falls back to the completed last parabola, offset by that duration. Sampling stops once time
    /// exceeds both durations added together.
    /// </summary>
    private void _BuildShootCurves()
    {
        ProfileTool.Begin("_BuildShootCurves");
        m_shootCurveKeys.Clear();
        if (_ball.m_shootSolution != null)
        {
			IM.Number fTime = IM.Number.zero;
			IM.Number kDelta = new IM.Number(0, 10);
			IM.Vector3 vecPos;
			ShootSolution.SShootCurve lastParaCurve = _ball.CompleteLastCurve();
			while(true)
            {
				if(!_ball.m_shootSolution.GetPosition(fTime, out vecPos))
				{
					vecPos = lastParaCurve.GetPosition(fTime - _ball.m_shootSolution.m_fTime);
				}
                m_shootCurveKeys.Add(vecPos);
                fTime += kDelta;
				if(fTime > _ball.m_shootSolution.m_fTime + lastParaCurve.fTime)
				{
					break;
				}
            }

            // Records whether the shot scores, which picks the debug line colour.
            m_debugSuccess = _ball.m_shootSolution.m_bSuccess;
        }
        ProfileTool.End();
    }

    /// <summary>
    /// Draws one segment between each pair of neighbouring keys, red for a scoring shot and green
    /// otherwise. Fewer than two keys draw nothing.
    /// </summary>
    private void _DrawShootSolution()
    {
        if (m_bShootCurveKeysDirty)
        {
            _BuildShootCurves();
            m_bShootCurveKeysDirty = false;
        }

        int nCount = m_shootCurveKeys.Count;
        for (int i = 0; i != nCount; ++i)
        {
            if (i + 1 >= nCount)
            {
                break;
            }
            Debug.DrawLine(m_shootCurveKeys[i], m_shootCurveKeys[i + 1], m_debugSuccess ? Color.red : Color.green);
        }
    }

	/// <summary>
	/// Skips the default curve and steps through the parabola in 100 equal parts. The do-while
	/// draws at least one segment.
	/// </summary>
	private void _DrawShootParaCurve()
	{
		var shootParaCurve = _ball.m_shootParaCurve;
		if (shootParaCurve.Equals(ShootSolution.SShootCurve.m_default))
		{
			return;
		}

		IM.Number fTime = IM.Number.zero;
		IM.Number kDelta = _ball.m_shootParaCurve.fTime / 100;
		IM.Number fTimeNext = fTime + kDelta;
		do
		{
			var startPos = _ball.m_shootParaCurve.GetPosition(fTime);
			var toPos = _ball.m_shootParaCurve.GetPosition(fTimeNext);
			Debug.DrawLine(startPos, toPos, Color.black);
			fTime = fTimeNext;
			fTimeNext = fTimeNext + kDelta;
		} while (fTimeNext <= _ball.m_shootParaCurve.fTime);
	}

	public void SetShadow(bool isOpen)
	{
		_shadow.gameObject.SetActive(isOpen);
    }

    protected override void OnDestroy()
    {
        if(_gameObject != null)
        {
            GameObject.Destroy(_gameObject);
        }
    }

    protected override void OnUpdate(float deltaTime)
    {
		if (_stateEffect != null)
		{
			// Spawns the effect once, when the ball enters the target state. Its finish callback
			// releases it and clears _stateEffect.
			if (_ball.m_ballState == _stateEffect.targetState && _stateEffect.goEffect == null)
			{
				_stateEffect.goEffect = ObjectPoolManager.Instance.TryGetObject(_stateEffect.strEffect, ObjectPoolManager.PoolLifeTime.Free, 1, false);

				var uEffectSelfDestorySelf = _stateEffect.goEffect.GetComponent<UEffectSelfDestroy>();
				if (uEffectSelfDestorySelf == null)
				{
					uEffectSelfDestorySelf = _stateEffect.goEffect.AddComponent<UEffectSelfDestroy>();
				}
				uEffectSelfDestorySelf.onFinish = (go) =>
				{
					ObjectPoolManager.Instance.Release(_stateEffect.goEffect, string.Empty, ObjectPoolManager.PoolLifeTime.Free);

					_stateEffect = null;
				};
				_stateEffect.goEffect.SetActive(true);
			}
			// Keeps the effect on the ball every frame.
			if (_stateEffect.goEffect != null)
			{
				_stateEffect.goEffect.transform.position = _gameObject.transform.position;
			}
		}

		// Frequent sparking runs only while the ball is lost, rebounding or idle.
		if (_ball.m_ballState == BallState.eLoseBall
			|| _ball.m_ballState == BallState.eRebound
			|| _ball.m_ballState == BallState.eIdle)
		{
			m_sparkEffect.EnableFreqSpark(true);
		}
		else
		{
			m_sparkEffect.EnableFreqSpark(false);
		}
		if(m_sparkEffect != null)
		{
			m_sparkEffect.Update(deltaTime);
		}

		if (_ball.m_special)
		{
			// Writes to sharedMaterial, so every renderer sharing that material turns green.
			_gameObject.transform.GetComponent<Renderer>().sharedMaterial.color = Color.green;
		}

        if (_ball.m_ballState == BallState.eUseBall_Pass)
        {
			// When nobody intercepts, the ball steers toward where the catcher's catch animation
			// begins, and an interception steers it to the intercept point.
			if (_ball.m_interceptor == null)
			{
				Player catcher = _ball.m_catcher;
				PlayerState_Catch catchState = catcher.m_StateMachine.GetState(PlayerState.State.eCatch) as PlayerState_Catch;
                if (catcher.m_catchHelper.catchAnimType == CatchHelper.CatchAnimType.eNone)
                {
                    // This return leaves OnUpdate entirely, so the owner check that resets _time
                    // is skipped this frame.
                    return;
                }
                string catchAnimName = catchState.m_mapAnimType[catcher.m_catchHelper.catchAnimType];
                IM.Vector3 targetPos;
                IM.Number passTimeChange;

                bool bValid = catcher.m_catchHelper.GetCatchAnimBeginPos(catchAnimName, out targetPos, out passTimeChange);
                if (bValid)
                {
                    _PassToTarget(targetPos, deltaTime);
                }
			}
			else
			{
				_PassToTarget(_ball.m_interceptedPos, deltaTime);
			}
        }
        else if (_ball.m_ballState == BallState.eUseBall_Alleyoop)
        {
            var player = _ball.m_catcher;
            var state = player.m_StateMachine.GetState(PlayerState.State.aAlleyoopDunk) as PlayerState_AlleyoopDunk;
			var playInfo = player.animMgr.GetPlayInfo(state.curAction);
			IM.Number keyFrameTime = IM.Number.zero;
			// The alley-oop target is the ball node sampled at "OnCatchBall" after a successful
			// catch, or at "OnCatch" otherwise.
			if(state.CatchBallSucess)
			{
				keyFrameTime = player.GetAnimKeyFrameTime(PlayerState.State.aAlleyoopDunk, state.curAction, "OnCatchBall");
			}
			else
			{
				keyFrameTime = player.GetAnimKeyFrameTime(PlayerState.State.eCatch, state.curAction, "OnCatch");
			}
			IM.Vector3 curPos;
			player.animMgr.GetWorldNodePos(SampleNode.Ball, playInfo, keyFrameTime, out curPos);
			_PassToTarget(curPos, deltaTime);
        }

		if(_ball.m_owner != null)
		{
			_time = 0;
		}
    }

    protected override void OnLateUpdate(float deltaTime)
    {
		if (_gameObject == null)
			return;

        // Dropping the local clone once the ball has no solution makes the next shot clone afresh.
        if (_ball.m_shootSolution == null)
        {
            m_shootSolution = null;
        }
        // 出手飞行
        if (_ball.m_ballState == BallState.eUseBall_Shoot || _ball.m_ballState == BallState.eOnBasket)
        {
            if (_ball.m_shootSolution != null && _ball.m_owner == null)
            {
                // Cloned once per shot, with the start replaced by the drawn hand position so the
                // visible arc begins where the ball is shown.
                if (m_shootSolution == null)
                {
					m_shootSolution = _ball.m_shootSolution.Clone();
					Vector3 startPos = _matchView.GetPlayerView(_ball.m_actor.index).model.ball.position;
					m_shootSolution.m_vStartPos = Convert(startPos);
					_initVec = m_shootSolution.m_vFinVel;
					_initPos = m_shootSolution.m_vFinPos;
                }

				_prevTime = _time;
				_time += deltaTime;
				// Converts seconds to fixed-point at 1024 raw units per second, so 0.5 s becomes
				// 512. The position is taken at the previous frame's time.
				IM.Number prevTimeRaw = IM.Number.Raw((int)(_prevTime * 1024));
				IM.Vector3 curPos;
				if(m_shootSolution.GetPosition(prevTimeRaw, out curPos))
				{
					_gameObject.transform.position = curPos;
				}
            }
        }

		if(_ball.m_owner == null)
		{
			// Shots with a solution, passes and alley-oops are positioned elsewhere, so these
			// branches leave the ball alone.
			if(_ball.m_ballState == BallState.eUseBall_Shoot && _ball.m_shootSolution != null)
			{
			}
            else if (_ball.m_ballState == BallState.eUseBall_Pass || _ball.m_ballState == BallState.eUseBall_Alleyoop)
            {
            }
			else
			{
				Vector3 lastPos = _gameObject.transform.position;
				Vector3 curPos = _ball.position;
				float speed = 10.0f;
				// Fallback speed for MoveTowards, replaced by the current speed while a simulator
				// runs.
				if(_ball.m_ballState == BallState.eLoseBall || _ball.m_ballState == BallState.eRebound)
				{
					if(_ball.m_loseBallSimulator != null)
					{
						speed = (float)_ball.curVel.magnitude;
					}
				}
				if(_ball.m_shootSolution == null && _ball.curVel != IM.Vector3.zero)
				{
					if(_ball.m_ballState == BallState.eLoseBall || _ball.m_ballState == BallState.eRebound)
					{
						if(_ball.m_loseBallSimulator != null)
						{
							_prevTime = _time;
							_time += deltaTime;
							// Above ground, the ball follows the simulator from the stored launch
							// state between the previous and current times, clamped into the
							// ground zone. At or below radius height, it slides toward the
							// simulated position.
							if(_ball.position.y > _ball.m_ballRadius)
							{
								IM.Number prevTimeRaw = IM.Number.Raw((int)(_prevTime * 1024));
								IM.Number curTimeRaw = IM.Number.Raw((int)(_time * 1024));
								IM.Vector3 vecPos =  _ball.m_loseBallSimulator.DoSimulate(_initPos, _initVec, prevTimeRaw, curTimeRaw).vecPos;
								_ball.match.mCurScene.mGround.BoundInZone(ref vecPos);
								gameObject.transform.position = vecPos;
							}
							else
							{
								gameObject.transform.position = Vector3.MoveTowards(lastPos, curPos, speed * Time.deltaTime);
							}
						}
					}
				}
			}
        }

		// Spin continues unless a lost ball has come to rest.
		if(_ball.curVel != IM.Vector3.zero
			|| _ball.m_ballState != BallState.eLoseBall)
		{
			_gameObject.transform.Rotate(_rotateAxis, _angleSpeed * deltaTime * 150, Space.World);
		}

		Vector3 ballPos = _gameObject.transform.position;
		GameMatch curMatch = GameSystem.Instance.mClient.mCurMatch;
		if (curMatch != null && curMatch.mCurScene.mGround != null)
		{
			// The shadow sits 0.04 above the ground centre height, directly under the ball, and
			// faces up.
			_shadow.position = new Vector3(ballPos.x
						, (float)curMatch.mCurScene.mGround.mCenter.y + 0.04f
						, ballPos.z);
			_shadow.forward = Vector3.up;
		}
    }

	void OnGoal(UBasket basket, UBasketball ball)
	{
		// Halves spin whenever a goal is scored.
		_angleSpeed = _angleSpeed / 2;
	}

	/// <summary>
	/// Moves the ball horizontally toward the target and integrates its vertical motion. Horizontal
	/// speed is min(distance / deltaTime, pass speed), so it never overshoots. For example, 0.1 m
	/// at 0.02 s gives 5, and a pass speed of 8 yields 5.
	/// </summary>
	private void _PassToTarget(Vector3 target, float deltaTime)
	{
		Vector3 pos = gameObject.transform.position;
		Vector3 direction = target - pos;
		direction.y = 0;
		float distance = direction.magnitude;
		if(Mathf.Approximately(distance, 0))
		{
			return;
		}

		Vector3 dirNormal = direction / distance;
		float speed = Mathf.Min(distance / deltaTime, (float)_ball.m_passSpeed);
		Vector3 velToTarget = new Vector3(dirNormal.x * speed, (float)_vertVel, dirNormal.z * speed);

		pos = pos + velToTarget * deltaTime + 0.5f * new Vector3(0, _gravity, 0) * deltaTime * deltaTime;
		gameObject.transform.position = pos;

		// Flips the vertical velocity when the falling ball comes within 0.1 of the ground, which
		// makes ground passes bounce.
		if(pos.y - (float)_ball.m_ballRadius <= 0.1f && _vertVel <= 0)
		{
			_vertVel = -_vertVel;
		}

		// Gravity is re-solved on the falling half of high passes and on the rising half of ground
		// passes. It is then clamped so it never points upward.
		if(ball.passType == UBasketball.PassType.High && _vertVel <= 0)
		{
			_gravity = FineTuneGravity(target);
		}
		else if(_ball.passType == UBasketball.PassType.Ground && _vertVel >= 0)
		{
			_gravity = FineTuneGravity(target);
		}

		_gravity = Mathf.Min(0, _gravity);

		_vertVel += _gravity * deltaTime;
	}

	/// <summary>
	/// Solves heightDiff = v*t + g*t²/2 for g, with t being horizontal distance divided by pass
	/// speed. A distance of 4 at speed 8 gives t = 0.5. A drop of 1 with v = 0 then gives g = -8.
	/// When t² is near zero, it returns 0.
	/// </summary>
	private float FineTuneGravity(Vector3 target)
	{
		float distance = GameUtils.HorizonalDistance(target, gameObject.transform.position);
		float time = distance / (float)_ball.m_passSpeed;
		float time2 = time * time;
		if(Mathf.Approximately(time2, 0))
		{
			return 0;
		}
		float heightDiff = target.y - gameObject.transform.position.y;
		float g = (heightDiff - _vertVel * time) * 2 / time2;
		return (float)g;
	}

	//velocity
	private float _vertVel;
	//acceleration
	private float _gravity;

	//temp
	private ShootSolution m_shootSolution;

	/// <summary>
	/// Rounds each axis to fixed-point raw units at 1024 per unit, so 1.5 becomes 1536.
	/// </summary>
	private static IM.Vector3 Convert(Vector3 vec)
	{
		IM.Vector3 v = new IM.Vector3();
		v.x.raw = Mathf.RoundToInt(vec.x * 1024);
		v.y.raw = Mathf.RoundToInt(vec.y * 1024);
		v.z.raw = Mathf.RoundToInt(vec.z * 1024);
		return v;
	}
}
