/*
 * Shows the in-match tips on an NGUI overlay: player and basket popups, timer-board banners, a
 * score-difference readout, combo and bonus counters, achievement items, head bubbles and a goal
 * banner. When loading completes, a dedicated tip panel is created and InitTips fills m_matchTips
 * with one reused instance per tip prefab, and two for the achievement item, each parked inactive.
 * The pooled Show methods reparent their entry under a target, set its sprite, install a playTween
 * delegate and a finish handler, then call Play; most finish handlers hide the tip and hand it
 * back to the base panel for the next show. Transient sprites under m_tipPanel are created by the
 * other Show methods and destroyed by child name in the matching Hide methods. OnUpdate keeps the
 * basket tip node over the basket, and OnDestroy releases the pooled objects, the template and the
 * atlas.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Match提示相关的界面层
/// </summary>
public class MatchTipView : ViewBase
{
    /// <summary>
    /// One reused tip instance: its root object, whichever sprite, label and tween components its
    /// prefab carries, its starting local position, its load path, and the play delegate installed
    /// by the last Show call. Any component field may be null for a given prefab, so the setters
    /// and ResetTween skip null components.
    /// </summary>
    class TipShow
    {
        public UnityEngine.GameObject root;
        public UnityEngine.GameObject firstChild;
        public UISprite sprite;
        public UILabel label;

        public TweenAlpha tweenAlpha;
        public TweenPosition tweenPos;
        public UITweener tweener;

        /// <summary>
        /// Local position read in InitTips before reparenting; the achievement finish handlers put
        /// the item back here after it fades.
        /// </summary>
        public Vector3 Origion;
        /// <summary>
        /// Load path, handed back to ReleaseObject with the root in OnDestroy.
        /// </summary>
        public string path;
        public delegate void TipPlayTween();
        /// <summary>
        /// Replaced on every show, so Play always runs the closure of the most recent Show call
        /// with that call's target and settings.
        /// </summary>
        public TipPlayTween playTween;
        public string text
        {
            set
            {
                // Null or empty text is ignored, so the label keeps whatever it showed before.
                if (label != null && !string.IsNullOrEmpty(value))
                    label.text = value;
            }
        }
        public string spriteName
        {
            set
            {
                // An empty name leaves the previous sprite in place rather than clearing it.
                if (sprite != null && !string.IsNullOrEmpty(value))
                    sprite.spriteName = value;
            }
        }
        public bool Perfect
        {
            set
            {
                // Setting false does nothing; setting true resizes the sprite to its atlas size,
                // which is needed after a name change because sprites differ in size.
                if (value && sprite != null)
                    sprite.MakePixelPerfect();
            }
        }

        public EventDelegate AlphaAddOnFinished
        {
            set
            {
                if (value != null && tweenAlpha != null)
                {
                    // Clearing first leaves only the newest handler, so handlers from earlier
                    // shows, which captured older targets, don't pile up and all run when the
                    // tween ends.
                    tweenAlpha.onFinished.Clear();
                    tweenAlpha.AddOnFinished(value);
                }
            }
        }

        public EventDelegate PosAddOnFinished
        {
            set
            {
                if (value != null && tweenPos != null)
                {
                    tweenPos.onFinished.Clear();
                    tweenPos.AddOnFinished(value);
                }
            }
        }
        /// <summary>
        /// Targets the generic tweener; for achievement items this is their fadeAway tween.
        /// </summary>
        public EventDelegate AddOnFinished
        {
            set
            {
                if (value != null && tweener != null)
                {
                    tweener.onFinished.Clear();
                    tweener.AddOnFinished(value);
                }
            }
        }
        /// <summary>
        /// Rewinds each present tween so a tip shown again in the middle of an animation starts
        /// over from the beginning.
        /// </summary>
        public void ResetTween()
        {
            if (tweener != null)
            {
                tweener.ResetToBeginning();
            }
            if (tweenAlpha != null)
            {
                tweenAlpha.ResetToBeginning();
            }
            if (tweenPos != null)
            {
                tweenPos.ResetToBeginning();
            }
        }
        public void Play()
        {
            if (playTween != null)
            {
                playTween();
            }
        }
    }

    
    
    /// <summary>
    /// Keys are fixed in InitTips. Dictionary.Add throws on a duplicate key, so InitTips can fill
    /// this dictionary only once.
    /// </summary>
    private Dictionary<string, TipShow> m_matchTips = new Dictionary<string, TipShow>();
    private GameMatch _match;
    private MatchView _matchView;

    /// <summary>
    /// Created on load; parent of the transient sprites, the basket node and the achievement items
    /// currently on screen. HideAllTip clears its children.
    /// </summary>
    private GameObject m_tipPanel;
    /// <summary>
    /// Created by the first ShowBasketTip and moved every update after that.
    /// </summary>
    private GameObject m_basketTipNode;
    
    /// <summary>
    /// Template that ShowTips clones; it is not shown itself.
    /// </summary>
    GameObject m_resTips;
    UIAtlas m_atlas;

    /// <summary>
    /// The match is read from the view once and cached here.
    /// </summary>
    public MatchTipView(MatchView matchView) : base(0)
    {
        _matchView = matchView;
        _match = matchView.match;
    }
    public override string name { get { return "MatchTipView"; } }

    protected override void RegisterListeners()
    {
    }

    protected override void UnregisterListeners()
    {
    }

    /// <summary>
    /// Each frame re-aims the basket tip; this returns at once until a basket tip has been shown.
    /// </summary>
    protected override void OnUpdate(float deltaTime)
    {
        UpdateBasketTip();
    }

    /// <summary>
    /// Two instances are asked for the achievement item because InitTips takes two objects from
    /// that path; every other path is taken once.
    /// </summary>
    protected override void InitPreloadList(out Dictionary<string, int> list)
    {
        list = new Dictionary<string, int>();
        list.Add("Prefab/GUI/UIMatchTips", 1);
        list.Add("Prefab/GUI/PlayerTip", 1);
        list.Add("Prefab/GUI/MatchTipAnim", 1);
        list.Add("Prefab/GUI/MatchTipScoreDiff", 1);
        list.Add("Prefab/GUI/MatchAchievementItem", 2);
        list.Add("Prefab/GUI/ButtonTalk4", 1);
        list.Add("Prefab/GUI/UIGoal", 1);
    }

     /// <summary>
     /// Order matters: the template, the atlas and the panel must exist before InitTips builds the
     /// pool. BringForward raises the new panel's depth so tips draw above panels made earlier.
     /// </summary>
     protected override void OnLoadingCompleteImpl()
     {
         m_resTips = TryGetObject("Prefab/GUI/UIMatchTips");
         m_atlas = Singleton<ResourceLoadManager>.Instance.GetAtlas("Atlas/Match/MatchUI").GetComponent<UIAtlas>();
         m_tipPanel = NGUITools.AddChild<UIPanel>(GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel).gameObject;
         m_tipPanel.AddComponent<UIManagedPanel>();
         NGUITools.BringForward(m_tipPanel);
         InitTips();
     }
     /// <summary>
     /// For each tip prefab, takes an object, records the components that tip's Show method uses,
     /// captures its local position, hides it and parks it under the UI root. The Unity parent
     /// setter keeps world position, so Origion is read before reparenting to get the prefab's own
     /// local position.
     /// </summary>
     public void InitTips()
     {
         Transform root = UIManager.Instance.m_uiRoot.transform;
         // The engine framework is a fallback only when the UI root is missing; if both are
         // missing, root stays null and the objects stay at the top level.
         if (root == null && GameSystem.Instance.mEngineFramework )
         {
             root = GameSystem.Instance.mEngineFramework.transform;
             Debug.LogError(" ui root not found,its dangerous to put a go on Engine FrameWork");
         }

         TipShow ts = null;
         //PlayerTip
         ts = new TipShow();
         ts.path = "Prefab/GUI/PlayerTip";
         GameObject go = TryGetObject(ts.path);
         ts.root = go;
         ts.sprite = go.GetComponent<UISprite>();
         ts.tweenPos = go.GetComponent<TweenPosition>();
         ts.tweenAlpha = go.GetComponent<TweenAlpha>();
         ts.Origion = go.transform.localPosition;
         go.SetActive(false);
         go.transform.parent = root;
         m_matchTips.Add("PlayerTip", ts);

         //MatchTipAnim
         ts = new TipShow();
         ts.path = "Prefab/GUI/MatchTipAnim";
         go = TryGetObject(ts.path);
         ts.root = go;
         ts.sprite = go.GetComponent<UISprite>();
         ts.tweener = go.GetComponent<UITweener>();
         // The first child is the background that ShowMatchTip switches on and off with hasBG.
         ts.firstChild = go.transform.GetChild(0).gameObject;
         ts.Origion = go.transform.localPosition;
         go.SetActive(false);
         go.transform.parent = root;
         m_matchTips.Add("MatchTipAnim", ts);

         //MatchTipScoreDiff
         ts = new TipShow();
         ts.path = "Prefab/GUI/MatchTipScoreDiff";
         go = TryGetObject(ts.path);
         ts.root = go;
         ts.sprite = go.GetComponent<UISprite>();
         ts.tweener = go.GetComponent<UITweener>();
         // Here the first child is the container that ShowMatchTipScoreDiff fills with background,
         // digit and point sprites.
         ts.firstChild = go.transform.GetChild(0).gameObject;
         ts.Origion = go.transform.localPosition;
         go.transform.parent = root;
         go.SetActive(false);
         m_matchTips.Add("MatchTipScoreDiff", ts);

         //MatchAchievementItem
         ts = new TipShow();
         ts.path = "Prefab/GUI/MatchAchievementItem";
         go = TryGetObject(ts.path);
         ts.root = go;
         ts.Origion = go.transform.localPosition;
         // The item's own fadeAway tween is used, so the finish handlers run when the item has
         // faded out.
         ts.tweener = go.GetComponent<MatchAchievementItem>().fadeAway;
         go.SetActive(false);
         go.transform.parent = root;
         m_matchTips.Add("MatchAchievementItem", ts);

         //MatchAchievementItem1
         ts = new TipShow();
         // A second instance from the same path under its own key, so two achievements can be on
         // screen without cloning.
         ts.path = "Prefab/GUI/MatchAchievementItem";
         go = TryGetObject(ts.path);
         ts.root = go;
         ts.Origion = go.transform.localPosition;
         ts.tweener = go.GetComponent<MatchAchievementItem>().fadeAway;
         go.SetActive(false);
         go.transform.parent = root;
         m_matchTips.Add("MatchAchievementItem1", ts);

         //ButtonTalk4
         ts = new TipShow();
         ts.path = "Prefab/GUI/ButtonTalk4";
         go = TryGetObject(ts.path);
         ts.root = go;
         // The bubble's picture is on its child named LeftSprite, not on the root.
         ts.sprite = go.transform.FindChild("LeftSprite").GetComponent<UISprite>();
         ts.Origion = go.transform.localPosition;
         ts.tweenAlpha = go.GetComponent<TweenAlpha>();
         go.SetActive(false);
         go.transform.parent = root;
         m_matchTips.Add("ButtonTalk4", ts);

         //UIGoal
         ts = new TipShow();
         ts.path = "Prefab/GUI/UIGoal";
         go = TryGetObject(ts.path);
         ts.root = go;
         ts.Origion = go.transform.localPosition;
         // UIGoal has no tween fields; its end is signalled by UIFinishEvent in ShowFinalGoalTip.
         go.SetActive(false);
         go.transform.parent = root;
         m_matchTips.Add("UIGoal", ts);
     }

     /// <summary>
     /// False during foul, overtime and the finished match, which suppresses player and basket tips
     /// in those states.
     /// </summary>
     private bool ValidState()
     {
         MatchState state = _matchView.match.m_stateMachine.m_curState;
         return state.m_eState != MatchState.State.eFoul 
             && state.m_eState != MatchState.State.eOverTime
             && state.m_eState != MatchState.State.eOver
             ;
     }

    /// <summary>
    /// Shows a sprite popup on the main role only, attached under that player's info node so it
    /// follows the player. An empty sprite name, disabled player tips or a suppressed state return
    /// early.
    /// </summary>
    public void ShowPlayerTip(Player player, string tipSprite)
    {
        if (string.IsNullOrEmpty(tipSprite))
            return;

        if (!_matchView.EnablePlayerTips() || !ValidState())
            return;

        if (player != _matchView.mainRole)
        {
            return;
        }

        ProfileTool.Begin("ShowPlayerTip");
        TipShow ts = null;
        m_matchTips.TryGetValue("PlayerTip", out ts);
        if (ts == null)
        {
            Debug.LogError("PlayerTip is not loaded yet!");
            return;
        }

        // The same PlayerTip object serves ShowBasketTip and ShowCenterTip, so showing it here
        // takes it away from any of those still running.
        PlayerInfoVisualizer visualizer = _matchView.GetPlayerView(player.index).infoVisualizer;
        GameObject tip = ts.root;

        tip.transform.parent = visualizer.infoNode;
        tip.transform.localPosition = Vector3.zero;
        tip.transform.localScale = Vector3.one;
        tip.SetActive(true);
        ts.spriteName = tipSprite;
        ts.Perfect = true;

        // Both tweens are rewound and played forward together; the position tween moves the popup
        // and the alpha tween fades it.
        ts.playTween = delegate()
        {
            ts.ResetTween();
            if (ts.tweenPos != null)
            {
                ts.tweenPos.enabled = true;
                ts.tweenPos.PlayForward();
            }
            if (ts.tweenAlpha != null)
            {
                ts.tweenAlpha.enabled = true;
                ts.tweenAlpha.PlayForward();
            }
        };
         // Cleanup runs when the alpha tween ends; the position tween's end has no handler.
         ts.AlphaAddOnFinished = new EventDelegate(delegate()
         {
             NGUITools.SetActive(tip, false);
             if (ts.tweenPos != null)
             {
                 // Puts the tip back at the tweens' starting values while hidden, so a later show
                 // does not begin where this one ended.
                 tip.transform.localPosition = ts.tweenPos.from;
             }
             if (ts.tweenAlpha != null)
             {
                 ts.sprite.alpha = ts.tweenAlpha.from;
             }
             // Detaches the tip from the player's info node so its lifetime no longer follows that
             // node.
             tip.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
         });
         ts.Play();

         ProfileTool.End();
    }


    /// <summary>
    /// Shows a banner sprite 72 units below the timer board, optionally with its background child.
    /// </summary>
    public void ShowMatchTip(string tipSprite, bool hasBG)
    {
        if (!_matchView.EnableMatchTips())
            return;

        TipShow ts = null;
        m_matchTips.TryGetValue("MatchTipAnim", out ts);
        if (ts == null)
        {
            Debug.LogError("MatchTipAnim is not loaded yet!");
            return;
        }

        GameObject tip = ts.root;

        tip.transform.parent = _matchView.m_uiMatch.timerBoard.transform;
        tip.transform.localPosition = new Vector3(0f, -72f, 0f);
        tip.transform.localScale = new Vector3(1f, 1f, 1f);
        ts.spriteName = tipSprite;
        ts.Perfect = true;
        tip.SetActive(true);

        ts.playTween = delegate()
        {
            // Re-reads the root's UITweener on every play, so ts.tweener always points at the
            // component now on the tip.
            ts.tweener = tip.GetComponent<UITweener>();
            ts.ResetTween();
            ts.tweener.enabled = true;
            // When the tween is a scale tween, the scale is set to its start value at once;
            // otherwise the full scale set above would show for one frame before the tween takes
            // over.
            TweenScale tsc = ts.tweener as TweenScale;
            if (tsc != null)
            {
                ts.root.transform.localScale = tsc.from;
            }
            ts.tweener.PlayForward();
        };
        ts.AddOnFinished = new EventDelegate(delegate()
        {
            NGUITools.SetActive(tip, false);
            tip.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
        });
        ts.Play();
        // Applied after Play, so the background child is visible only when hasBG is true.
        NGUITools.SetActive(ts.firstChild, hasBG);
    }

    /// <summary>
    /// Shows the label at Top/Prompt in the match UI for two seconds, either as a score message or
    /// as a looked-up string.
    /// </summary>
    public void ShowMatchPromptTip(bool isScore, string str = "", int scoreDiff = 0)
    {
        if (_matchView.m_uiMatch == null)
        {
            return;
        }
        GameObject prompt = _matchView.m_uiMatch.transform.FindChild("Top/Prompt").gameObject;

        if (isScore)
        {
            NGUITools.SetActive(prompt, true);

            // A positive diff uses PROMPT80 with the diff; anything else uses PROMPT81 with the
            // diff negated, so -3 shows 3 and 0 shows 0.
            if (scoreDiff > 0)
            {
                prompt.transform.GetComponent<UILabel>().text = string.Format(CommonFunction.GetConstString("STR_FIELD_PROMPT80"), scoreDiff);
            }
            else
            {
                prompt.transform.GetComponent<UILabel>().text = string.Format(CommonFunction.GetConstString("STR_FIELD_PROMPT81"), -scoreDiff);
            }
        }
        else
        {
            NGUITools.SetActive(prompt, true);
            // In this case str is a key into the constant strings, not the text itself.
            prompt.transform.GetComponent<UILabel>().text = CommonFunction.GetConstString(str);
        }
        // The tween goes from the current position to the same position, so nothing moves; it acts
        // as a two-second timer whose finish hides the prompt.
        TweenPosition tweenPosition = TweenPosition.Begin(prompt, 2.0f, prompt.transform.localPosition);
        tweenPosition.SetOnFinished(
            delegate()
            {
                NGUITools.SetActive(prompt, false);
            }
        );
    }

    /// <summary>
    /// Builds the lead or behind readout under the first child of the pooled tip: a background
    /// sprite, one sprite per digit of the absolute difference, a point sprite, then a table
    /// layout.
    /// </summary>
    public void ShowMatchTipScoreDiff(int scoreDiff)
    {
        if (!_matchView.EnableMatchTips())
            return;

        // A difference of zero counts as behind and uses the behind sprites.
        bool isLeadScore = scoreDiff > 0;
        // Root node
        TipShow ts = null;

        m_matchTips.TryGetValue("MatchTipScoreDiff", out ts);
        if (ts == null)
        {
            Debug.LogError("MatchTipScoreDiff was not loaded!");
            return;
        }

        GameObject tip = ts.root;
        tip.transform.parent = _matchView.m_uiMatch.timerBoard.transform;
        tip.transform.localPosition = new Vector3(0f, -72f, 0f);
        tip.transform.localScale = Vector3.one;
        tip.SetActive(true);
        ts.playTween = delegate()
        {
            ts.ResetTween();
            ts.tweener.enabled = true;
            TweenScale tsc = ts.tweener as TweenScale;
            if (tsc != null)
            {
                tsc.transform.localScale = tsc.from;
            }
            ts.tweener.PlayForward();
        };
        // When the tween ends, the tip is hidden and returned, and its sprite row is destroyed so
        // the next show starts empty.
        ts.AddOnFinished = new EventDelegate(delegate()
        {
            NGUITools.SetActive(tip, false);
            tip.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
            for (int i = 0; i < ts.firstChild.transform.childCount; i++)
            {
                GameObject.Destroy(ts.firstChild.transform.GetChild(i).gameObject);
            } 
        });
        ts.Play();
        // Removes the row left by an earlier show before building a new one; walking from the last
        // child keeps the indices valid while children go.
        for (int i = ts.firstChild.transform.childCount - 1; i >= 0; i--)
        {
            NGUITools.Destroy(ts.firstChild.transform.GetChild(i).gameObject);
        }
        // BG
        GameObject gameObject = ts.firstChild;
        UISprite sprite;
        sprite = NGUITools.AddSprite(gameObject, m_atlas, isLeadScore ? "gameInterface_tip_lead" : "gameInterface_tip_behind");
        sprite.name = "0";
        sprite.MakePixelPerfect();

        // Score
        int tempScore = Mathf.Abs(scoreDiff);

        // Digits are added from the least significant one. For -12: tempScore 12 adds digit 2
        // named "12", then 1 becomes digit 1 named "1", then 0 ends the loop. The do-while makes 0
        // produce a single "0" digit.
        do
        {
            sprite = NGUITools.AddSprite(gameObject, m_atlas, (isLeadScore ? "gameInterface_tip_figure_lu_" : "gameInterface_tip_figure_") + tempScore % 10);
            sprite.name = tempScore.ToString();
            sprite.MakePixelPerfect();
            tempScore /= 10;

        } while (tempScore != 0);

        // Point
        sprite = NGUITools.AddSprite(gameObject, m_atlas, isLeadScore ? "gameInterface_tip_point_lu" : "gameInterface_tip_point");
        sprite.name = "z";
        sprite.MakePixelPerfect();

        // For Alignment
        gameObject.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// Shows the PlayerTip popup over the basket instead of over the player, with the same
    /// main-role and state checks as ShowPlayerTip and the same shared PlayerTip object.
    /// </summary>
    public void ShowBasketTip(Player player, string tipSprite)
    {
        if (!_matchView.EnablePlayerTips() || !ValidState())
            return;

        if (player != _matchView.mainRole)
        {
            return;
        }

        if (m_basketTipNode == null)
        {
            // Made once under the tip panel; UpdateBasketTip keeps it over the basket.
            m_basketTipNode = NGUITools.AddChild(m_tipPanel);
        }

        TipShow ts = null;
        m_matchTips.TryGetValue("PlayerTip", out ts);
        if (ts == null)
        {
            Debug.LogError("PlayerTip is not loaded yet!");
            return;
        }

        GameObject tip = ts.root;

        tip.transform.parent = m_basketTipNode.transform;
        tip.transform.localPosition = Vector3.zero;
        tip.transform.localScale = Vector3.one;
        ts.spriteName = tipSprite;
        ts.Perfect = true;
        ts.playTween = delegate()
        {
            ts.ResetTween();
            if (ts.tweenPos != null)
            {
                ts.tweenPos.enabled = true;
                ts.tweenPos.PlayForward();
            }
            if (ts.tweenAlpha != null)
            {
                ts.tweenAlpha.enabled = true;
                ts.tweenAlpha.PlayForward();
            }
        };
        ts.AlphaAddOnFinished = new EventDelegate(delegate()
        {
            NGUITools.SetActive(tip, false);
            if (ts.tweenPos != null)
            {
                tip.transform.localPosition = ts.tweenPos.from;
            }
            if (ts.tweenAlpha != null)
            {
                ts.sprite.alpha = ts.tweenAlpha.from;
            }
            tip.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
        });
        tip.SetActive(true);
        ts.Play();
        // Positions the node right away rather than waiting for the next OnUpdate.
        UpdateBasketTip();
    }

    /// <summary>
    /// Maps the basket's world position to the UI: the main camera turns it into viewport
    /// coordinates, and the UI camera turns those into a UI world position.
    /// </summary>
    private void UpdateBasketTip()
    {
        if (m_basketTipNode == null)
            return;
        Vector3 viewPos = Camera.main.WorldToViewportPoint(_matchView.sceneView.basketView.gameObject.transform.position);
        Vector3 pos = UIManager.Instance.m_uiCamera.GetComponent<Camera>().ViewportToWorldPoint(viewPos);
        m_basketTipNode.transform.position = pos;
        var localPos = m_basketTipNode.transform.localPosition;
        // Snaps to whole units and fixes depth: a local position of (123.7, -40.2, 0) becomes
        // (123, -41, 2), since FloorToInt rounds -40.2 down to -41.
        localPos.x = Mathf.FloorToInt(localPos.x);
        localPos.y = Mathf.FloorToInt(localPos.y);
        localPos.z = 2f;
        m_basketTipNode.transform.localPosition = localPos;
    }

    /// <summary>
    /// Does nothing unless isShow is true, which it is not by default. Otherwise clones the
    /// floating text template at the screen position of worldPos, with the given text and colour.
    /// </summary>
    public void ShowTips(Vector3 worldPos, string tips, Color color, bool isShow = false)
    {
        if (!isShow)
            return;

        if (!_matchView.EnablePlayerTips())
            return;

        if (m_resTips == null)
        {
            m_resTips = TryGetObject("Prefab/GUI/UIMatchTips");
        }

        // Clones are named after their text, so this skips a text that already has an active
        // object with that name.
        if (GameObject.Find(tips))
            return;
        //创建对象
        GameObject go = GameObject.Instantiate(m_resTips) as GameObject;
        if (go == null)
            return;
        go.name = tips;
        //添加对象到父物体，并设置位置
        var curve = go.GetComponentInChildren<UICurveAnimator>();
        if (curve != null)
            curve.mRoot = go;
        // Instantiate without a parent argument returns an object with no parent, so the clone is
        // placed under the base panel with identity local transform.
        if (go.transform.parent == null)
        {
            go.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
        }
        var uimanager = GameSystem.Instance.mClient.mUIManager;
        Vector3 viewPos = Camera.main.WorldToViewportPoint(worldPos);
        Vector3 pos = uimanager.m_uiCamera.GetComponent<Camera>().ViewportToWorldPoint(viewPos);
        go.transform.position = pos;
        
        // Same snapping to whole units and depth 2 as UpdateBasketTip.
        var localPos = go.transform.localPosition;
        localPos.x = Mathf.FloorToInt(localPos.x);
        localPos.y = Mathf.FloorToInt(localPos.y);
        localPos.z = 2f;
        go.transform.localPosition = localPos;
        
        var label = go.GetComponentInChildren<UILabel>();
        label.text = tips;
        label.color = color;
    }

    /// <summary>
    /// Adds a "can shoot" sprite to the tip panel; HideCanShoot finds it by the name set here.
    /// </summary>
    public void ShowCanShoot()
    {
        var sprite = NGUITools.AddSprite(m_tipPanel, m_atlas, "gameInterface_text_shoot");
        sprite.gameObject.name = "TipCanShoot";
        sprite.MakePixelPerfect();
    }

    public void HideCanShoot()
    {
        // FindChild looks only at direct children of the panel and returns the first child with
        // that name.
        var sprite = m_tipPanel.transform.FindChild("TipCanShoot");
        if (sprite != null)
        {
            NGUITools.Destroy(sprite.gameObject);
        }
    }


    /// <summary>
    /// Adds a pulsing "chance" sprite. The alpha tween goes 0.3 to 1 and back, and ping-pong keeps
    /// it running until HideOpportunity destroys the sprite.
    /// </summary>
    public void ShowOpportunity()
    {
        var sprite = NGUITools.AddSprite(m_tipPanel, m_atlas, "gameInterface_text_chance");
        sprite.gameObject.name = "TipOpportunity";
        sprite.MakePixelPerfect();
        var tweenAlpha = sprite.gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 0.3f;
        tweenAlpha.to = 1.0f;
        tweenAlpha.style = TweenAlpha.Style.PingPong;
        tweenAlpha.method = TweenAlpha.Method.EaseInOut;
    }

    public void HideOpportunity()
    {
        var sprite = m_tipPanel.transform.FindChild("TipOpportunity");
        if (sprite != null)
        {
            NGUITools.Destroy(sprite.gameObject);
        }
    }

    /// <summary>
    /// General form of ShowOpportunity for any atlas sprite; HideAnimTip must get the same
    /// spriteTip to find the "Tip"-prefixed name.
    /// </summary>
    public void ShowAnimTip(string spriteTip)
    {
        var sprite = NGUITools.AddSprite(m_tipPanel, m_atlas, spriteTip);
        sprite.gameObject.name = "Tip" + spriteTip;
        sprite.MakePixelPerfect();
        var tweenAlpha = sprite.gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 0.3f;
        tweenAlpha.to = 1.0f;
        tweenAlpha.style = TweenAlpha.Style.PingPong;
        tweenAlpha.method = TweenAlpha.Method.EaseInOut;
    }

    public void HideAnimTip(string spriteTip)
    {
        var sprite = m_tipPanel.transform.FindChild("Tip" + spriteTip);
        if (sprite != null)
        {
            NGUITools.Destroy(sprite.gameObject);
        }
    }

    /// <summary>
    /// Replaces the combo counter with an anchored widget at the top right, a quarter of the screen
    /// below the top, holding the combo label and its digits.
    /// </summary>
    public void ShowCombo(uint combo)
    {
        HideCombo();
        var anchor = NGUITools.AddWidget<UIWidget>(m_tipPanel);
        anchor.gameObject.name = "TipCombo";
        var comp = anchor.gameObject.AddComponent<UIAnchor>();
        comp.side = UIAnchor.Side.TopRight;
        comp.relativeOffset = new Vector2(0, -0.25f);
        var comboSprite = NGUITools.AddSprite(anchor.gameObject, m_atlas, "gameInterface_text_doubleHit");
        comboSprite.MakePixelPerfect();
        // Right pivots make each localPosition the sprite's right edge, so sprites are laid out
        // leftward by their summed widths.
        comboSprite.pivot = UIWidget.Pivot.Right;
        comboSprite.transform.localPosition = Vector3.zero;
        int spriteOffset = comboSprite.width;

        uint curComboDig = combo;
        // Digits go leftward from the label, least significant first. For combo 12, a label 80
        // wide and digits 20 wide: "2" has its right edge at -80 and "1" at -100, which reads "12"
        // followed by the label. Combo 0 still draws "s_0".
        do
        {
            uint dig = curComboDig % 10;
            var dig_sprite = NGUITools.AddSprite(anchor.gameObject, m_atlas, "s_" + dig);
            dig_sprite.MakePixelPerfect();
            dig_sprite.pivot = UIWidget.Pivot.Right;
            dig_sprite.transform.localPosition = new Vector3(-spriteOffset, 0, 0);
            spriteOffset += dig_sprite.width;

            curComboDig = curComboDig / 10;
        } while (curComboDig > 0); ;

    }

    public void HideCombo()
    {
        var anchor = m_tipPanel.transform.FindChild("TipCombo");

        if (anchor != null)
        {
            NGUITools.Destroy(anchor.gameObject);
        }
    }

    /// <summary>
    /// Replaces the bonus readout with a right-anchored row, 0.07 of the screen below the top,
    /// built right to left: percent sign, digits, then the text sprite.
    /// </summary>
    public void ShowComboBonus(float bonusRatio)
    {
        HideComboBonus();
        var anchor = NGUITools.AddWidget<UIWidget>(m_tipPanel);
        anchor.gameObject.name = "TipComboBonus";
        var comp = anchor.gameObject.AddComponent<UIAnchor>();
        comp.side = UIAnchor.Side.TopRight;
        comp.relativeOffset = new Vector2(0, -0.07f);

        int spriteOffset = 0;
        var percentSprite = NGUITools.AddSprite(anchor.gameObject, m_atlas, "%");
        percentSprite.MakePixelPerfect();
        percentSprite.pivot = UIWidget.Pivot.Right;
        percentSprite.transform.localPosition = new Vector3(-spriteOffset, 0, 0);
        spriteOffset += percentSprite.width;
        // The ratio becomes a whole percentage by truncation; 0.25 gives 25, drawn as "5" and then
        // "2" further left.
        uint curComboBonusDig = (uint)(bonusRatio * 100);
        uint dig;
        UISprite dig_sprite;
        do
        {
            dig = curComboBonusDig % 10;
            dig_sprite = NGUITools.AddSprite(anchor.gameObject, m_atlas, "t_" + dig);
            dig_sprite.MakePixelPerfect();
            dig_sprite.pivot = UIWidget.Pivot.Right;
            dig_sprite.transform.localPosition = new Vector3(-spriteOffset, 0, 0);
            spriteOffset += dig_sprite.width;

            curComboBonusDig = curComboBonusDig / 10;
        } while (curComboBonusDig > 0);
        
        var comboBonusSprite = NGUITools.AddSprite(anchor.gameObject, m_atlas, "gameInterface_text_Scoringscension");
        comboBonusSprite.MakePixelPerfect();
        comboBonusSprite.pivot = UIWidget.Pivot.Right;
        comboBonusSprite.transform.localPosition = new Vector3(-spriteOffset, 0, 0);
    }

    public void HideComboBonus()
    {
        var anchor = m_tipPanel.transform.FindChild("TipComboBonus");

        if (anchor != null)
        {
            NGUITools.Destroy(anchor.gameObject);
        }
    }

    /// <summary>
    /// Pooled tips under the tip panel, including PlayerTip under the basket node, are hidden and
    /// moved back to the base panel first, so clearing the panel's children leaves the pool in
    /// place. Pooled tips under other parents are untouched.
    /// </summary>
    public void HideAllTip()
    {
        foreach (var pooled in m_matchTips.Values)
        {
            if (pooled.root != null && pooled.root.transform.IsChildOf(m_tipPanel.transform))
            {
                pooled.root.SetActive(false);
                pooled.root.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
            }
        }
        CommonFunction.ClearChild(m_tipPanel.transform);
    }

    public void ShowMatchAchievement(Player player, MatchAchievement achievement)
    {
        // Nothing is shown while the match view is disabled.
        if (!_matchView.enabled)
            return;
        // Existing items move up first. The count of active items then picks the instance: none
        // uses the first pooled item, one uses the pooled item that is free, and two or more clone a
        // new one that destroys itself when its fade ends. Pooled items go back to the base panel
        // when they fade, so they drop out of this count.
        var items = m_tipPanel.GetComponentsInChildren<MatchAchievementItem>();
        int count = 0;
        foreach (var i in items)
        {
            i.MoveUp();
            count++;
        }

        GameObject go = null;
        MatchAchievementItem NewItem = null;
        Vector3 pos;
        if (count == 0)
        {
            TipShow ts;
            if (!m_matchTips.TryGetValue("MatchAchievementItem",out ts))
            {
                // The error is logged only during gaming; in other client states a missing item
                // returns quietly.
                if(GameSystem.Instance.mClient.curClientState == Client.State.gaming)
                    Debug.LogError("MatchAchievementItem was not loaded yet!");
                return;
            }
            go = ts.root;
            go.transform.parent = m_tipPanel.transform;
            pos = ts.Origion;
            ts.AddOnFinished = new EventDelegate(delegate
            {
                ts.root.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
                ts.root.transform.localPosition = ts.Origion;
                ts.root.SetActive(false);
            });
        }
        else if (count == 1)
        {
            TipShow ts;
            // If item1 is already under the panel, it is the active one, so the first item is
            // used; otherwise item1 is the free one.
            string key = m_matchTips.TryGetValue("MatchAchievementItem1", out ts) && ts.root.transform.parent == m_tipPanel.transform ? "MatchAchievementItem" : "MatchAchievementItem1";
            if (!m_matchTips.TryGetValue(key, out ts))
            {
                Debug.LogError(key + " was not loaded yet!");
                return;
            }
            go = ts.root;
            go.transform.parent = m_tipPanel.transform;
            pos = ts.Origion;
            ts.AddOnFinished = new EventDelegate(
            delegate
            {
                ts.root.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
                ts.root.transform.localPosition = ts.Origion;
                ts.root.SetActive(false);
            });
            
        }
        else
        {
            GameObject prefab = Singleton<ResourceLoadManager>.Instance.LoadPrefab(
                "Prefab/GUI/MatchAchievementItem",
                true,
                ResourceTag.MatchSource
                );

            // A fresh clone has no handlers from earlier shows, so the destroy handler is appended
            // without clearing.
            go = GameObject.Instantiate(prefab) as GameObject;
            go.transform.parent = m_tipPanel.transform;

            pos = prefab.transform.localPosition;
            UITweener tweener = go.GetComponent<MatchAchievementItem>().fadeAway;
            tweener.AddOnFinished(
                delegate
                {
                    GameObject.Destroy(go);
                }
            );
        }

        // Every path starts the item 50 units below its resting position, sets its player and
        // achievement, and restarts it.
        go.transform.localPosition = pos - new Vector3(0, 50, 0);
        go.transform.localScale = Vector3.one;
        NewItem = go.GetComponent<MatchAchievementItem>();
        NewItem.player = player;
        NewItem.matchAchievement = achievement;
        go.name = "MatchAchievementItem";
        NewItem.ReStart();
    }

    /// <summary>
    /// Shows the talk bubble sprite under the match UI and hands both views to its UITracePlayer.
    /// When the fade ends, the bubble is only hidden and stays under the match UI.
    /// </summary>
    public void ShowHeadTip(PlayerView playerView, string str)
    {
        if (!_matchView.EnableEventTip())
            return;
        TipShow ts;
        m_matchTips.TryGetValue("ButtonTalk4", out ts);
        ts.root.transform.localPosition = Vector3.zero;
        ts.root.transform.localScale = Vector3.one;
        ts.spriteName = str;
        ts.Perfect = true;
        ts.root.transform.parent = _matchView.m_uiMatch.transform;
        ts.AlphaAddOnFinished = new EventDelegate(delegate
        {
            NGUITools.SetActive(ts.root, false);
        });
        ts.playTween = delegate
        {
            ts.ResetTween();
            if (ts.tweenAlpha != null)
            {
                ts.tweenAlpha.enabled = true;
                ts.tweenAlpha.PlayForward();
            }
        };
        ts.root.GetComponent<UITracePlayer>().Reset(_matchView, playerView);
        ts.root.SetActive(true);
        ts.Play();
    }

    /// <summary>
    /// Shows the PlayerTip popup at the match UI's centre anchor with the same tween and cleanup as
    /// ShowPlayerTip, but without the enable or state checks. It returns when the match UI is not a
    /// UIMatch.
    /// </summary>
    public void ShowCenterTip(string str)
    {
        if (string.IsNullOrEmpty(str))
            return;

        TipShow ts = null;
        m_matchTips.TryGetValue("PlayerTip", out ts);
        if (ts == null)
        {
            Debug.LogError("PlayerTip is not loaded yet!");
            return;
        }

        GameObject tip = ts.root;

        UIMatch uiMatch = _matchView.m_uiMatch as UIMatch;
        if (uiMatch == null)
            return;

        tip.transform.parent = uiMatch.mCenterAnchor;
        tip.transform.localPosition = Vector3.zero;
        tip.transform.localScale = Vector3.one;
        tip.SetActive(true);
        ts.spriteName = str;
        ts.Perfect = true;

        ts.playTween = delegate()
        {
            ts.ResetTween();
            if (ts.tweenPos != null)
            {
                ts.tweenPos.enabled = true;
                ts.tweenPos.PlayForward();
            }
            if (ts.tweenAlpha != null)
            {
                ts.tweenAlpha.enabled = true;
                ts.tweenAlpha.PlayForward();
            }
        };
        ts.AlphaAddOnFinished = new EventDelegate(delegate()
        {
            NGUITools.SetActive(tip, false);
            if (ts.tweenPos != null)
            {
                tip.transform.localPosition = ts.tweenPos.from;
            }
            if (ts.tweenAlpha != null)
            {
                ts.sprite.alpha = ts.tweenAlpha.from;
            }
            tip.transform.parent = GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform;
        });
        ts.Play();
    }

    /// <summary>
    /// Activates the goal banner wherever it is parked, without reparenting it. Assigning onFinish
    /// replaces any earlier delegate, so the banner hides itself once when its animation reports
    /// the end.
    /// </summary>
    public void ShowFinalGoalTip()
    {
        TipShow ts = null;
        m_matchTips.TryGetValue("UIGoal", out ts);
        if (ts == null)
        {
            Debug.LogError("UIGoal is not loaded yet!");
            return;
        }
        GameObject tip = ts.root;
        tip.transform.localScale = Vector3.one;
        tip.GetComponent<UIFinishEvent>().onFinish = delegate()
        {
            tip.SetActive(false);
        };
        tip.SetActive(true);
    }

    /// <summary>
    /// 销毁时资源卸载处理
    /// </summary>
    protected override void OnDestroy()
    {
        // Releases the template, then every pooled root with its own path; the achievement path is
        // released twice, matching its preload count. After that the atlas is unloaded and the
        // panel with its children is destroyed.
        if (m_resTips != null)
        {
            ReleaseObject(m_resTips, "Prefab/GUI/UIMatchTips");
        }

        m_resTips = null;
        foreach (var ts in m_matchTips)
        {
            ReleaseObject(ts.Value.root, ts.Value.path);
        }
        m_matchTips = null;

        Singleton<ResourceLoadManager>.Instance.UnLoadResource("Atlas/Match/MatchUI");
        m_atlas = null;
        m_basketTipNode = null;
        GameObject.Destroy(m_tipPanel);
        m_tipPanel = null;
    }
}
