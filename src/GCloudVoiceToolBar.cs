/*
 * Drives a two-button voice bar that mutes or unmutes the microphone and speaker through
 * YouMeVoiceMgr, swaps each button's icon, and lowers game audio while either one is open. Awake
 * saves the background, match effect and narrator channel volumes before anything changes them.
 * SetBgmValue either restores those saved values or caps the channels, and OnDisable puts them
 * back. The mic and speaker flags are changed only through properties whose setters push the state
 * to the voice manager, so every assignment has side effects. While the bar is enabled, the voice
 * manager can reset both flags through ReSetState, and FreshPassTime shows a one-time tip once the
 * speaker is open.
 */
using UnityEngine;
using System.Collections;

internal class GCloudVoiceToolBar : MonoBehaviour
{
    /// <summary>
    /// Upper bound applied whenever the mic or speaker is open: always to the background channel,
    /// and during a match also to the effect and narrator channels. Volumes already below it are
    /// left as they are.
    /// </summary>
    private const float VOICE_VALUE = 0.2f; // 说话时bgm状态下音量

    /// <summary>
    /// Tracks the one-time speaker tip: NONE until FreshPassTime first shows it, SHOW while the
    /// timer in DelayShow runs, and FINISH afterwards, so the tip never shows again.
    /// </summary>
    private enum TipState
    {
        TIP_STATE_NONE,
        TIP_STATE_SHOW,        //第一次说话提示，显示中
        TIP_STATE_FINISH,      //第一次说话提示，显示完成
    }

    private Transform _micActiveIcon;
    private Transform _micDeactiveIcon;
    private Transform _micToggleButton;

    private Transform _speakerActiveIcon;
    private Transform _speakerDeactiveIcon;
    private Transform _speakerButton;

    /// <summary>
    /// Channel volumes captured in Awake. SetBgmValue and OnDisable write these back when
    /// restoring, which replaces any volume set elsewhere while the bar was active.
    /// </summary>
    private float bgvoice;
    private float jieshuo;
    private float effectvoice;

    /// <summary>
    /// Both flags hold the mute state: the value is passed straight to SetMicrophoneMute or
    /// SetSpeakerMute, so true means muted and shows the inactive icon.
    /// </summary>
    private bool _micEnable = true;
    private bool _speakerEnable = true;

    private GameObject _speakerTip;
    private GameObject _voiceBar;
    private TipState tipState = TipState.TIP_STATE_NONE;
    /// <summary>
    /// The setter always calls ToggleMic, even when the value is unchanged, so every assignment
    /// re-applies the mute, the icons and the volume ducking.
    /// </summary>
    private bool micEable
    {
        get { return _micEnable; }
        set
        {
            _micEnable = value;
            ToggleMic(_micEnable);
        }
    }

    private bool speakerEable
    {
        get { return _speakerEnable; }
        set
        {
            _speakerEnable = value;
            ToggleSpeaker(_speakerEnable);
        }
    }
   	private void Awake()
	{
        _voiceBar = gameObject;
        // Captured before OnEnable runs ToggleMic and ToggleSpeaker, which may lower these
        // channels.
        bgvoice = Singleton<AudioManager>.Instance.m_BgmChannel.volume;
        effectvoice = Singleton<AudioManager>.Instance.m_matchEffectChannel.volume;
        jieshuo = Singleton<AudioManager>.Instance.m_narratorChannel.volume;
        UIParse();
        AddEvent();
	}

    void Start()
    {

    }
    void OnEnable()
    {
        // Lets the voice manager push both states into this bar. The callback is cleared again in
        // OnDisable.
        Singleton<YouMeVoiceMgr>.Instance.onJoinUI = ReSetState;
        // Assigned through the properties so that the manager state, the icons and the volumes are
        // all re-applied from the current mute values.
        micEable = Singleton<YouMeVoiceMgr>.Instance.GetMicrophoneMute();
        speakerEable = Singleton<YouMeVoiceMgr>.Instance.GetSpeakerMute();
    }
    public void OnDisable()
    {
        // Removes any ducking, whatever the current mute state is.
        Singleton<AudioManager>.Instance.m_BgmChannel.volume = this.bgvoice;
        Singleton<AudioManager>.Instance.m_matchEffectChannel.volume = this.effectvoice;
        Singleton<AudioManager>.Instance.m_narratorChannel.volume = this.jieshuo;
        Singleton<YouMeVoiceMgr>.Instance.onJoinUI = null;
    }



    /// <summary>
    /// The speaker is applied first and the mic second, so the mic wins on conflict.
    /// ReSetState(true, false) mutes the speaker, which also mutes the mic; unmuting the mic then
    /// unmutes the speaker again, leaving both false.
    /// </summary>
    public void ReSetState(bool speaker, bool voice)
    {
        speakerEable = speaker;
        micEable = voice;
    }
    void UIParse()
    {
        _micActiveIcon = transform.FindChild("Mic/Icon");
        _micDeactiveIcon = transform.FindChild("Mic/Icon2");
        _micToggleButton = transform.FindChild("Mic");

        _speakerActiveIcon = transform.FindChild("Speaker/Icon");
        _speakerDeactiveIcon = transform.FindChild("Speaker/Icon2");
        _speakerButton = transform.FindChild("Speaker");

        // The tip is optional. Without it, FreshPassTime moves straight to the finished state.
        Transform tip = transform.FindChild("SpeakerTip");
        if (tip != null)
        {
            _speakerTip = tip.gameObject;
            _speakerTip.SetActive(false);
        }
    }

