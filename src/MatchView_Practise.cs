/*
 * Drives the on-screen layer of a practice match. It builds the practice panel (objective signals,
 * title, guide tip pane with arrow, optional back button) on top of or instead of the regular
 * match UI, as the match's practise_behaviour allows. It also exposes calls that highlight
 * controller buttons, show joystick guides, update objectives and play reward feedback. Scripted
 * camera tracks run through a TrackPlayer2 that OnUpdate advances and a click can skip. The input
 * listener is added after loading completes and removed in OnDestroy. Several UI calls use panel
 * fields without null checks, so they need CreateCustomGUI to have built the panel first.
 */
using UnityEngine;
using System.Collections.Generic;
using telnorix.proto.config;
using telnorix.proto.msg;

/// <summary>
/// 练习赛视图类
/// </summary>
public class MatchView_Practise : MatchView, InputManager.IListener, GameMatch.IListener, Player.IListener
{
    // 运动教室
    public GameObject ui_tutorial { get; private set; }
    // 对局对象
    GameMatch_Practise _match;
    // 练习赛UI
    private GameObject _ui_practise;
    // 任务列表
    private UIWidget _ui_signal;
    private UIGrid _ui_signal_grid;
    // 目标
    private UILabel _ui_title;
    // 引导说明面板
    private GameObject _ui_tip_pane;
    /// <summary>
    /// Filled in PostCreateUI from the Tip object's UITweener components: the first two open the
    /// pane, the next two close it.
    /// </summary>
    private UITweener[] _tip_open_tweens = new UITweener[2];
    private UITweener[] _tip_close_tweens = new UITweener[2];
    // 提示
    private UILabel _ui_tip;
    // 引导箭头
    private GameObject _ui_tip_arrow;
    // 退出按钮
    private GameObject _ui_back_button;
    // 按钮高亮预设
    private GameObject _button_highlight_prefab;
    // 操作指引
    private GameObject _touch_guide_obj;
    private GameObject _touch_guide_up_prefab;
    private GameObject _touch_guide_prefab;
    // 对话机位
    public TrackPlayer2 trackPlayer { get; private set; }
    private GameObject _goOpening;

    /// <summary>
    /// Click handler on the practice panel's root. It only fires while that root's BoxCollider is
    /// enabled, which ShowTipArrow turns on and HideTipArrow turns off.
    /// </summary>
    public UIEventListener.VoidDelegate onTipClick
    {
        get 
        {
            return UIEventListener.Get(_ui_practise).onClick;
        }
        set
        {
            UIEventListener.Get(_ui_practise).onClick = value;
        }
    }

    /// <summary>
    /// Writes the tip label text, and is ignored until PostCreateUI has found the label.
    /// </summary>
    public string tip
    {
        set
        {
            if (_ui_tip != null)
            {
                _ui_tip.text = value;
            }
        }
    }

    /// <summary>
    /// Reward amount shown by ShowIconTip. While it is 0, a successful tip shows nothing and plays
    /// no sound.
    /// </summary>
    uint num = 0;

    public MatchView_Practise(GameMatch match)
        :base(match)
    {
        _match = (GameMatch_Practise)match;

        // Keeps the value of the last award entry enumerated whose key is not 0, so awards {0:5,
        // 2:30} give num 30. With no such entry, num stays 0.
        if (_match.practise.awards != null)
        {
            if(_match.practise.awards.Count > 0)
            {
                foreach (KeyValuePair<uint, uint> kvp in _match.practise.awards)
                {
                    if (kvp.Key == 0)
                    {
                        continue;
                    }
                    else
                    {
                        num = kvp.Value;
                    }
                }
            }
        }

        // These prefabs are loaded once here and instantiated on demand later by HighlightButton
        // and ShowTouchGuide.
        _button_highlight_prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/TapEffect", true);
        _touch_guide_up_prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/UIGuide2", true);
        _touch_guide_prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/UIGuide2", true);
        trackPlayer = new TrackPlayer2(this);
    }

