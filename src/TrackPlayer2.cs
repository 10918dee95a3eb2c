using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a camera show's tracks one after another (the opening), or the track of a goal show's
/// kind around the scorer with only the scorer and the teammates in it, and calls onFinish at the
/// end.
/// </summary>
public class TrackPlayer2 : TrackPlayer
{
    public Action onFinish;
    private int m_next;

    public TrackPlayer2(MatchView matchView)
        : base(matchView)
    {
    }

    public void Play()
    {
        m_next = 0;
        PlayNext();
    }

    public void PlayGoalShow(PlayerView scorer, uint type, List<Player> teamMates)
    {
        foreach (Player player in m_matchView.match.playerMgr)
        {
            if (player != scorer.player && !teamMates.Contains(player))
            {
                m_matchView.GetPlayerView(player.index).Hide();
            }
        }
        if (m_tracks.Count > 0)
        {
            Transform show = m_tracks[0].transform.root;
            show.position = scorer.transform.position;
            show.rotation = scorer.transform.rotation;
        }
        m_next = m_tracks.Count;
        Play(type < m_tracks.Count ? (int)type : 0);
        if (!m_play)
        {
            Finish();
        }
    }

    public void Stop()
    {
        m_play = false;
        m_next = m_tracks.Count;
    }

    public override void Update(float deltaTime)
    {
        if (!m_play)
        {
            return;
        }
        base.Update(deltaTime);
        if (!m_play)
        {
            PlayNext();
        }
    }

    private void PlayNext()
    {
        if (m_next < m_tracks.Count)
        {
            Play(m_next++);
            return;
        }
        Finish();
    }

    private void Finish()
    {
        m_play = false;
        if (onFinish != null)
        {
            onFinish();
        }
    }
}
