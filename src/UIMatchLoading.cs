/*
 * Runs the match loading screen. Refresh picks the local player's team and the rival team. It then
 * shows either one background with a progress bar (simple mode) or one progress card per player,
 * and queues three loading commands: scene, characters, UI. Update runs the queued commands one at
 * a time, and each command's coroutine reports progress through RefreshUIPercFuncByMatchType. In
 * PVP that progress is also sent to the server, and other players' progress arrives through
 * HandleLoadProgress. Completion comes from the cards reaching 100, or in simple mode from the
 * queue emptying; it then starts the match, and a coroutine destroys the screen once the match
 * state is valid.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using telnorix.proto.config;
using telnorix.proto.msg;
using Loader;
using DashFire;

public class UIMatchLoading : MonoBehaviour
{
    /// <summary>
    /// Helper bound to BGSimple in Awake; RefreshSimplePercFunc writes its bar and label.
    /// </summary>
    private readonly UILoadingOld m_simpleLoading = new UILoadingOld();
    private GameObject SingleBaseBg;
    private GameObject Window;
    UISprite BG;
    UISprite BGSimple;
    /// <summary>
    /// Set by Refresh; in simple mode no cards are built, so Update triggers completion when the
    /// queue is empty instead.
    /// </summary>
    bool m_bSimpleLoading;
    /// <summary>
    /// Makes the simple-mode completion in Update run only once.
    /// </summary>
    bool m_bSimpleLoadingCompleted;
    private UILabel LblNarrowTip;
    private UILabel MyTeamName;//我方战队名字
    private UILabel RivalTeamName;//敌人战队名字
    private UIGrid MyTeamRoles;//我方战队角色
    private UIGrid RivalTeamRoles;//敌方战队角色
    private const string UIResPath = "Prefab/GUI/UIChallengeLoading_1"; //加载所使用的资源,UI,配置好nglui资源,
    /// <summary>
    /// One entry per shown player card; each entry's index equals its position in this list, which
    /// OnProgressOver relies on to look it up.
    /// </summary>
    private readonly List<LoadingItem> m_loadingItems = new List<LoadingItem>();
    /// <summary>
    /// Commands run strictly in order by Update, one at a time.
    /// </summary>
    private readonly Queue<LoadingCommand> m_loadingQueue = new Queue<LoadingCommand>();

    /// <summary>
    /// The command now running; the loading coroutines set its m_bDone, so it must still point at
    /// their own command when they finish.
    /// </summary>
    LoadingCommand m_curLoadingCmd = null;
    /// <summary>
    /// Non-PVP count of cards that reported 100.
    /// </summary>
    int m_completedCount = 0;
    /// <summary>
    /// Delays in seconds before _LoadUi and _LoadCharacters start; this class never assigns them,
    /// so they stay 0.
    /// </summary>
    float wait_ui_load;
    float wait_character_load;
    /// <summary>
    /// Starts as the match's scene resourceId; if it parses as a number, _LoadSceneImp replaces it
    /// with the configured resourceId.
    /// </summary>
    string scene_name;
    public System.Action onComplete;
    /// <summary>
    /// The local player's side and the rival side, which need not match the match's home and away
    /// teams.
    /// </summary>
    List<Player> homePlayers = new List<Player>();
    List<Player> awayPlayers = new List<Player>();
    LoadingStep m_curLoadingStep = LoadingStep.eInit;
    GameMatch match;
    MatchView matchView;

    bool showSpeaker = false;//是否显示喇叭

    /// <summary>
    /// Caches the current match and looks up child widgets; the child paths must exist in the
    /// prefab, or GetComponent is called on a null Transform.
    /// </summary>
    void Awake()
    {
        match = GameSystem.Instance.mClient.mCurMatch;

        // A Lua result is used only when exactly one value comes back.
        object[] os = LuaScriptMgr.Instance.CallLuaFunction("RoomByTypeCtrl.CheckShowSpeaker", new object[] { match.leagueType, match.matchType });
        if (os != null && os.Length == 1)
        {
            showSpeaker = (bool)os[0];
        }

        // The second check, which also takes the home team's size, is asked only if the first did
        // not return true.
        if (showSpeaker == false)
        {
            os = LuaScriptMgr.Instance.CallLuaFunction("RoomByTypeCtrl.CheckShowNomalSpeaker", new object[] { match.leagueType, match.matchType, match.m_homeTeam.members.Count });
            if (os != null && os.Length == 1)
            {
                showSpeaker = (bool)os[0];
            }
        }

        MyTeamName = transform.FindChild("TopLeft/WeName").GetComponent<UILabel>();
        RivalTeamName = transform.FindChild("BottomRight/TheyName").GetComponent<UILabel>();
        MyTeamRoles = transform.FindChild("TopLeft/Left/Grid").GetComponent<UIGrid>();
        RivalTeamRoles = transform.FindChild("BottomRight/Right/Grid").GetComponent<UIGrid>();

        SingleBaseBg = transform.FindChild("Window/Middle/NarrowBase").gameObject;
        LblNarrowTip = SingleBaseBg.transform.FindChild("Tip").GetComponent<UILabel>();

        Window = transform.FindChild("Window").gameObject;
        BG = transform.FindChild("Window/Bg").gameObject.GetComponent<UISprite>();
        BGSimple = transform.FindChild("Window/Bg_Simple").gameObject.GetComponent<UISprite>();

        m_loadingItems.Clear();
        m_curLoadingStep = LoadingStep.eInit;

        // BGSimple sits under Window, so Refresh must reactivate it after hiding Window's
        // children.
        m_simpleLoading.Initialize(BGSimple.gameObject);

        // Paired with the unregister in OnDestroy.
        _InitGameMsgHandler();

        scene_name = match.sceneInfo.resourceId;

        // Hides the role selection screen if it is still open under the base panel.
        Transform SelectHeroGO = UIManager.Instance.m_uiRootBasePanel.transform.FindChild("UISelectRole(Clone)");
        if (SelectHeroGO != null)
        {
            SelectHeroGO.gameObject.SetActive(false);
        }
    }

    void Start()
    {
        // Raises the widget depth by 5000 so this screen draws above the other panels.
        NGUITools.AdjustDepth(this.gameObject, 5000);
    }

    /// <summary>
    /// Builds the cards for one side. The slot table picks card slots by team size: one player uses
    /// slot 2; two use slots 1,2 on the left or 2,3 on the right; three use 1,2,3. For example, the
    /// first of two left players maps to "TopLeft/Left/Grid/LeftItem1/ChallengeLeftItem".
    /// </summary>
    void _GenerateLoadingItem(bool bLeft)
    {
        string prefix = bLeft ? "Left" : "Right";
        string parent = bLeft ? "TopLeft" : "BottomRight";

        List<Player> team = bLeft ? homePlayers : awayPlayers;
        int[][] indices = new int[][]{
            new int[] { 2 }, 
            bLeft ? new int[] { 1, 2 } : new int[] { 2, 3 },
            new int[] { 1, 2, 3 }
        };

        // In offline qualifying or regular leagues, every card except the local player's is
        // flagged fake.
        bool isQualifyingNewer = false;
        if (!match.m_config.isPVP)
        {
            if (match.leagueType == LeagueType.LT_QUALIFYING || 
                match.leagueType == LeagueType.LT_REGULAR)
            {
                isQualifyingNewer = true;
            }
        }

        for (int i = 0; i < team.Count; ++i)
        {
            string path = string.Format("{0}/{1}/Grid/{2}Item{3}/Challenge{4}Item", parent, prefix, prefix, indices[team.Count - 1][i], prefix);
            Transform loadingItemTransform = transform.FindChild(path);
            LoadingItem loadingItem = new LoadingItem();
            // The index equals the list position, and the card passes it back through
            // onProgressOver.
            loadingItem.index = m_loadingItems.Count;
            loadingItem.item = loadingItemTransform.GetComponent<ChallengeLoadingItem>();
            loadingItem.item.onProgressOver = OnProgressOver;
            loadingItem.player = team[i];
            loadingItem.item.index = loadingItem.index;

            if (isQualifyingNewer && loadingItem.player.m_roleInfo.acc_id != Singleton<MainPlayer>.Instance.AccountID)
            {
                loadingItem.item.fake = true;
            }

            m_loadingItems.Add(loadingItem);

            Debug.LogFormat("Generate loading item, {0} {1}", loadingItem.index, loadingItem.player.m_roleInfo.acc_id);

            _RefreshLoadingItem(loadingItemTransform, loadingItem.player, bLeft);
        }

        // Asks the grid to lay out its children again after the cards were activated.
        if (bLeft)
        {
            MyTeamRoles.repositionNow = true;
        }
        else
        {
            RivalTeamRoles.repositionNow = true;
        }
    }

    void _InitGameMsgHandler()
    {
        NetworkManager nm = GameSystem.Instance.mNetworkManager;
        nm.m_platMsgHandler.RegisterHandler(MsgID.PVPLoadProgressBroadcastID, HandleLoadProgress);
    }

    /// <summary>
    /// Skips broadcasts about the local account, because local progress is set directly by
    /// RefreshUIPercFuncByMatchType.
    /// </summary>
    void HandleLoadProgress(Pack pack)
    {
        telnorix.proto.msg.PVPLoadProgressBroadcast gs = pack.Deserialize<telnorix.proto.msg.PVPLoadProgressBroadcast>();

        if (gs.acc_id != Singleton<MainPlayer>.Instance.AccountID)
        {
            _RefreshUIPercFunc(gs.acc_id, (int)gs.progress);
        }
    }

    /// <summary>
    /// True only when the match, its state machine and its current state all exist and that state
    /// is not eNone.
    /// </summary>
    bool _ValidMatchState()
    {
        if (match == null || match.m_stateMachine == null)
        {
            return false;
        }

        MatchState state = match.m_stateMachine.m_curState;
        if (state == null)
        {
            return false;
        }

        return state.m_eState != MatchState.State.eNone;
    }

    /// <summary>
    /// Only the head of the queue is checked; if it cannot execute yet, the later commands wait
    /// too. Once the running command sets m_bDone, it is cleared on one frame and the next command
    /// can start on the following frame.
    /// </summary>
    void Update()
    {
        if (m_curLoadingCmd == null)
        {
            if (m_loadingQueue.Count != 0)
            {
                LoadingCommand cmd = m_loadingQueue.Peek();
                if (cmd.CanExecute())
                {
                    m_curLoadingCmd = m_loadingQueue.Dequeue();
                    m_curLoadingCmd.Execute();
                }
            } 
            else if(m_bSimpleLoading && !m_bSimpleLoadingCompleted)
            {
                OnLoadingComplete();
                m_bSimpleLoadingCompleted = true;
            }
        }
        else if (m_curLoadingCmd.m_bDone)
        {
            m_curLoadingCmd = null;
        }
    }

    /// <summary>
    /// Called by a card with its list index. In PVP only the local player's card reaching 100
    /// completes loading. Otherwise every card must reach 100. Progress holds whole numbers from
    /// _SetPrecValueAndTime, so 100 is hit exactly.
    /// </summary>
    void OnProgressOver(int i)
    {
        LoadingItem loadingItem = m_loadingItems[i];
        Player account = loadingItem.player;
        float percent = loadingItem.item.progress;
        bool bComplete = Mathf.Approximately(percent, 100f);
        Debug.LogFormat("OnProgressOver, {0} {1} acc_id:{2} progress:{3} isComplete:{4} ,name:{5},isPvp:{6},myAccId:{7}",
                        loadingItem.index, account, account.m_roleInfo.acc_id, percent, bComplete, account.m_name,
                        match.m_config.isPVP,
                        account.m_roleInfo.acc_id == Singleton<MainPlayer>.Instance.AccountID);
        if (bComplete)
        {
            if (match.m_config.isPVP)
            {
                if (account.m_roleInfo.acc_id == Singleton<MainPlayer>.Instance.AccountID)
                {
                    OnLoadingComplete();
                }
            }
            else
            {
                ++m_completedCount;
                if (m_completedCount == m_loadingItems.Count)
                {
                    OnLoadingComplete();
                }
            }
        }
    }

    /// <summary>
    /// Notifies the view, then the onComplete callback, then switches the client and system states
    /// to gaming before the match begins. A replay begins locally with an empty GameBeginResp;
    /// otherwise a begin request goes to the server.
    /// </summary>
    void OnLoadingComplete()
    {
        Debug.Log("UIChallengeLoading.OnLoadingComplete");
        m_curLoadingStep = LoadingStep.eLoadingComplete;
        matchView.OnLoadingComplete();
        if (onComplete != null)
        {
            onComplete();
        }

        GameSystem.Instance.mClient.curClientState = Client.State.gaming;
        GameSystemSateManager.GameState = GameSystemSateManager.GameSystemSate.GAME_STATE_GAME;

        if (TurnController.Instance.playMode == TurnController.PlayMode.Replay)
        {
            GameBeginResp resp = new GameBeginResp();
            match.Begin(resp);
        } 
        else
        {
            GameMsgSender.SendGameBegin();
        }

        StartCoroutine(DestroyOnValidState());
    }

    /// <summary>
    /// Keeps the screen up until the match is running or in a state other than eNone, and for as
    /// long as fast replay is playing.
    /// </summary>
    IEnumerator DestroyOnValidState()
    {
        while (!match.running && !_ValidMatchState())
        {
            yield return null;
        }

        while (TurnController.Instance.playMode == TurnController.PlayMode.FastReplay)
        {
            yield return null;
        }

        Debug.Log("To destroy UIChallengeLoading.");
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Undoes Awake's handler registration, unpauses the client, hides the mask, and releases equip
    /// resources and this UI's prefab assets.
    /// </summary>
    void OnDestroy()
    {
        Debug.Log("UIChallengeLoading.OnDestroy.");

        NetworkManager nm = GameSystem.Instance.mNetworkManager;
        if (nm != null)
        {
            nm.m_platMsgHandler.UnregisterHandler(MsgID.PVPLoadProgressBroadcastID, HandleLoadProgress);
        }

        m_loadingItems.Clear();
        GameSystem.Instance.mClient.pause = false;
        GameSystem.Instance.mClient.mUIManager.ShowMask(false);

        Singleton<ResourceLoadManager>.Instance.UnLoadResource(ResourceTag.Equip, false);

        Loader.CResource.Instance.UnloadUnusedAssets(UIResPath);
    }
    /// <summary>
    /// The path has the form "atlas/sprite": the first part selects an atlas under "Atlas/bg/" and
    /// the second names the sprite. If the atlas is missing, the background is still shown with its
    /// old sprite.
    /// </summary>
    void _BuildSimpleLoadingUI(string path)
    {
        string[] split = path.Split(char.Parse("/"));
        BGSimple.gameObject.SetActive(true);
        UIAtlas atlas = Singleton<ResourceLoadManager>.Instance.GetAtlas("Atlas/bg/" + split[0]);
        if (atlas != null)
        {
            BGSimple.atlas = atlas;
            BGSimple.spriteName = split[1];
        }
        else
        {
            Debug.LogWarningFormat("Cant find UIAtlas at path :Atlas/{0}", path);
        }
    }

    /// <summary>
    /// New-player matches use one fixed background. Otherwise the config holds "path:weight" pairs
    /// joined by "&amp;", stored under running totals. For example, "A:2&amp;B:0&amp;C:3" skips B
    /// and stores keys 2 and 5; a roll of 1–2 returns A and 3–5 returns C.
    /// </summary>
    string _FetchSimpleBG()
    {
        if (match != null && match.matchType == MatchType.MT_NEWPLAYER)
        {
            return GameSystem.Instance.CommonConfig.GetString("practiceLoadingBg");
        }

        string bgStr = GameSystem.Instance.CommonConfig.GetString("sceneLoadingBg");

        string[] bgss = bgStr.Split(char.Parse("&"));
        int total = 0;
        Dictionary<int, string> maps = new Dictionary<int, string>();
        List<int> keys = new List<int>();
        for (int i = 0; i != bgss.Length; ++i)
        {
            string str = bgss[i];
            string[] tmp = str.Split(char.Parse(":"));
            string path = tmp[0];
            int weight = int.Parse(tmp[1]);
            if (weight == 0)
            {
                continue;
            }
            total += weight;

            maps.Add(total, path);
            keys.Add(total);
        }

        // The integer Random.Range excludes its upper bound, so the roll spans 1 through total.
        int rnd = UnityEngine.Random.Range(1, total + 1);

        int key = -1;
        for (int i = 0; i < keys.Count; ++i)
        {
            if (rnd <= keys[i])
            {
                key = keys[i];
                break;
            }
        }

        return maps[key];
    }

    /// <summary>
    /// Call once after Awake; each call appends to the player lists again. Random.Range(1, 26)
    /// picks tip 1 through 25.
    /// </summary>
    public void Refresh(bool bSimple)
    {
        //随机加载提示
        AudioManager.Instance.m_bgmPlayer.Stop();
        int index = UnityEngine.Random.Range(1, 26);
        string str = "STR_LOADING_TIPS_" + index;
        LblNarrowTip.text = CommonFunction.GetConstString(str);

        // Without a match only the tip is shown and nothing is queued.
        if (match == null) return;

        m_bSimpleLoading = bSimple;

        Team team = match.m_homeTeam.InTeam(Singleton<MainPlayer>.Instance.AccountID) ? match.m_homeTeam : match.m_awayTeam;
        Team rivalTeam = team != match.m_homeTeam ? match.m_homeTeam : match.m_awayTeam;

        homePlayers.AddRange(team.members);
        awayPlayers.AddRange(rivalTeam.members);

        //打工哥战斗移除一个队友
        if (match.matchType == MatchType.MT_REBOUND_STORM) 
        { 
            // Removes the second player from the local side if it has exactly two; otherwise from
            // the rival side.
            if (homePlayers.Count == 2)
            {
                homePlayers.RemoveAt(1);
            }
            else
            {
                awayPlayers.RemoveAt(1);
            }
        }

        // Window's children are hidden first; _BuildSimpleLoadingUI then reactivates only
        // BGSimple.
        if (bSimple)
        {
            NGUITools.SetActive(MyTeamName.gameObject, false);
            NGUITools.SetActive(RivalTeamName.gameObject, false);
            NGUITools.SetActiveChildren(Window, false);
            String path = _FetchSimpleBG();
            _BuildSimpleLoadingUI(path);
        }
        else
        {
            m_loadingItems.Clear();
            _GenerateLoadingItem(true);
            _GenerateLoadingItem(false);

            Debug.LogFormat("Refresh team is pvp:{0}", match.m_config.isPVP);

            RefreshScore();
        }

        // Must be set before the queued commands run, because _LoadUi and OnLoadingComplete use
        // it.
        matchView = GameSystem.Instance.mClient.mCurMatchView;

        // Queued in the order scene, characters, UI; Update runs them in that order.
        _LoadScene();
        _LoadCharacter(match.playerMgr, match);
        _LoadUI();

        // When joining a PVP match already under way, all cards show 100, then the local and
        // invalid-id players are reset to 0.
        if (Singleton<MainPlayer>.Instance.inPvpJoining)
        {
            RefreshAllUIPercFunc(100f);
            RefreshUIPercFuncForMeAndRobot(0f);
        }
    }

    /// <summary>
    /// Wrapping the coroutine in a command lets Update wait for the previous step before starting
    /// it.
    /// </summary>
    void _LoadScene()
    {
        LoadingCommand cmd = new LoadingCommand(delegate()
        {
            Debug.Log("Loading scene");
            m_curLoadingStep = LoadingStep.eLoadingScene;
            StartCoroutine(_LoadSceneImp());
        });

        m_loadingQueue.Enqueue(cmd);
    }

    void _LoadCharacter(PlayerManager pm, GameMatch match)
    {
        LoadingCommand cmd = new LoadingCommand(delegate()
        {
            Debug.Log("Loading character");
            m_curLoadingStep = LoadingStep.eLoadingPlayers;
            StartCoroutine(_LoadCharacters(pm, match));
        });

        m_loadingQueue.Enqueue(cmd);
    }

    void _LoadUI()
    {
        LoadingCommand cmd = new LoadingCommand(delegate()
        {
            Debug.Log("Loading ui");
            m_curLoadingStep = LoadingStep.eLoadingUI;
            StartCoroutine(_LoadUi());
        }, true);
        m_loadingQueue.Enqueue(cmd);
    }

    /// <summary>
    /// Moves progress from 50 to 80 in equal steps. With 3 players it sets 60, 70, 80, one player
    /// per frame. The final 80 also covers a count of 0.
    /// </summary>
    IEnumerator _LoadCharacters(PlayerManager pm, GameMatch match)
    {
        yield return new WaitForSeconds(wait_character_load);

        int count = pm.GetPlayerCount();
        for (int i = 0; i < count; ++i)
        {
            match.NotifyOnPlayerBuilt(pm.GetPlayerByIndex(i));
            RefreshUIPercFuncByMatchType(50f + 30f / count * (i + 1));
            yield return null;
        }
        RefreshUIPercFuncByMatchType(80);
        yield return null;
        m_curLoadingStep = LoadingStep.eLoadedPlayers;
        m_curLoadingCmd.m_bDone = true;
        Debug.Log("Load character.");
    }

    /// <summary>
    /// 100 is the value OnProgressOver treats as complete.
    /// </summary>
    IEnumerator _LoadUi()
    {
        yield return new WaitForSeconds(wait_ui_load);
        if (matchView != null)
        {
            yield return matchView.Preload();
        }
        RefreshUIPercFuncByMatchType(100);
        yield return null;
        m_curLoadingStep = LoadingStep.eLoadedUI;
        m_curLoadingCmd.m_bDone = true;
    }

    /// <summary>
    /// Truncates to a whole number, so 37.5 shows as 37.
    /// </summary>
    private void _SetPrecValueAndTime(LoadingItem loadingItem, float percent)
    {
        loadingItem.percentage = (uint)percent;
        loadingItem.item.progress = (float)loadingItem.percentage;

    }

    /// <summary>
    /// The simple bar is updated in addition to the cards. In PVP the value is sent to the server
    /// and applied only to the local and invalid-id cards, since other players' values come through
    /// the broadcast. Offline, every card gets it.
    /// </summary>
    void RefreshUIPercFuncByMatchType(float percent)
    {
        if (m_bSimpleLoading)
        {
            RefreshSimplePercFunc(percent);
        }

        if (match.m_config.isPVP)
        {
            GameMsgSender.SendPVPLoadProgress((uint)percent);
            RefreshUIPercFuncForMeAndRobot(percent);
        }
        else
        {
            RefreshAllUIPercFunc(percent);
        }
    }

    /// <summary>
    /// Maps 0–100 to the bar's 0–1 range; the label shows the truncated integer.
    /// </summary>
    void RefreshSimplePercFunc(float percent)
    {
        m_simpleLoading._loadingBar.value = (percent * 0.01f);
        m_simpleLoading._barValue.text = ((int)percent).ToString() + "%";
    }

    void RefreshUIPercFuncForMeAndRobot(float percent)
    {
        for (int i = 0; i < m_loadingItems.Count; i++)
        {
            var item = m_loadingItems[i];
            // Covers the local account and any player whose account id
            // GameUtils.CheckStringInvalid flags.
            if (item.player.m_roleInfo.acc_id == Singleton<MainPlayer>.Instance.AccountID ||
                GameUtils.CheckStringInvalid(item.player.m_roleInfo.acc_id))
            {
                _SetPrecValueAndTime(item, percent);
            }
        }
    }

    void RefreshAllUIPercFunc(float percent)
    {
        for (int i = 0; i < m_loadingItems.Count; i++)
        {
            var item = m_loadingItems[i];
            _SetPrecValueAndTime(item, percent);
        }
    }
    /// <summary>
    /// Updates every card with that account id; an unknown id changes nothing.
    /// </summary>
    void _RefreshUIPercFunc(string id, float percent)
    {
        var list = m_loadingItems.FindAll((LoadingItem item) => { return item.player.m_roleInfo.acc_id == id; });
        foreach (var item in list)
        {
            _SetPrecValueAndTime(item, percent);
        }
    }

    /// <summary>
    /// Scene phase, covering progress 5 to 50.
    /// </summary>
    IEnumerator _LoadSceneImp()
    {
        uint sceneId = 0;
        // A numeric name is treated as a scene config id; any other name is loaded as given.
        if (uint.TryParse(scene_name, out sceneId))
        {
            Scene cfg = GameSystem.Instance.SceneConfig.GetConfig(sceneId);
            if (cfg == null)
            {
                Debug.LogErrorFormat("Can not find scene info: {0}", sceneId);
            }
            else
            {
                scene_name = cfg.resourceId;
            }
        }

        AudioManager.Instance.StoppAllSound();
        RefreshUIPercFuncByMatchType(5);
        yield return null;
        yield return Resources.UnloadUnusedAssets();
        SceneManager.AsyncOp asyncOP = MonoSingleton<SceneManager>.Instance.LoadSceneAsync(scene_name);
        while (asyncOP != null && !asyncOP.isDone)
        {
            // Maps async progress 0–1 to 5–35: p=0 gives 5, p=0.5 gives 20, p=1 gives 35.
            RefreshUIPercFuncByMatchType(50 * (0.1f + 0.6f * asyncOP.progress));
            yield return null;
        }

        // The scene manager may stay in Loading after the async operation reports done.
        while (MonoSingleton<SceneManager>.Instance.CurrentSceneState == LoadSceneState.Loading)
        {
            yield return null;
        }

        RefreshUIPercFuncByMatchType(35f);
        yield return null;
        RefreshUIPercFuncByMatchType(37.5f);
        MonoSingleton<SceneManager>.Instance.CurrentSceneState = LoadSceneState.LoadingFinish;

        yield return null;

        // Load dynamic ads.
        Singleton<SceneDynamicADLoadManager>.Instance.LoadAD(scene_name);

        var scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
        string sceneName = scene.name;
        // If a different scene became active, the screen is destroyed and the remaining steps,
        // including completion, do not run.
        if (sceneName != scene_name)
        {
            Debug.LogErrorFormat("UIChallengeLoading. Enter unexpected scene:{0} expected:{1}", sceneName, scene_name);
            UnityEngine.Object.Destroy(gameObject);
            yield break;
        }

        List<ResourceTag> tags = new List<ResourceTag>
        {
            ResourceTag.AtlasCommon,
            ResourceTag.AtlasBg1,
            ResourceTag.UIBattle,
            ResourceTag.AtlasBg2,
            ResourceTag.AtlasBg3,
            ResourceTag.AtlasBg4,
            ResourceTag.UIHead,
            ResourceTag.UIMisc
        };

        // Releases the listed atlas and UI resource tags after the new scene is in place.
        Singleton<ResourceLoadManager>.Instance.UnLoadResource(tags, true);

        RefreshUIPercFuncByMatchType(40f);
        yield return null;
        yield return Singleton<MatchSoundPlayer>.Instance.LoadSound();
        RefreshUIPercFuncByMatchType(45f);
        yield return null;
        RefreshUIPercFuncByMatchType(50f);
        yield return null;

        // Setting m_bDone lets Update start the character command.
        m_curLoadingStep = LoadingStep.eLoadedScene;
        m_curLoadingCmd.m_bDone = true;
        Debug.Log("Loaded scene");
        MonoSingleton<SceneManager>.Instance._NowSceneName = "Game";
        MonoSingleton<SceneManager>.Instance.CurrentSceneState = LoadSceneState.NotLoading;
    }

    /// <summary>
    /// Fills one card's data and resets its progress to 0. Exceptions are logged, so one bad player
    /// does not stop the other cards.
    /// </summary>
    void _RefreshLoadingItem(Transform role, Player ri, bool bMySide = true)
    {
        try
        {
            role.gameObject.SetActive(true);
            // In simple mode the card's parent slot stays hidden.
            role.parent.gameObject.SetActive(!m_bSimpleLoading);

            ChallengeLoadingItem row = role.GetComponent<ChallengeLoadingItem>();
            row.grade = ri.m_roleInfo.grade;    //等级
            row.ID = ri.m_roleInfo.id;
            row.progress = 0;

            // Matched by display name, not account id; the name is wrapped in NGUI color markup.
            if (ri.m_name == Singleton<MainPlayer>.Instance.Name)
            {
                row.name = "[FFDC38]" + ri.m_name + "[-]";
            }
            else
            {
                row.name = ri.m_name;
            }

            row.power = ri.m_fightingCapacity.floor;  //战力
            row.isNPC = ri.isNPC;
            row.Vip = ri.m_vip;

            int num = -1;

            // Always -1 here.
            row.SetSpeaker(num);

            Debug.LogFormat("<===LanviVia Fix FightCapacity===>Player Name:{0} id:{1} fightCapacity is {2}", 
                ri.m_name, ri.m_id, ri.m_fightingCapacity);
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }

    #region 段位加载界面显示

    /// <summary>
    /// Only qualifying matches show ranks. In PVP each card shows its player's account score.
    /// </summary>
    void RefreshScore()
    {
        Debug.LogFormat("SetTeamMateScore curMatch.leagueType ={0}", match.leagueType);

        if (match == null ||
            match.leagueType != LeagueType.LT_QUALIFYING)
        {
            return;
        }

        Team team = match.m_homeTeam.InTeam(Singleton<MainPlayer>.Instance.AccountID) ? match.m_homeTeam : match.m_awayTeam;

        var qualifyingNewerConfig = GameSystem.Instance.qualifyingNewerConfig;

        if (match.m_config.isPVP)
        {
            foreach (var item in m_loadingItems)
            {
                var tp = item.player;
                item.item.ShowDanEffect(team == tp.m_team, tp.accountInfo.score);
            }
        }
        else
        {
            // If the local grade's section is 1, every card shows the local score.
            var grade = qualifyingNewerConfig.GetGrade(Singleton<MainPlayer>.Instance.QualifyingNewerScore);
            if (grade.section == 1)
            {
                foreach (var item in m_loadingItems)
                {
                    var tp = item.player;
                    item.item.ShowDanEffect(team == tp.m_team, Singleton<MainPlayer>.Instance.QualifyingNewerScore);
                }
            }
            else
            {
                var tempGrade = grade;
                foreach (var item in m_loadingItems)
                {
                    var tp = item.player;
                    var iaccinfo = tp.accountInfo;
                    if(iaccinfo.acc_id == Singleton<MainPlayer>.Instance.AccountID)
                    {
                        item.item.ShowDanEffect(true, Singleton<MainPlayer>.Instance.QualifyingNewerScore);
                    }
                    else
                    {
                        // Other players get a random grade near the local one. The offset is -4 to
                        // 4, then clamped to MinSubSection+1 through MaxSubSection. For example,
                        // sub-section 10 with offset -4 gives 6, and with a minimum of 7 it
                        // becomes 8.
                        int subSection = (int)grade.sub_section;
                        subSection += UnityEngine.Random.Range(-4, 5);
                        subSection = Mathf.Clamp(subSection, (int)qualifyingNewerConfig.MinSubSection + 1, (int)qualifyingNewerConfig.MaxSubSection);
                        tempGrade = qualifyingNewerConfig.GetGradeBySubSection((uint)subSection);
                        item.item.ShowDanEffect(team == tp.m_team, tempGrade.score);
                    }
                }
            }
        }
    }
    #endregion
}