    void Player.IListener.OnGrabBall(UBasketball ball, bool bCatch) { }
    void Player.IListener.OnDropBall(UBasketball ball) { }
    /// <summary>
    /// Every input handler here sets bPassThrough to true, so this view never consumes a touch.
    /// </summary>
    void InputManager.IListener.OnPress(int nTouchID, Vector2 vScreenPt, bool bDown, out bool bPassThrough)
    {
        bPassThrough = true;
    }
    void InputManager.IListener.OnClick(int nTouchID, Vector2 vScreenPt, out bool bPassThrough)
    {
        bPassThrough = true;
        // 点击时跳过机位动画
        if (trackPlayer != null && trackPlayer.onFinish != null && trackPlayer.m_play)
            trackPlayer.onFinish();
    }
    void InputManager.IListener.OnDrag(int nTouchID, Vector2 vScreenPtCur, Vector2 vScreenPtDelta, out bool bPassThrough)
    {
        bPassThrough = true;
    }
    void InputManager.IListener.OnDragEnd(int nTouchID) { }

    /// <summary>
    /// Input is registered only after the GUI is built, and OnDestroy removes it again.
    /// </summary>
    protected override void OnLoadingCompleteImpl()
    {
        base.OnLoadingCompleteImpl();
        // UI
        CreateGUI();
        GameSystem.Instance.mClient.mInputManager.AddListener(this);
    }

    public override bool EnablePlayerTips()
    {
        return false;
    }

    public override bool EnableAODView()
    {
        return false;
    }

    public override bool EnableAssistTips()
    {
        return false;
    }

    /// <summary>
    /// Hands the controller to the practise behaviour, which needs base.CreateUIController to have
    /// set m_uiController first.
    /// </summary>
    protected override void CreateUIController()
    {
        base.CreateUIController();
        _match.practise_behaviour.OnCreateUIController(m_uiController);
    }

    public override bool EnableScreenShotAnim()
    {
        return false;
    }

    /// <summary>
    /// The regular match UI and the practice panel are each optional, as decided by the practise
    /// behaviour. The panel is created at most once per view.
    /// </summary>
    protected override void CreateCustomGUI()
    {
        if (_match.practise_behaviour.EnableMatchUI())
        {
            base.CreateCustomGUI();
        }
        if (_match.practise_behaviour.EnablePractiseUI())
        {
            if (_ui_practise != null)
            {
                return;
            }
            _ui_practise = GameSystem.Instance.mClient.mUIManager.CreateUI("UIPractise");
            PostCreateUI();
        }
    }

    private void PostCreateUI()
    {
        if(_ui_practise)
        {
            _ui_signal = _ui_practise.transform.FindChild("Signal").GetComponent<UIWidget>();
            _ui_signal_grid = _ui_signal.transform.FindChild("Grid").GetComponent<UIGrid>();
            _ui_title = _ui_practise.transform.FindChild("Title/Label").GetComponent<UILabel>();

            _ui_tip_pane = _ui_practise.transform.FindChild("Tip").gameObject;
            NGUITools.SetActive(_ui_tip_pane, false);
            // Relies on the Tip object having at least four UITweener components in open, open,
            // close, close order.
            UITweener[] twArray = _ui_tip_pane.GetComponents<UITweener>();
            _tip_open_tweens[0] = twArray[0];
            _tip_open_tweens[1] = twArray[1];
            _tip_close_tweens[0] = twArray[2];
            _tip_close_tweens[1] = twArray[3];
            _ui_tip = _ui_practise.transform.FindChild("Tip/Text").GetComponent<UILabel>();
            _ui_tip_arrow = _ui_practise.transform.FindChild("Tip/Arrow").gameObject;

            ui_tutorial = _ui_practise.transform.FindChild("Tutorial").gameObject;
            // 是否显示返回按钮
            PractiseConfig ct = GameSystem.Instance.PractiseConfig.GetConfig(_match.practise.ID);
            // The back button is added only for activity practices (is_activity == 1) that the
            // player has both completed and first-completed. Otherwise _ui_back_button stays null.
            if (ct.is_activity == 1 && Singleton<MainPlayer>.Instance.IsFirstPractiseCompleted(_match.practise.ID) && Singleton<MainPlayer>.Instance.IsPractiseCompleted(_match.practise.ID))
            {
                GameObject prefab = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/GUI/ButtonPause", true);
                Transform backButonParent = _ui_practise.transform.FindChild("ButtonBack/ButtonBack");
                _ui_back_button = CommonFunction.InstantiateObject(prefab, backButonParent);
                UIEventListener.Get(_ui_back_button).onClick = OnBack;
            }
            // Init
            HideTipArrow();
            _ui_title.text = _match.practise.title;
        }
    }

