/// <summary>
/// Shows the opportunity tip when the main role grabs a special ball and hides it when he drops
/// one, ignoring balls owned by other players. It turns off assist tips, screenshot animation and
/// player tips for this mode.
/// </summary>
public class MatchView_MassBall : MatchView, Player.IListener
{
    public MatchView_MassBall(GameMatch match) : base(match)
    {
    }

    void Player.IListener.OnGrabBall(UBasketball ball, bool bCatch)
    {
        if (ball.m_owner != mainRole)
            return;

        if (ball.m_special)
        {
            tipView.ShowOpportunity();
        }
    }

    void Player.IListener.OnDropBall(UBasketball ball)
    {
        if (ball.m_owner != mainRole)
            return;

        if (ball.m_special)
        {
            tipView.HideOpportunity();
        }
    }
    //------------------------------------------------------------
    // MatchView override
    public override bool EnableAssistTips() { return false; }
    public override bool EnableScreenShotAnim() { return false; }
    public override bool EnablePlayerTips() { return false; }
}
