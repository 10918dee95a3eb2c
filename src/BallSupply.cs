using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The balls of the modes that play many balls (mass ball, block storm, rebound storm), as the
/// MassBallRefresh table brings them: each row's special and normal balls come in together, in an
/// order drawn from the match's random source, and the next row comes its interval (seconds of match
/// time) later, or at once when every ball is used up. A row comes only when there is room for it
/// (the match's ball count, one of them the ball in play); after the last row the table starts
/// again. Balls come in the order they are used, so the ball in play is the scene's first ball.
/// </summary>
public class BallSupply
{
    static readonly IM.Number RACK_X = new IM.Number(8);
    static readonly IM.Number RACK_GAP = new IM.Number(0, 400);

    GameMatch m_match;
    int m_row;
    IM.Number m_nextTime;
    // Balls brought in and not yet played, first to be played first.
    public List<UBasketball> waiting = new List<UBasketball>();

    public BallSupply(GameMatch match)
    {
        m_match = match;
        // Room for the largest row and the ball in play.
        MassBallRefreshConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<MassBallRefreshConfig>();
        uint most = 0;
        for (int i = 0; i < config.GetRefreshInfoCount(); ++i)
        {
            MassBallRefreshInfo info = config.GetRefreshInfo(i);
            if (info.special + info.normal > most)
            {
                most = info.special + info.normal;
            }
        }
        match.m_maxBallCount = most + 1;
    }

    public void Update()
    {
        MassBallRefreshConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<MassBallRefreshConfig>();
        if (config.GetRefreshInfoCount() == 0)
        {
            return;
        }
        MassBallRefreshInfo info = config.GetRefreshInfo(m_row % config.GetRefreshInfoCount());
        bool due = m_match.m_gameTime.elapsedTime >= m_nextTime;
        if (waiting.Count > 0 && !(due && waiting.Count + info.special + info.normal < m_match.m_maxBallCount))
        {
            return;
        }

        List<bool> kinds = new List<bool>();
        for (uint i = 0; i < info.special; ++i)
        {
            kinds.Add(true);
        }
        for (uint i = 0; i < info.normal; ++i)
        {
            kinds.Add(false);
        }
        for (int i = kinds.Count - 1; i > 0; --i)
        {
            int j = m_match.m_random.Range(0, i + 1);
            bool kind = kinds[i];
            kinds[i] = kinds[j];
            kinds[j] = kind;
        }
        foreach (bool special in kinds)
        {
            UBasketball ball = m_match.mCurScene.CreateBall(false, special);
            // Waiting balls lie in a row beside the court.
            ball.SetInitPos(new IM.Vector3(RACK_X, UBasketball.BALL_RADIUS, IM.Number.one + RACK_GAP * waiting.Count));
            waiting.Add(ball);
        }
        m_nextTime = m_match.m_gameTime.elapsedTime + info.interval;
        ++m_row;
        Debug.LogFormat("Balls in: {0} special, {1} normal, {2} waiting", info.special, info.normal, waiting.Count);
    }

    /// <summary>
    /// Puts the next ball in play (first in the scene's list, where the match looks for its ball) and
    /// takes away the one played before.
    /// </summary>
    public UBasketball PutInPlay()
    {
        GameScene scene = m_match.mCurScene;
        UBasketball used = scene.mBall;
        if (used != null && used.m_owner != null)
        {
            used.m_owner.DropBall();
        }
        Update();
        UBasketball ball = waiting[0];
        waiting.RemoveAt(0);
        if (used != null && used != ball && !waiting.Contains(used))
        {
            scene.DestroyBall(used);
            scene.balls.Remove(used);
        }
        scene.balls.Remove(ball);
        scene.balls.Insert(0, ball);
        ball.Reset();
        Debug.LogFormat("Ball in play: {0}, {1} waiting", ball.m_special ? "special" : "normal", waiting.Count);
        return ball;
    }
}