    /// <summary>
    /// Looks up an earlier highlight by its instance name under the button, so repeated calls reuse
    /// it instead of stacking copies. showArrow only matters when the highlight is first created,
    /// while a non-empty tip rewrites the label on every call. Passing highlight false destroys the
    /// highlight. Does nothing before the UI controller exists or when the command has no button.
    /// </summary>
    public void HighlightButton(Command cmd, bool highlight = true, string tip = "", bool showArrow = true)
    {
        if (m_uiController != null)
        {
            UIButton btn = m_uiController.GetButton(cmd).btn;
            if (btn == null)
                return;
            Transform t = btn.transform.FindChild("TapEffect(Clone)");
            if (highlight)
            {
                if (t==null)
                {
                    // 创建
                    t = CommonFunction.InstantiateObject(_button_highlight_prefab, btn.transform).transform;
                    t.FindChild("Finger").gameObject.SetActive(false);
                    GameObject up = t.FindChild("Up").gameObject;
                    up.SetActive(showArrow);
                    // Raises the highlight's widget depths by 1000 so it draws above the button.
                    NGUITools.AdjustDepth(t.gameObject, 1000);
                }
                if (!string.IsNullOrEmpty(tip))
                {
                    t.FindChild("Point").gameObject.SetActive(true);
                    UILabel uiTip = t.FindChild("Point/Tip").GetComponent<UILabel>();
                    if (uiTip != null)
                    {
                        uiTip.text = tip;
                    }
                }
            }
            else
            {
                // 关闭
                if (t != null)
                {
                    NGUITools.Destroy(t.gameObject);
                }
            }
        }
    }

    // 显示虚拟摇杆的操纵指引
    public void ShowTouchGuide(UIEventListener.BoolDelegate onPress = null, bool up = false, float angle = 0.0f)
    {
        // Only the first call builds the guide and subscribes. Later calls do nothing while
        // _touch_guide_obj is set. The first joystick press dismisses the guide through
        // OnJoyStickPress.
        Transform joyStick = m_uiController.transform.FindChild("Joystick/Joystick");
        if (_touch_guide_obj == null)
        {
            _touch_guide_obj = CommonFunction.InstantiateObject(up ? _touch_guide_up_prefab : _touch_guide_prefab, joyStick);
            UIEventListener.Get(joyStick.gameObject).onPress += OnJoyStickPress;
            if (onPress != null)
            {
                UIEventListener.Get(joyStick.gameObject).onPress += onPress;
            }
        }
    }

    private void OnJoyStickPress(GameObject go, bool pressed)
    {
        FadeAway();
    }

    /// <summary>
    /// Unsubscribes the self-dismiss handler and only deactivates the guide, so _touch_guide_obj
    /// stays assigned.
    /// </summary>
    private void FadeAway()
    {
        Transform joyStick = m_uiController.transform.FindChild("Joystick/Joystick");
        if (joyStick != null)
        {
            UIEventListener.Get(joyStick.gameObject).onPress -= OnJoyStickPress;
        }
        if (_touch_guide_obj != null)
        {
            _touch_guide_obj.SetActive(false);
        }
    }

    // 隐藏虚拟摇杆的操纵指引
    public void HideTouchGuide()
    {
        if (_touch_guide_obj != null)
        {
            FadeAway();
        }
    }

