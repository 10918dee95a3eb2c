/*
 * Play sets the order and starts a track at once. After that, Update waits while any background
 * source is playing, then counts down the finished track's interval in unscaled time before
 * calling PlayNext. Because the time is unscaled, a paused timescale does not hold back the music.
 * Stop clears the flag and silences the channel but keeps m_index.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Background music: plays its tracks one after another on the background channel, in order or at
/// random, each after the pause (interval, seconds) of the track before it. The AudioManager
/// updates it.
/// </summary>
public class BGMPlayer
{
    public enum PlaySequence
    {
        eNormal,
        eRandom,
    }

    public class Track
    {
        public string name;
        public float interval;
    }

    public List<Track> m_tracks = new List<Track>();
    public bool m_playing;

    private PlaySequence m_sequence;
    /// <summary>
    /// This starts at -1 so the first in-order pick is (-1 + 1) % count = 0. With three tracks the
    /// order is then 0, 1, 2, 0.
    /// </summary>
    private int m_index = -1;
    private float m_wait;

    public BGMPlayer(PlaySequence sequence)
    {
        m_sequence = sequence;
    }

    public void Play(PlaySequence sequence)
    {
        m_sequence = sequence;
        m_playing = true;
        PlayNext();
    }

    public void Stop()
    {
        m_playing = false;
        Singleton<AudioManager>.Instance.StopSound((uint)eAudioChannel.Channel_BackGround);
    }

    public void Update()
    {
        if (!m_playing || m_tracks.Count == 0)
        {
            return;
        }
        AudioChannel channel = Singleton<AudioManager>.Instance.m_BgmChannel;
        if (channel == null || channel.sources.Exists(src => src.isPlaying))
        {
            return;
        }
        m_wait -= Time.unscaledDeltaTime;
        if (m_wait <= 0)
        {
            PlayNext();
        }
    }

    private void PlayNext()
    {
        if (m_tracks.Count == 0)
        {
            return;
        }
        // A random pick can choose the same track twice in a row.
        m_index = m_sequence == PlaySequence.eRandom ? Random.Range(0, m_tracks.Count) : (m_index + 1) % m_tracks.Count;
        Track track = m_tracks[m_index];
        m_wait = track.interval;
        AudioClip clip = Singleton<AudioManager>.Instance.GetClip(track.name);
        Singleton<AudioManager>.Instance.PlaySound(clip, (uint)eAudioChannel.Channel_BackGround, true, 1f, 1f, false);
    }
}
