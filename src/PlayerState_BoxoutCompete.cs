/*
 * Plays the forward box-out push clip while two players contest position, then picks the next
 * state when the clip ends. Boxout commands stay valid throughout the contest.
 */
using UnityEngine;

/// <summary>
/// 卡位对抗
/// </summary>
public class PlayerState_BoxoutCompete : PlayerState
{
    //////////////////////////////////////////////////////////////////////////
    // 成员函数
    //////////////////////////////////////////////////////////////////////////
    #region 成员函数
    public PlayerState_BoxoutCompete(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {
        m_eState = State.eBoxoutCompete;

        m_validStateTransactions.Add(Command.Boxout);

        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_0, "boxoutPushF");
        m_animType = telnorix.proto.msg.AnimType.N_TYPE_0;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        m_curAction = m_mapAnimType[m_animType];
        m_player.animMgr.CrossFade(m_curAction, true);
    }

    protected override void _OnActionDone()
    {
        base._OnActionDone();
		// A pending skill whose action type is 12 sends the player straight back into eBoxout;
		// with no pending skill, or a skill of any other type, the player stands.
		if (m_player.m_toSkillInstance != null && m_player.m_toSkillInstance.skill.action_type == 12u)
		{
			m_stateMachine.SetState(State.eBoxout);
		}
		else
		{
			m_stateMachine.SetState(State.eStand);
		}
    }

    #endregion
}
