/*
 * Plays sounds through numbered channels on one persistent GameObject that also carries the
 * AudioListener. Init creates that object and one channel per id. PlaySound asks _GetSource for an
 * idle AudioSource in the requested channel. Update must be called every frame: it periodically
 * destroys idle sources, ticks the BGM player and steps the master volume fade. Setting the master
 * volume only records a target that Update then approaches at a fixed rate. Mute flags read from
 * the Lua AudioSettings table are pushed to every channel.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// A group of AudioSources that share one volume and one mute state. Setting either property writes
/// it to every source already in the list. Sources added later do not receive it automatically:
/// _GetSource copies the mute flag and PlaySound copies the volume.
/// </summary>
public class AudioChannel
{
    public uint id;
    public List<AudioSource> sources = new List<AudioSource>();
    float _volume = 1;
    bool _mute;
    readonly AudioManager _mgr;

    public AudioChannel(AudioManager mgr)
    {
        _mgr = mgr;
    }

    public float volume
    {
        get { return _volume; }
        set
        {
            // Each source gets the channel volume scaled by the manager's current master volume,
            // e.g. a channel volume of 0.5 at master 0.8 gives 0.4. PlaySound instead assigns the
            // unscaled channel volume.
            sources.ForEach(src => src.volume = value * _mgr.volume);
            _volume = value;
        }
    }

    public bool mute
    {
        get { return _mute; }
        set
        {
            sources.ForEach(src => src.mute = value);
            _mute = value;
        }
    }

    public void CleanUnusedAudioSrc()
    {
        int length = sources.Count;

        // Walking backwards means a removal cannot shift entries that are still to be visited.
        // Playing sources are kept; idle ones are removed from the list and their components
        // destroyed.
        for (int i = length - 1; i >= 0; --i)
        {
            var src = sources[i];

            if (src.isPlaying) continue;

            sources.Remove(src);

            UnityEngine.Object.Destroy(src);
        }
    }

    public AudioSource GetAudioSource(int idx)
    {
        return sources[idx];
    }
}

public class AudioManager : Singleton<AudioManager>
{
    /// <summary>
    /// Used when the config has no AudioVolumeFadeTime value. It is the number of seconds a full
    /// swing from 0 to 1 takes.
    /// </summary>
    const float VOLUME_FADE_TIME = 3f;//音量渐变的时间

    float _currentVolume = 1.0f;
    float _volumeTarget = 1.0f;
    bool _mute = false;
    bool _volumeFading = false;
    float _volumeSpeed = 0;
    /// <summary>
    /// Becomes true once AudioVolumeFadeTime has been read from config, so later volume changes
    /// skip the lookup. It stays false when the key is missing, so the lookup is repeated next
    /// time.
    /// </summary>
    bool _getvolumeFadeTimeConfig = false;
    float _volumeFadeTime;

    /// <summary>
    /// Seconds between idle-source cleanups in Update, measured in unscaled time.
    /// </summary>
    private const float m_cleanTime = 3f;

    private const string m_strAudioPath = "Audio/";

    /// <summary>
    /// Maps channel id to channel. Init fills it for every id from Channel_Min up to Channel_Max,
    /// and _GetSource adds any other id on first use.
    /// </summary>
    private readonly Dictionary<uint, AudioChannel> m_sources = new Dictionary<uint, AudioChannel>();
    public BGMPlayer m_bgmPlayer = null;

    AudioListener m_Listener;

    private float m_time = 0f;

    private GameObject m_goAudioAndListener;

    public AudioManager()
    {
        m_bInited = false;
    }

    public bool m_bInited
    {
        get;
        private set;
    }

    /// <summary>
    /// This property and the four channel properties below return null until the channel is
    /// registered. Their setters do nothing.
    /// </summary>
    public AudioChannel m_BgmChannel
    {
        get
        {
            AudioChannel os = null;
            m_sources.TryGetValue((uint)eAudioChannel.Channel_BackGround,out os);
            return os;
        }
        set
        {
        }
    }

    public AudioChannel m_matchEffectChannel
    {
        get
        {
            AudioChannel os = null;
            m_sources.TryGetValue((uint)eAudioChannel.Channel_MatchEffect,out os);
            return os;
        }
        set
        {
        }
    }

    public AudioChannel m_narratorChannel
    {
        get
        {
            AudioChannel os = null;
            m_sources.TryGetValue((uint)eAudioChannel.Channel_Narrator,out os);
            return os;
        }
        set
        {
        }
    }

    public AudioChannel m_outRoleSoundChannel {

        get
        {
                AudioChannel os = null;
                m_sources.TryGetValue((uint)eAudioChannel.Channel_Out_Role,out os);
                return os;
            }
            set
            {
            }
    }

    public AudioChannel m_UIChannel
    {
        get 
        {
            AudioChannel os = null;
            m_sources.TryGetValue((uint)eAudioChannel.Channel_UI,out os);
            return os;
        }
        set
        {
        }
    }

    /// <summary>
    /// Sets every registered channel, which in turn mutes or unmutes each of its current sources.
    /// </summary>
    public bool mute
    {
        get
        {
            return _mute;
        }
        set
        {
            _mute = value;
            foreach (var pair in m_sources)
            {
                pair.Value.mute = value;
            }
        }
    }

    public float volume
    {
        get {
            return _currentVolume;
        }
        set {
            // A value within 0.01 of the current target does not start a new fade. If no fade is
            // running, the current level is overwritten directly, but AudioListener.volume is not
            // touched.
            if( Mathf.Abs(_volumeTarget - value) < 0.01f )
            {
                _volumeTarget = value;
                if(!_volumeFading)
                    _currentVolume = value;
                return;
            }

            _volumeTarget = value;
            // The target already matches the current level, so the listener is set at once and no
            // fade starts.
            if (Mathf.Abs(_volumeTarget - _currentVolume) < 0.01f)
            {
                _currentVolume = _volumeTarget;
                AudioListener.volume = _currentVolume;
                return;
            }
            
            CommonConfig _CDNGlobalConfig;
            // The fade time comes from the AudioVolumeFadeTime config value when it is present,
            // otherwise from VOLUME_FADE_TIME. A value read successfully is cached.
            if(!_getvolumeFadeTimeConfig && MonoSingleton<ConfigManager>.Instance.TryGetConfig(out _CDNGlobalConfig))
            {
                if(_CDNGlobalConfig.GetFloat("AudioVolumeFadeTime", out _volumeFadeTime))
                {
                    _getvolumeFadeTimeConfig = true;
                }else
                {
                    _volumeFadeTime = VOLUME_FADE_TIME;
                }
            }

            _volumeFading = true;
            // The duration scales with the distance to cover, so the speed is always
            // 1/_volumeFadeTime per second. Example: from 1.0 to 0.4 with a fade time of 3 s,
            // fadetime is 1.8 s and speed is -0.6/1.8 ≈ -0.333 per second, which Update applies.
            float fadetime = _volumeFadeTime * Mathf.Abs(_volumeTarget - _currentVolume);
            _volumeSpeed = (_volumeTarget - _currentVolume) / fadetime;
        }
    }

    public string AudioPath
    {
        get
        {
            return m_strAudioPath;
        }
    }

    /// <summary>
    /// An unknown channel id gets a fresh channel holding one new source. A known channel reuses
    /// its first source that is not playing and adds a new one only when all are busy. The returned
    /// source takes the channel's mute flag, so newly added sources respect the current settings.
    /// </summary>
    private AudioSource _GetSource(uint uChannel)
    {
        AudioSource src = null;
        if (!m_sources.ContainsKey(uChannel))
        {
            src = m_goAudioAndListener.AddComponent<AudioSource>();
            AudioChannel channel = new AudioChannel(this);

            channel.sources.Add(src);

            m_sources.Add(uChannel, channel);
        }
        else
        {
            List<AudioSource> srclst = m_sources[uChannel].sources;

            for (int i = 0; i < srclst.Count; i++)
            {
                AudioSource item = srclst[i];
                if (!item.isPlaying)
                {
                    src = item;
                    break;
                }
            }

            if (src == null)
            {
                src = m_goAudioAndListener.AddComponent<AudioSource>();
                m_sources[uChannel].sources.Add(src);
            }

        }

        src.mute = m_sources[uChannel].mute;

        return src;
    }

    public AudioClip GetClip(string path)
    {
        return GetClip(path, ResourceTag.RT_AUDIO);
    }

    /// <summary>
    /// The path is relative to the Audio/ folder. Any exception from the loader is logged and null
    /// is returned.
    /// </summary>
    public AudioClip GetClip(string path, ResourceTag tag)
    {
        AudioClip clip = null;
        try
        {
            path = m_strAudioPath + path;
            clip = Loader.Singleton<Loader.CLoaderHelper>.Instance.LoadAsset<AudioClip>(path, tag);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }

        return clip;
    }

    public void PlaySound(AudioClip clip, uint uChannel = 1u, bool overlap = false, float volume = 1, float pitch = 1, bool loop = false)
    {
        // Does nothing before Init, while a scene is loading, or when the clip is null.
        if (m_goAudioAndListener == null)
        {
            return;
        }
        if (MonoSingleton<SceneManager>.Instance.CurrentSceneState == LoadSceneState.Loading)
            return;
        if (clip != null)
        {
            AudioSource src = _GetSource(uChannel);
            // With overlap, every source in the channel is stopped first, so this clip plays alone
            // on that channel. Without it, the channel's other sources keep playing.
            if (overlap)
            {
                StopSound(uChannel);
            }

            src.pitch = pitch;

            src.loop = loop;

            src.clip = clip;
            // The source gets the channel volume unscaled; the master level acts through
            // AudioListener.volume.
            src.volume = m_sources[uChannel].volume;

            src.Play();
        }
    }


    // 关闭播放声音

    public void StopSound(uint uChannel)
    {
        if (!m_sources.ContainsKey(uChannel))
            return;

        AudioChannel channel = m_sources[uChannel];

        for (int i = 0; i < channel.sources.Count; i++)
        {
            AudioSource src = channel.sources[i];

            src.Stop();
        }
    }

    public void Update()
    {
        // The timer advances even during loading, so a cleanup that falls due then runs on the
        // first frame after loading ends.
        m_time += Time.unscaledDeltaTime;

        if (MonoSingleton<SceneManager>.Instance.CurrentSceneState == LoadSceneState.Loading)
            return;

        if (m_time > m_cleanTime)
        {
            foreach (var pair in m_sources)
            {
                // UI channel sources are skipped here, so the source Init gives that channel is
                // kept.
                if (pair.Key == (uint)eAudioChannel.Channel_UI)
                {
                    continue;
                }

                pair.Value.CleanUnusedAudioSrc();
            }
            m_time = 0f;
        }

        if (m_bgmPlayer != null)
        {
            m_bgmPlayer.Update();
        }

        if (_volumeFading)
        {
            _currentVolume += _volumeSpeed * Time.unscaledDeltaTime;
            // The fade stops at the target once a step overshoots in the direction of travel.
            // Example: at speed -0.333, level 0.41 and a 0.1 s frame, the level reaches 0.377 and
            // is snapped to 0.4.
            if (_volumeSpeed > 0 && _currentVolume > _volumeTarget || _volumeSpeed < 0 && _currentVolume < _volumeTarget)
            {
                _currentVolume = _volumeTarget;
                _volumeFading = false;
            }
            AudioListener.volume = _currentVolume;
        }
    }

    public void Init()
    {
        // Only the first call builds the GameObject; later calls just reapply the audio settings.
        if (m_goAudioAndListener == null)
        {
            m_goAudioAndListener = new GameObject("AudioManager");

            // Keeps the sources and the listener alive across scene loads.
            UnityEngine.Object.DontDestroyOnLoad(m_goAudioAndListener);

            m_Listener = m_goAudioAndListener.AddComponent<AudioListener>();

            // Creates one empty channel for each id from Channel_Min up to, but not including,
            // Channel_Max.
            for (uint i = (int)eAudioChannel.Channel_Min; i != (uint)eAudioChannel.Channel_Max; i++)
            {
                AudioChannel channel = new AudioChannel(this);
                m_sources.Add(i, channel);
            }

            // Preallocates one source for channel 0 and for four named channels. Other channels
            // start empty and get sources from _GetSource.
            AudioSource src = m_goAudioAndListener.AddComponent<AudioSource>();
            m_sources[0].sources.Add(src);

            src = m_goAudioAndListener.AddComponent<AudioSource>();
            m_sources[(int)eAudioChannel.Channel_MatchEffect].sources.Add(src);
            src = m_goAudioAndListener.AddComponent<AudioSource>();
            m_sources[(int)eAudioChannel.Channel_Narrator].sources.Add(src);
            src = m_goAudioAndListener.AddComponent<AudioSource>();
            m_sources[(int)eAudioChannel.Channel_Out_Role].sources.Add(src);
            src = m_goAudioAndListener.AddComponent<AudioSource>();
            m_sources[(int)eAudioChannel.Channel_UI].sources.Add(src);
        }

        // Settings are read only when the Lua manager exists; otherwise the mute flags keep their
        // previous values.
        if (LuaScriptMgr.Instance != null)
            UpdateByAudioSettings();

        m_bInited = true;
    }

    public override void Destroy()
    {
        // Clears the channel map and destroys the GameObject, which also destroys its sources and
        // its listener.
        base.Destroy();

        m_sources.Clear();
        if (m_goAudioAndListener != null)
        {
            UnityEngine.Object.Destroy(m_goAudioAndListener);
        }
    }

    // 根据设置更新静音状态
    public void UpdateByAudioSettings()
    {
        Debug.Log("mxdy UpdateByAudioSettings");
        // Reads musicMute and soundMute from the Lua AudioSettings table. Music mute applies to
        // the background channel; sound mute applies to every other channel and to ModelShowItem.
        LuaTable setting_table = LuaScriptMgr.Instance.GetLuaTable("AudioSettings");
        if (setting_table == null)
        {
            Debug.Log("mxdy -- the setting object is null");
            return;
        }

        bool musicMute = (bool)setting_table["musicMute"];
        bool soundMute = (bool)setting_table["soundMute"];
        // ------------BGM -----------
        m_sources[(int)eAudioChannel.Channel_BackGround].mute = musicMute;
        // ------------outher-----------
        foreach(var sourceInfo in m_sources)
        {
            if(sourceInfo.Key == (uint)eAudioChannel.Channel_BackGround)
            {
                continue;
            }
            sourceInfo.Value.mute = soundMute;
        }
        // ------ 3d model ---------
        ModelShowItem.Mute = soundMute;
    }

    // 停止所有的声音
    public void StoppAllSound()
    {
        // Stops every source in every channel but leaves the sources in place for reuse.
        foreach (var info in m_sources)
        {
            StopSound(info.Key);
        }
    }

    // 播放超时背景音乐
    public void PlayerOverTimeBGM()
    {
        // Replaces any current BGM player with a new one holding a single track. Update then
        // drives its playback.
        m_bgmPlayer = new BGMPlayer(BGMPlayer.PlaySequence.eNormal);
        BGMPlayer.Track _track = new BGMPlayer.Track();
        _track.name = "UIBgm/BgmOverTime";
        _track.interval = 1;
        m_bgmPlayer.m_tracks.Add(_track);
        m_bgmPlayer.Play(BGMPlayer.PlaySequence.eNormal);
    }
}