    /// <summary>
    /// On success, shows num as digit sprites and triggers the HP_go animation. It then plays the
    /// success or failure sound unless audio is muted. A success with num 0 returns before the
    /// sound.
    /// </summary>
    public void ShowIconTip(bool succeed)
    {
        if (succeed)
        {
            if (num <= 0)
            {
                return;
            }
            // Three digits across the +, 2 and 3 slots, so 250 gives t_2, t_5, t_0.
            if (num >= 100)
            {
                _ui_practise.transform.FindChild("HPTip/+").GetComponent<UISprite>().spriteName = "t_" + num / 100;
                _ui_practise.transform.FindChild("HPTip/2").GetComponent<UISprite>().spriteName = "t_" + num % 100 / 10;
                _ui_practise.transform.FindChild("HPTip/3").GetComponent<UISprite>().spriteName = "t_" + num % 100 % 10;
            }
            else
            {
                // Two digits plus a gold icon: 35 gives t_3 and t_5, slot 3 switches to the gold
                // sprite at 60x60, and the separate Icon is hidden.
                _ui_practise.transform.FindChild("HPTip/+").GetComponent<UISprite>().spriteName = "t_" + num / 10;
                _ui_practise.transform.FindChild("HPTip/2").GetComponent<UISprite>().spriteName = "t_" + num % 10;

                UISprite pSprite = _ui_practise.transform.FindChild("HPTip/3").GetComponent<UISprite>();
                pSprite.atlas = ResourceLoadManager.Instance.GetAtlas("Atlas/icon/iconGoods", true);
                pSprite.SetDimensions(60, 60);
                pSprite.aspectRatio = 1;
                pSprite.spriteName = "com_property_gold";

                _ui_practise.transform.FindChild("HPTip/Icon").gameObject.SetActive(false);

            }

            _ui_practise.transform.FindChild("HPTip").GetComponent<Animator>().SetTrigger("HP_go");
        }

        if (Singleton<AudioManager>.Instance.mute)
        {
            return;
        }

        AudioClip ac = Singleton<AudioManager>.Instance.GetClip(succeed ? _match.practise.complete_sound : _match.practise.failed_sound);
        if (ac != null)
        {
            Singleton<AudioManager>.Instance.PlaySound(ac, 1, false, 1.0f, 1.0f, false);
        }
    }

    /// <summary>
    /// The arrow and the panel's BoxCollider are toggled together, so the panel accepts tip clicks
    /// only while the arrow shows.
    /// </summary>
    public void ShowTipArrow()
    {
        NGUITools.SetActive(_ui_tip_arrow, true);
        if(_ui_practise.GetComponent<BoxCollider>().enabled == false)
        {
            _ui_practise.GetComponent<BoxCollider>().enabled = true;
        }
    }