    void AddEvent()
    {
        // UIParse must run first, because these buttons come from its lookups.
        UIEventListener.Get(_micToggleButton.gameObject).onClick = OnMicButtonClicked;
        UIEventListener.Get(_speakerButton.gameObject).onClick = OnSpeakerButtonClicked;
    }

    void ToggleMic(bool value)
    {
        Debug.Log("mic:" + value);
        Singleton<YouMeVoiceMgr>.Instance.SetMicrophoneMute(value);
        Singleton<YouMeVoiceMgr>.Instance.micMute = value;

        // Runs before the speaker is forced below, and runs again through ToggleSpeaker when that
        // assignment happens, so the final volumes match both flags.
        SetBgmValue();

        // Unmuting the mic unmutes the speaker too, flag and all. Unmuting the speaker does not call
        // back, so this cannot loop.
        if (!value)
        {
            //可以说话，则开启声音
            speakerEable = false;
        }

        _micActiveIcon.gameObject.SetActive(!value);
        _micDeactiveIcon.gameObject.SetActive(value);
    }

    void ToggleSpeaker(bool value)
    {
        Debug.Log("speaker:" + value);
        Singleton<YouMeVoiceMgr>.Instance.SetSpeakerMute(value);
        Singleton<YouMeVoiceMgr>.Instance.speakerMute = value;

        SetBgmValue();

        // Muting the speaker mutes the mic too, flag and all. Muting the mic does not call back.
        if (value)
        {
            //关声音，则关闭mic
            micEable = true;
        }
        _speakerActiveIcon.gameObject.SetActive(!value);
        _speakerDeactiveIcon.gameObject.SetActive(value);
    }

    void SetBgmValue()
    {
        // Both muted: restore the saved volumes. In both branches, the effect and narrator
        // channels are touched only in the match state.
        if (speakerEable == true && micEable == true)
        {
            Singleton<AudioManager>.Instance.m_BgmChannel.volume = this.bgvoice;

            if (GameSystemSateManager.GameState == GameSystemSateManager.GameSystemSate.GAME_STATE_GAME)
            {
                Singleton<AudioManager>.Instance.m_matchEffectChannel.volume = this.effectvoice;
                Singleton<AudioManager>.Instance.m_narratorChannel.volume = this.jieshuo;
            }
        }
        else
        {
            // Mic or speaker open: lower a channel to VOICE_VALUE only if it is above it. For
            // example, 0.8 becomes 0.2, while 0.1 stays 0.1.
            if (Singleton<AudioManager>.Instance.m_BgmChannel.volume > VOICE_VALUE)
            {
                Singleton<AudioManager>.Instance.m_BgmChannel.volume = VOICE_VALUE;
            }
            if (GameSystemSateManager.GameState == GameSystemSateManager.GameSystemSate.GAME_STATE_GAME)
            {
                if (Singleton<AudioManager>.Instance.m_matchEffectChannel.volume > VOICE_VALUE)
                {
                    Singleton<AudioManager>.Instance.m_matchEffectChannel.volume = VOICE_VALUE;
                }
                if (Singleton<AudioManager>.Instance.m_narratorChannel.volume > VOICE_VALUE)
                {
                    Singleton<AudioManager>.Instance.m_narratorChannel.volume = VOICE_VALUE;
                }              
            }      
        }
    }

    void OnMicButtonClicked(GameObject go)
    {
        // Toggling through the property also applies the cross rule in ToggleMic, so unmuting the
        // mic here unmutes the speaker as well.
        micEable = !micEable;
        
    }

    void OnSpeakerButtonClicked(GameObject go)
    {
        speakerEable = !speakerEable;

    }

    /// <summary>
    /// Starts the speaker tip once: on the first call while the bar is visible in the hierarchy and
    /// the speaker is unmuted. Calls made while the tip is in SHOW change nothing.
    /// </summary>
    public void FreshPassTime(float passTime)
    {
        if (_voiceBar.activeInHierarchy)
        {
            if (tipState == TipState.TIP_STATE_FINISH || speakerEable)
            {
            	return;
            }
            if (tipState == TipState.TIP_STATE_NONE)
            {
                tipState = TipState.TIP_STATE_SHOW;
                if (_speakerTip != null)
                {
                    _speakerTip.SetActive(true);
                    StartCoroutine(DelayShow());
                }
                else
                {
                    // There is no tip object to show, so the tip is marked finished and never
                    // tried again.
                    tipState = TipState.TIP_STATE_FINISH;
                }
            }
        }
    }
    IEnumerator DelayShow()
    {
        // The delay in seconds is read as an unsigned integer from the common config key
        // talkingtipdelay.
        yield return new WaitForSeconds(GameSystem.Instance.CommonConfig.GetUInt("talkingtipdelay"));
        tipState = TipState.TIP_STATE_FINISH;
        if (_speakerTip != null)
        {
            _speakerTip.SetActive(false);
        }
    }
}
