using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays one of the camera tracks (UTrack) of a camera show object; m_play is true while it runs.
/// </summary>
public class TrackPlayer
{
    protected MatchView m_matchView;
    protected List<UTrack> m_tracks = new List<UTrack>();
    protected UTrack m_curTrack;
    public bool m_play;

    public TrackPlayer(MatchView matchView)
    {
        m_matchView = matchView;
    }

    public void LoadTrack(GameObject show)
    {
        m_tracks.Clear();
        m_tracks.AddRange(show.GetComponentsInChildren<UTrack>(true));
    }

    public void Play(int index)
    {
        m_curTrack = index < m_tracks.Count ? m_tracks[index] : null;
        m_play = m_curTrack != null;
        if (m_play)
        {
            m_curTrack.Play();
        }
    }

    public virtual void Update(float deltaTime)
    {
        if (m_play && !m_curTrack.playing)
        {
            m_play = false;
        }
    }
}