    public void HideTipArrow()
    {
        NGUITools.SetActive(_ui_tip_arrow, false);
        if(_ui_practise.GetComponent<BoxCollider>().enabled == true)
        {
            _ui_practise.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public void HideTitle()
    {
        if (_ui_title != null)
        {
            NGUITools.SetActive(_ui_title.transform.parent.gameObject, false);
        }
    }

    public void HideBackButton()
    {
        NGUITools.SetActive(_ui_back_button, false);
    }

    /// <summary>
    /// Height saved before HideSignal zeroes it. ShowSignal restores it only when a positive height
    /// was saved.
    /// </summary>
    private int _ori_signal_height = 0;
    public void HideSignal()
    {
        if (_ui_signal != null)
        {
            _ori_signal_height = _ui_signal.height;
            _ui_signal.height = 0;
            NGUITools.SetActive(_ui_signal.gameObject, false);
        }
    }

    public void ShowSignal()
    {
        if (_ori_signal_height > 0)
        {
            _ui_signal.height = _ori_signal_height;
        }
        NGUITools.SetActive(_ui_signal.gameObject, true);
    }

    /// <summary>
    /// Rebuilds the objective row from scratch with one sprite per state: yellow for undone, green
    /// for completed, gray for failed. Cells are named 1, 2, 3… in order and sized to the grid
    /// cell.
    /// </summary>
    public void SetSignal(PractiseBehaviour.ObjectiveState[] states)
    {
        // Removes the first child on each pass until the grid is empty.
        while (_ui_signal_grid.transform.childCount>0)
        {
            NGUITools.Destroy(_ui_signal_grid.GetChild(0).gameObject);
        }
        int i = 0;
        foreach (PractiseBehaviour.ObjectiveState state in states)
        {
            string spriteName = string.Empty;
            switch (state)
            {
                case PractiseBehaviour.ObjectiveState.Undone:
                    spriteName = "gameInterface_ozd_ball-y";
                    break;
                case PractiseBehaviour.ObjectiveState.Completed:
                    spriteName = "gameInterface_ozd_ball-g";
                    break;
                case PractiseBehaviour.ObjectiveState.Failed:
                    spriteName = "gameInterface_ozd_ball-gray";
                    break;
            }
            UISprite cell= NGUITools.AddSprite(_ui_signal_grid.gameObject, Singleton<ResourceLoadManager>.Instance.GetAtlas("Atlas/Match/MatchUI", true), spriteName);
            cell.gameObject.name = (++i).ToString();
            cell.width = (int)_ui_signal_grid.cellWidth;
            cell.height = (int)_ui_signal_grid.cellHeight;
            cell.depth = _ui_signal.depth + 1;
        }

        _ui_signal_grid.Reposition();
        // The background widens to the cells plus 4, so three states in 40-wide cells give 124.
        _ui_signal.width = (int)(_ui_signal_grid.cellWidth * states.Length + 4);
        _ui_signal_grid.transform.localPosition = new Vector3(0, _ui_signal.height / 2);
    }

    // 显示引导说明
    public void ShowGuideTip()
    {
        // An open pane first plays its close animation and reopens from that animation's finish
        // callback, so the open tweens restart from the beginning.
        if (NGUITools.GetActive(_ui_tip_pane))
        {
            HideGuideTip(DoShowGuideTip);
        }
        else
        {
            DoShowGuideTip();
        }
    }

    public void DoShowGuideTip()
    {
        NGUITools.SetActive(_ui_tip_pane, true);
        foreach (UITweener tw in _tip_open_tweens)
        {
            tw.enabled = true;
            tw.ResetToBeginning();
            tw.PlayForward();
        }
    }

    /// <summary>
    /// Only the first close tween carries callbacks. SetOnFinished replaces earlier ones with the
    /// deactivation, and onFinish is appended after it, so ShowGuideTip's reopen runs after the
    /// pane is turned off. When the pane is already hidden, nothing plays and onFinish is never
    /// called.
    /// </summary>
    public void HideGuideTip(EventDelegate.Callback onFinish = null)
    {
        if (NGUITools.GetActive(_ui_tip_pane))
        {
            foreach (UITweener tw in _tip_close_tweens)
            {
                tw.enabled = true;
                tw.ResetToBeginning();
                tw.PlayForward();
            }
            _tip_close_tweens[0].SetOnFinished(() => { NGUITools.SetActive(_ui_tip_pane, false); });

            if (onFinish != null)
            {
                _tip_close_tweens[0].AddOnFinished(onFinish);
            }
        }
    }

    /// <summary>
    /// Pauses the client while the dialog is open. Both confirm and cancel clear the pause, and
    /// confirm also asks MatchMsgCenter to exit the match.
    /// </summary>
    void OnBack(GameObject go)
    {
        GameSystem.Instance.mClient.pause=true;
        CommonFunction.PopPauseDlg(UIManager.Instance.m_uiRootBasePanel.transform, OnConfirmBack, OnCancelExit);
    }

    void OnConfirmBack(GameObject go)
    {
        GameSystem.Instance.mClient.pause = false;
        MatchMsgCenter.OptionExitMatch();
    }

    void OnCancelExit(GameObject go)
    {
        GameSystem.Instance.mClient.pause = false;
    }


    // 播放机位
    public void PlayTrack(string trackId)
    {
        // The prefab is looked up under Prefab/Camera/ by trackId. The instance is kept in
        // _goOpening so StopTrack can destroy it.
        GameObject go = ResourceLoadManager.Instance.LoadPrefab("Prefab/Camera/" + trackId, true);
        _goOpening = GameObject.Instantiate(go);
        if (_goOpening == null)
        {
            Debug.LogError("can not find opening prefab.");
        }

        trackPlayer.LoadTrack(_goOpening);
        trackPlayer.Play();
    }

    // 停止机位播放
    public void StopTrack()
    {
        if (_goOpening != null)
        {
            GameObject.Destroy(_goOpening);
            _goOpening = null;
        }

        trackPlayer.Stop();
        // Re-enables the match camera m_cam after the track stops.
        m_cam.enabled = true;
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);

        // Advances any loaded camera track by the frame time.
        if (trackPlayer != null)
            trackPlayer.Update(deltaTime);
    }

    protected override void OnDestroy()
    {
        // Removes the input listener added in OnLoadingCompleteImpl and destroys the practice
        // panel if one was created.
        base.OnDestroy();

        GameSystem.Instance.mClient.mInputManager.RemoveListener(this);
        if (_ui_practise != null)
            NGUITools.Destroy(_ui_practise);
    }

}
