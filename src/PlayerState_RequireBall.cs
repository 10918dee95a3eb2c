/*
 * Skill state for asking for the ball. It always plays the standing request animation. A plain
 * ball request clears the Alleyoop buff on centers and power forwards, then raises the
 * request-ball event; an alley-oop request raises its own event instead. Only plain requests allow
 * a short message.
 */
using telnorix.proto.msg;

public class PlayerState_RequireBall : PlayerState_Skill
{
    public PlayerState_RequireBall(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {
        m_eState = PlayerState.State.eRequireBall;
        m_mapAnimType.Add(AnimType.N_TYPE_0, "requireBallStand");
        m_animType = AnimType.N_TYPE_0;
    }


    public override string[] GetMixingAnimationList()
    {
        return new[] { m_mapAnimType[AnimType.N_TYPE_0]};
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        Command a = (Command)m_curExecSkill.skill.action_type;
        
        // 默认进来就是站立状态
        m_animType = AnimType.N_TYPE_0;
        m_curAction = m_mapAnimType[m_animType];
        
        if (a == Command.RequireBall)
        {
            if (m_player.m_position == PositionType.PT_C || m_player.m_position == PositionType.PT_PF)
            {
                m_player.m_buffSystem.ResetBuff(SkillBuff.BName.Alleyoop);
            }
            m_player.eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.eRequireBall, m_player, null);
        }
        else if (a == Command.RequireAlleyoop)
        {
            m_player.eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.eRequireAlleyoop, m_player, null);
        }

        // The crossfade name is the action plus the mixing tag, matching the single entry that
        // GetMixingAnimationList exposes.
        m_player.animMgr.CrossFade(m_curAction + GlobalConst.MIXING_TAG, false);
    }

    public override bool EnableSendShortMsg()
    {
        Command a = (Command)m_curExecSkill.skill.action_type;
        if (a == Command.RequireBall)
            return true;

        return false;
    }

    
}
