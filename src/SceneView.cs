/*
 * Drives the scene-level visuals of a match. It owns one child view for the basket and one for
 * each ball, follows ball creation and destruction from the game scene, and toggles ball shadows
 * as match states change. Once the scene named by the match's scene resource is active, it parses
 * the ending camera setup, sets the render order of the court and its lines, and spawns audience
 * models with a batched shadow layer. Listeners are added and removed in pairs on the game scene
 * and the state machine. Debug gizmos draw the road-path sectors around the basket.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using telnorix.proto.msg;

public class SceneView : ViewBase, MatchStateMachine.IListener, GameScene.IListener
{
    /// <summary>
    /// Child slot layout: slot 0 holds the basket view, and a ball with id n sits in slot 1 + n.
    /// </summary>
    private enum ViewType
    {
        Basket = 0,
        Ball = 1,
    }

    /// <summary>
    /// Camera setup for the end-of-match shot: look-at targets and tween paths for a win and for a
    /// loss, the path time, and three poses for each outcome.
    /// </summary>
    public class Ending
    {
        public Transform winLookAt;
        public Transform loseLookAt;
        public iTweenPath winPath;
        public iTweenPath losePath;
        public float time;

        public UResultPose[] winPoses = new UResultPose[3];
        public UResultPose[] losePoses = new UResultPose[3];
    }

    private GameScene _gameScene;
    private MatchView _matchView;

    private List<GameObject> _audiences = new List<GameObject>();
    private GameObject _audiencesShadow;
    public System.Action onDebugDraw;
    private bool mDebugDraw;

    public telnorix.proto.msg.Scene mSceneInfo { get; private set; }

    public SceneView(GameScene gameScene, MatchView matchView)
        : base(1 + (int)gameScene.match.m_maxBallCount)
    {
        _gameScene = gameScene;
        _matchView = matchView;
        m_endings = new List<Ending>();
        mDebugDraw = true;
        mSceneInfo = _matchView.match.sceneInfo;

        // Forwards the road path manager's debug drawing into OnDrawGizmos through onDebugDraw.
        onDebugDraw += _matchView.match.m_RoadPathManager.OnDebugDraw;
    }



    #region IListener
    void GameScene.IListener.OnBallCreated(UBasketball ball)
    {
        CreateBallView(ball);
    }

    void GameScene.IListener.OnBallDestroyed(UBasketball ball)
    {
        BallView view = GetBallView(ball.m_id);
        view.Destroy();
        // Clearing the slot makes HasChild report the ball as missing, so Init would build a new
        // view for it.
        SetChild((int)ViewType.Ball + (int)ball.m_id, null);
    }

    void MatchStateMachine.IListener.OnEnterState(MatchState lastState, MatchState state)
    {
        // Ball shadows are hidden during the opening and shown again from begin, tip-off and
        // free-throw start; other states leave them as they are.
        switch (state.m_eState)
        {
            case MatchState.State.eOpening:
                for (int i = 0; i < _gameScene.balls.Count; ++i)
                {
                    UBasketball ball = _gameScene.balls[i];
                    BallView view = GetChild<BallView>((int)ViewType.Ball + (int)ball.m_id);
                    view.SetShadow(false);
                }
                break;
            case MatchState.State.eBegin:
            case MatchState.State.eTipOff:
            case MatchState.State.eFreeThrowStart:
                for (int i = 0; i < _gameScene.balls.Count; ++i)
                {
                    UBasketball ball = _gameScene.balls[i];
                    BallView view = GetChild<BallView>((int)ViewType.Ball + (int)ball.m_id);
                    view.SetShadow(true);
                }
                break;
        }
    }

    void MatchStateMachine.IListener.OnExitState(MatchState state)
    {
    }
    #endregion




    public override string name
    {
        get
        {
            return "SceneView";
        }
    }

    public MatchView matchView
    {
        get
        {
            return _matchView;
        }
    }

    public BasketView basketView
    {
        get
        {
            return GetChild<BasketView>((int)ViewType.Basket);
        }
    }

    public List<Ending> m_endings
    {
        get;
        private set;
    }

    protected override void RegisterListeners()
    {
        _gameScene.AddListener(this);
        _matchView.match.m_stateMachine.AddListener(this);
    }

    protected override void UnregisterListeners()
    {
        _matchView.match.m_stateMachine.RemoveListener(this);
        _gameScene.RemoveListener(this);
    }

    protected override void OnEnable()
    {
        // Init builds the child views whatever scene is loaded, while InitObjects returns early
        // until the match scene is active and is run again from OnLoadingCompleteImpl.
        Init();
        InitObjects();
    }

    public BallView GetBallView(uint id)
    {
        BallView view = GetChild<BallView>((int)ViewType.Ball + (int)id);
        return view;
    }

    private void Init()
    {
        // Each view is built only when its slot is empty, so enabling again does not replace
        // existing views.
        if (!HasChild((int)ViewType.Basket))
        {
            SetChild((int)ViewType.Basket, new BasketView(_gameScene.mBasket, this));
        }

        for (int i = 0; i < _gameScene.balls.Count; ++i)
        {
            if (!HasChild((int)ViewType.Ball + (int)_gameScene.balls[i].m_id))
            {
                CreateBallView(_gameScene.balls[i]);
            }
        }
    
    }

    /// <summary>
    /// The root must contain WinPath, LosePath and a UPathTime somewhere below it, or the component
    /// lookups throw; missing pose or look-at children just leave null entries.
    /// </summary>
    private Ending ParseEnding(Transform tm)
    {
        Ending ending = new Ending();
        ending.winPoses[0] = _FindResultPose(tm, "WinPos1");
        ending.winPoses[1] = _FindResultPose(tm, "WinPos2");
        ending.winPoses[2] = _FindResultPose(tm, "WinPos3");

        ending.losePoses[0] = _FindResultPose(tm, "LosePos1");
        ending.losePoses[1] = _FindResultPose(tm, "LosePos2");
        ending.losePoses[2] = _FindResultPose(tm, "LosePos3");

        Transform winPath = GameUtils.FindChildRecursive(tm, "WinPath");
        ending.winPath = winPath.GetComponent<iTweenPath>();
        ending.winLookAt = GameUtils.FindChildRecursive(tm, "WinLookAt");

        Transform losePath = GameUtils.FindChildRecursive(tm, "LosePath");
        ending.losePath = losePath.GetComponent<iTweenPath>();
        ending.loseLookAt = GameUtils.FindChildRecursive(tm, "LoseLookAt");

        ending.time = tm.GetComponentInChildren<UPathTime>().time;
        return ending;
    }

    private void _CreateAudiences()
    {
        GameObject shadowRoot = new GameObject("audiencesShadow");

        GameObject points = GameObject.Find("Points");
        if (points == null)
            return;
        _audiences.Clear();
        for( int i = 0 ; i != points.transform.childCount ; ++i)
        {
            Transform tr = points.transform.GetChild(i);
            if (!tr.gameObject.activeSelf)
                continue;
            // Point objects are named by their numeric point id; a name that is not an unsigned
            // integer makes uint.Parse throw.
            uint pointId = uint.Parse(tr.name);
            // Points with no matching audience entry in the scene info, or whose prefab fails to
            // load, get no audience.
            Audience aud = mSceneInfo.audiences.Find((Audience ao) => { return ao.pointId == pointId; });
            if (aud == null)
                continue;

            GameObject go = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/DynObject/Audience/" + aud.id, true, ResourceTag.MatchLogic);
            if (go == null)
                continue;
            GameObject clone = GameObject.Instantiate(go);
            GameUtils.RepalceToonShader(clone);
            GameUtils.AdjustAnimationCullingType(clone); 

            for (int j = 0; j < clone.transform.childCount; ++j)
            {
                // Only the clone's direct children are moved to the points layer.
                clone.transform.GetChild(j).gameObject.layer = LayerMask.NameToLayer("points");
            }

            GameObject see = GameObject.Instantiate(Singleton<ResourceLoadManager>.Instance.LoadPrefab("prefab/effect/shadow", true, ResourceTag.MatchLogic));
            Vector3 clonePos = tr.transform.position;
            // Raises the shadow slightly above the point so it does not sit inside the floor
            // surface.
            clonePos.y += 0.04f;
            see.transform.position = clonePos;
            see.transform.parent = shadowRoot.transform;

            clone.transform.parent = tr;
            clone.transform.localPosition = Vector3.zero;
            clone.transform.localRotation = Quaternion.identity;
            _audiences.Add(clone);
        }

        // All shadows share one root, so they are statically batched together and
        // ShowAudiencesShadows can toggle them at once.
        StaticBatchingUtility.Combine(shadowRoot);
        _audiencesShadow = shadowRoot;
    }

    private UResultPose _FindResultPose(Transform root, string tag)
    {
        Transform tr = GameUtils.FindChildRecursive(root, tag);
        if (tr == null)
        {
            return null;
        }
        return tr.GetComponent<UResultPose>();
    }

    public void ShowAudiences(bool isShow)
    {
        for (int i = 0; i < _audiences.Count; ++i)
        {
            _audiences[i].SetActive(isShow);
        }
    }

    public void ShowAudiencesShadows(bool isShow)
    {
        if (_audiencesShadow != null )
        {
            _audiencesShadow.SetActive(isShow);
        }
    }


    public void OnDrawGizmos()
    {
        if (mDebugDraw)
        {
            if (_gameScene.mBasket != null)
            {
                // Angle and distance lists are copied into float lists before the sectors are
                // drawn around the basket's shoot target.
                List<float> directions = new List<float>();
                for (int i = 0, max = matchView.match.m_RoadPathManager.m_AngleList.Count; i < max; ++i)
                {
                    directions.Add( (float)matchView.match.m_RoadPathManager.m_AngleList[i]);
                }
                List<float> radius = new List<float>();
                for (int i = 0, max = matchView.match.m_RoadPathManager.m_DistanceList.Count; i < max; ++i)
                {
                    radius.Add( (float)matchView.match.m_RoadPathManager.m_DistanceList[i]);
                }
                GameUtils.DrawSectors(_gameScene.mBasket.m_vShootTarget, directions, radius, 2, Color.blue);
            }
            if (onDebugDraw != null)
            {
                onDebugDraw();
            }
            if (_gameScene.mGround != null)
            {
                _gameScene.mGround.OnDebugDraw();
            }
        }
    }

    private void CreateBallView(UBasketball ball)
    {
        SetChild((int)ViewType.Ball + (int)ball.m_id, new BallView(ball, this));
    }

    protected override void OnLoadingCompleteImpl()
    {
        InitObjects();
    }

    private void InitObjects()
    {
        // Does nothing until the active scene is the match scene; OnEnable and
        // OnLoadingCompleteImpl both call this, so it runs once that scene has loaded.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != mSceneInfo.resourceId)
        {
            return ;
        }

        // Endings are parsed once: an Endings object already in the scene is used first, and
        // otherwise the Endings prefab is instantiated.
        if (m_endings.Count == 0)
        {
            GameObject root = GameObject.Find("Endings");
            if (root == null)
            {
                UnityEngine.Object obj = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/Camera/Endings", true, ResourceTag.MatchLogic);
                if (obj != null)
                {
                    root = UnityEngine.Object.Instantiate(obj) as GameObject;
                }
            }
            if (root != null)
            {
                m_endings.Add(ParseEnding(root.transform));
            }
        }

        GameObject playground = GameObject.FindGameObjectWithTag("playground");
        // The court draws at render queue 2000 and each ground line at 2001, so lines render after
        // the court surface; sharedMaterial changes every user of the court material, while
        // material gives each line its own instance.
        playground.GetComponent<Renderer>().sharedMaterial.renderQueue = 2000;

        GameObject[] lines = GameObject.FindGameObjectsWithTag("GroundLine");
        foreach (var line in lines)
        {
            line.GetComponent<Renderer>().material.renderQueue = 2001;
        }

        // An empty list means no audiences exist yet, which keeps repeated calls from spawning
        // them twice.
        if (_audiences.Count == 0)
        {
            _CreateAudiences();
        }
    }
}
