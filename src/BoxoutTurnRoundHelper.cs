/// <summary>
/// When a player boxing out may spin round his opponent: the opponent is right behind him and the
/// rebound is coming down near them.
/// </summary>
public static class BoxoutTurnRoundHelper
{
    static readonly IM.Number COS45 = IM.Math.Cos(IM.Math.PI / 4);
    static readonly IM.Number BALL_RANGE = new IM.Number(2, 500);

    public static bool MatchConditon(Player player, Player opponent)
    {
        UBasketball ball = player.match.mCurScene.mBall;
        if (ball == null || ball.m_ballState != BallState.eRebound || ball.m_owner != null)
        {
            return false;
        }
        IM.Vector3 toOpponent = player.GetDirToOther(opponent);
        if (IM.Vector3.Dot(-player.forward, toOpponent) < COS45)
        {
            return false;
        }
        return GameUtils.HorizonalDistance(ball.position, player.position) < BALL_RANGE;
    }
}
