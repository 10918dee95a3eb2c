/// <summary>
/// The skill guide before play: the players wait and the clocks stand still while the guide shows,
/// until the player closes it (a touch of the screen, or the guide's own mask).
/// </summary>
public class MatchStateShowSkillGuide : MatchState
{
    public MatchStateShowSkillGuide(MatchStateMachine owner) : base(owner)
    {
        m_eState = State.eShowSkillGuide;
    }

    public override void OnEnter(MatchState lastState)
    {
        FreezePlayers();
        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;
        foreach (Player player in m_match.playerMgr)
        {
            if (player.m_inputDispatcher != null)
            {
                player.m_inputDispatcher.onScreenTouched += Over;
            }
        }
        UnityEngine.Debug.Log("Skill guide shown");
    }

    public override void OnExit()
    {
        foreach (Player player in m_match.playerMgr)
        {
            if (player.m_inputDispatcher != null)
            {
                player.m_inputDispatcher.onScreenTouched -= Over;
            }
        }
    }

    public override bool IsCommandValid(Command command)
    {
        return false;
    }

    // The guide is closed: play begins.
    public void Over()
    {
        MatchStateBeginGuide begin = m_stateMachine.GetState(State.eBegin) as MatchStateBeginGuide;
        if (begin != null)
        {
            begin.forwardToShowSkillGuide = false;
        }
        m_stateMachine.SetState(State.eBegin);
    }
}
