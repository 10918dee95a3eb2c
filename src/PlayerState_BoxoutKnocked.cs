/*
 * Plays the reaction of a player knocked aside in a box-out contest, choosing one of six clips
 * from the public m_bPush flag and m_dir direction, which are set before entry. When the clip
 * ends, a pending skill of action type 12 returns the player to eBoxout; otherwise the player
 * stands. OnExit stamps the exit in match time, and IsCoolDown then reports whether CD_TIME has
 * passed since that stamp.
 */
using UnityEngine;

/// <summary>
/// 卡位对抗被顶开
/// </summary>
public class PlayerState_BoxoutKnocked : PlayerState
{
    //////////////////////////////////////////////////////////////////////////
    // 成员变量
    //////////////////////////////////////////////////////////////////////////
    #region 成员变量
    public bool m_bPush = false;
    public EDirection m_dir = EDirection.eForward;

    private IM.Number exitTime;

    //冷静期
    private static readonly IM.Number CD_TIME = new IM.Number(0, 300);
    #endregion // 成员变量

    //////////////////////////////////////////////////////////////////////////
    // 成员函数
    //////////////////////////////////////////////////////////////////////////
    #region 成员函数
    public PlayerState_BoxoutKnocked(PlayerStateMachine owner, GameMatch match)
	    : base (owner, match)
	{
		m_eState = State.eBoxoutKnocked;

		m_validStateTransactions.Add(Command.Boxout);

		m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_0, "boxoutStagger");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_1, "boxoutStaggerBack");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_2, "boxoutPushL");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_3, "boxoutPushR");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_4, "boxoutFall");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_5, "boxoutFallBack");
        m_animType = telnorix.proto.msg.AnimType.N_TYPE_0;
	}

	public override void OnEnter(PlayerState lastState)
	{
        base.OnEnter(lastState);

        if (m_bPush)
        {
            // When pushed, only eForward gives the forward fall; back, left and right all use
            // boxoutFallBack.
            m_animType = (m_dir == EDirection.eForward) ? telnorix.proto.msg.AnimType.N_TYPE_4 : telnorix.proto.msg.AnimType.N_TYPE_5;
        }
        else
        {
            // There is no default case, so an unlisted direction keeps the m_animType left over
            // from the previous entry.
            switch (m_dir)
            {
                case EDirection.eForward: m_animType = telnorix.proto.msg.AnimType.N_TYPE_0; break;
                case EDirection.eBack: m_animType = telnorix.proto.msg.AnimType.N_TYPE_1; break;
                case EDirection.eLeft: m_animType = telnorix.proto.msg.AnimType.N_TYPE_2; break;
                case EDirection.eRight: m_animType = telnorix.proto.msg.AnimType.N_TYPE_3; break;
            }
        }

        m_curAction = m_mapAnimType[m_animType];
        m_player.animMgr.CrossFade(m_curAction, true).rootMotion.Reset();
    }

    public override void OnExit()
    {
        base.OnExit();

        // Match time is the update count times the step, e.g. update 150 with a delta of 0.02
        // gives 3.
        exitTime = (IM.Number)m_match.curGameUpdateID * m_match.deltaTime;
    }

	protected override void _OnActionDone()
	{
        base._OnActionDone();
        if (m_player.m_toSkillInstance != null && m_player.m_toSkillInstance.skill.action_type == 12u)
		{
			m_stateMachine.SetState(State.eBoxout);
		}
		else
		{
			m_stateMachine.SetState(State.eStand);
		}
    }

    public bool IsCoolDown()
    {
        IM.Number cur = (IM.Number)m_match.curGameUpdateID * m_match.deltaTime;
        // The comparison is inclusive, so exactly CD_TIME after exit already counts as cooled
        // down.
        return (cur - exitTime) >= CD_TIME;
    }

    #endregion
}
