using UnityEngine;

/// <summary>
/// Catches a (re)joined match up with the server: its turns are asked for from the first one and
/// played as fast as they come, until none is left waiting.
/// </summary>
public class MatchReplayer
{
    GameMatch m_match;

    public bool Replaying { get; private set; }

    public void Initialize(GameMatch match)
    {
        m_match = match;
    }

    public void OnReplayBegin()
    {
        Replaying = true;
        Singleton<TurnController>.Instance.playMode = TurnController.PlayMode.FastReplay;
        Debug.Log("Replay begin");
    }

    // Caught up: turns play at their own pace again.
    public void OnReplayEnd()
    {
        Replaying = false;
        Singleton<TurnController>.Instance.playMode = TurnController.PlayMode.Normal;
        Debug.Log("Replay end");
    }

    // The match ended while it was being caught up.
    public void OnReplayOver()
    {
        OnReplayEnd();
        m_match = null;
    }

    public void Update()
    {
        if (Replaying && m_match != null && m_match.running && Singleton<TurnController>.Instance.pendingCount == 0)
        {
            OnReplayEnd();
        }
    }
}
