using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the MatchSound table's sounds of a match sound event in the current match: every effect
/// sound after its delay on the match effect channel, and one of the narrator lines on the narrator
/// channel. Clips are loaded once and kept by path.
/// </summary>
public class MatchSoundPlayer : Singleton<MatchSoundPlayer>
{
    private readonly Dictionary<string, AudioClip> m_clips = new Dictionary<string, AudioClip>();
    private uint m_narratorPriority;

    /// <summary>
    /// Loads the clips of the current match's sounds ahead of play, one event a frame.
    /// </summary>
    public IEnumerator LoadSound()
    {
        m_clips.Clear();
        foreach (MatchSound sound in MonoSingleton<ConfigManager>.Instance.GetConfig<MatchSoundConfig>().matchSounds.Values)
        {
            if (!InCurrentMatch(sound))
            {
                continue;
            }
            foreach (MatchSound.Item item in sound.sounds)
            {
                GetClip(item.soundId);
            }
            foreach (MatchSound.Item item in sound.narrator_sounds)
            {
                GetClip(item.soundId);
            }
            yield return null;
        }
    }

    /// <summary>
    /// overlap stops the effect sounds still playing first; overlapNarrator lets the narrator line cut
    /// in on a line of higher priority. Nothing plays while the AudioManager is muted.
    /// </summary>
    public void PlaySound(MatchSoundEvent soundEvent, bool overlap = false, bool overlapNarrator = false)
    {
        PlaySound((int)soundEvent, overlap, overlapNarrator);
    }

    public void PlaySound(int soundEvent, bool overlap, bool overlapNarrator)
    {
        MatchSound sound;
        if (Singleton<AudioManager>.Instance.mute ||
            !MonoSingleton<ConfigManager>.Instance.GetConfig<MatchSoundConfig>().matchSounds.TryGetValue(soundEvent, out sound) ||
            !InCurrentMatch(sound))
        {
            return;
        }

        if (overlap)
        {
            Singleton<AudioManager>.Instance.StopSound((uint)eAudioChannel.Channel_MatchEffect);
        }
        foreach (MatchSound.Item item in sound.sounds)
        {
            Play(item, (uint)eAudioChannel.Channel_MatchEffect);
        }

        if (sound.narrator_sounds.Count > 0)
        {
            // A line does not talk over one of higher priority still playing.
            bool talking = Singleton<AudioManager>.Instance.m_narratorChannel.sources.Exists(src => src.isPlaying);
            if (talking && !overlapNarrator && sound.priority < m_narratorPriority)
            {
                return;
            }
            Singleton<AudioManager>.Instance.StopSound((uint)eAudioChannel.Channel_Narrator);
            m_narratorPriority = sound.priority;
            Play(sound.narrator_sounds[Random.Range(0, sound.narrator_sounds.Count)], (uint)eAudioChannel.Channel_Narrator);
        }
    }

    public bool TryGetClip(string path, out AudioClip clip)
    {
        return m_clips.TryGetValue(path, out clip);
    }

    public void ManageSoundClip(string path, AudioClip clip)
    {
        m_clips[path] = clip;
    }

    private bool InCurrentMatch(MatchSound sound)
    {
        GameMatch match = GameSystem.Instance.mClient.mCurMatch;
        return match == null || sound.matchTypes.Contains(match.matchType);
    }

    private AudioClip GetClip(string path)
    {
        AudioClip clip;
        if (!TryGetClip(path, out clip))
        {
            clip = Singleton<AudioManager>.Instance.GetClip(path, ResourceTag.Match);
            ManageSoundClip(path, clip);
        }
        return clip;
    }

    private void Play(MatchSound.Item item, uint channel)
    {
        AudioClip clip = GetClip(item.soundId);
        if (item.fLag > IM.Number.zero)
        {
            GameSystem.Instance.mEngineFramework.StartCoroutine(PlayLater(clip, channel, (float)item.fLag));
        }
        else
        {
            Singleton<AudioManager>.Instance.PlaySound(clip, channel, false, 1f, 1f, false);
        }
    }

    private IEnumerator PlayLater(AudioClip clip, uint channel, float delay)
    {
        yield return new WaitForSeconds(delay);
        Singleton<AudioManager>.Instance.PlaySound(clip, channel, false, 1f, 1f, false);
    }
}
