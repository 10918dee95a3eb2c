/*
 * Toggles the microphone and speaker through YouMeVoiceMgr from two buttons on this bar and swaps
 * each button's pair of icons to match. OnEnable reads both flags back from the manager, and each
 * property setter pushes its value to the manager and updates the icons, so the UI follows the
 * manager each time the bar is shown. FreshPassTime, called from outside, drives a small tip state
 * machine that DelayShow ends after a configured delay.
 */
using UnityEngine;
using System.Collections;

class YouMeVoiceToolBar : MonoBehaviour {
    private Transform _micActiveIcon;//开启麦克风的图标
    private Transform _micDeactiveIcon;//关闭麦克风的图标
    private Transform _micToggleButton;//开关麦克风的按钮

    private Transform _speakerActiveIcon;
    private Transform _speakerDeactiveIcon;
    private Transform _speakerButton;

    private GameObject _speakerTip;

    enum TipState{
        TIP_STATE_NONE = 0,
        TIP_STATE_SHOW,
        TIP_STATE_FINISH
    }

    private GameObject _voiceBar;

    private bool _micEnable = true;
    private bool _speakerEnable = true;

    /// <summary>
    /// Setting this stores the flag and at once calls ToggleMic, so every assignment reaches the
    /// manager and the icons; the getter has no side effect.
    /// </summary>
    private bool micEable
    {
        set
        {
            _micEnable = value;
            ToggleMic(_micEnable);
        }
        get
        {
            return _micEnable;
        }
    }

    private bool speakerEable
    {
        set
        {
            _speakerEnable = value;
            ToggleSpeaker(_speakerEnable);
        }
        get
        {
            return _speakerEnable;
        }
    }

    /// <summary>
    /// Starts at TIP_STATE_NONE, the enum default.
    /// </summary>
    TipState tipState;

    void Awake()
    {
        _voiceBar = this.gameObject;

        UIParse();

        AddEvent();
    }

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        // Assigning through the properties, not the fields, applies each value read back to the
        // manager and the icons again.
        micEable = Singleton<YouMeVoiceMgr>.Instance.GetMicrophoneMute();
        speakerEable = Singleton<YouMeVoiceMgr>.Instance.GetSpeakerMute();
    }

    void UIParse()
    {
        //开启关闭麦克风的UI资源相关
        _micActiveIcon = this.transform.FindChild("Mic/Icon");
        _micDeactiveIcon = this.transform.FindChild("Mic/Icon2");
        _micToggleButton = this.transform.FindChild("Mic");
        //开关扬声器的UI相关
        _speakerActiveIcon = this.transform.FindChild("Speaker/Icon");
        _speakerDeactiveIcon = this.transform.FindChild("Speaker/Icon2");
        _speakerButton = this.transform.FindChild("Speaker");

        // The tip is optional: without a SpeakerTip child, _speakerTip stays null, which
        // FreshPassTime handles.
        Transform tf = this.transform.FindChild("SpeakerTip");
        if(tf != null)
        {
            _speakerTip = tf.gameObject;
            _speakerTip.SetActive(false);
        }
    }

    void AddEvent()
    {
        //回调事件
        UIEventListener.Get(_micToggleButton.gameObject).onClick = OnMicButtonClicked;
        UIEventListener.Get(_speakerButton.gameObject).onClick = OnSpeakerButtonClicked;
    }

    /// <summary>
    /// Passing true calls SetMicrophoneMute(true) and shows Icon2; false shows Icon.
    /// </summary>
    void ToggleMic(bool value)
    {
        Singleton<YouMeVoiceMgr>.Instance.SetMicrophoneMute(value);
        _micActiveIcon.gameObject.SetActive(!value);
        _micDeactiveIcon.gameObject.SetActive(value);
    }

    void ToggleSpeaker(bool value)
    {
        Singleton<YouMeVoiceMgr>.Instance.SetSpeakerMute(value);
        _speakerActiveIcon.gameObject.SetActive(!value);
        _speakerDeactiveIcon.gameObject.SetActive(value);
    }

    private void OnMicButtonClicked(GameObject go)
    {
        // The setter already sends the new value to the manager and swaps the icons; the next line
        // passes the same value again.
        micEable = !micEable;
        Singleton<YouMeVoiceMgr>.Instance.SetMicrophoneMute(micEable);
    }

    private void OnSpeakerButtonClicked(GameObject go)
    {
        speakerEable = !speakerEable;
        Singleton<YouMeVoiceMgr>.Instance.SetSpeakerMute(speakerEable);
    }

    /// <summary>
    /// Shows the speaker tip at most once, and only when the speaker is not muted while the bar
    /// is visible, as GCloudVoiceToolBar does. The state goes NONE, then SHOW, then FINISH.
    /// Without a tip object it skips straight to FINISH.
    /// </summary>
    public void FreshPassTime(float passTime)
    {
        if(!_voiceBar.activeInHierarchy)
        {
            return;
        }

        // In the SHOW state, calls fall through and do nothing; only DelayShow moves the state on
        // to FINISH.
        if (tipState == TipState.TIP_STATE_FINISH)
        {
            return;
        }

        if (tipState == TipState.TIP_STATE_NONE)
        {
            // Nothing happens while this flag is true, and the state stays NONE, so a later call
            // can still show the tip.
            if (speakerEable)
            {
                return;
            }

            tipState = TipState.TIP_STATE_SHOW;
            
            if(_speakerTip != null)
            {
                _speakerTip.SetActive(true);
                StartCoroutine(DelayShow());    
            }
            else
            {
                tipState = TipState.TIP_STATE_FINISH;
            }
        }
    }

    IEnumerator DelayShow()
    {
        // The delay is read from the config key talkingtipdelay as whole seconds.
        yield return new WaitForSeconds(GameSystem.Instance.CommonConfig.GetUInt("talkingtipdelay"));

        tipState = TipState.TIP_STATE_FINISH;

        if(_speakerTip != null)
        {
            _speakerTip.SetActive(false);
        }
    }
}
