/*
 * Plays the blocked stiffness reaction when the player enters this state, and returns the player
 * to eStand once the clip finishes; the public left flag, set before entering, selects the
 * animation slot.
 */
using UnityEngine;


/// <summary>
/// 被封盖状态
/// </summary>
public class PlayerState_Blocked : PlayerState
{
    public bool left = false;

    //////////////////////////////////////////////////////////////////////////
    //成员函数
    //////////////////////////////////////////////////////////////////////////
    //构造函数
    public PlayerState_Blocked(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {
        m_eState = State.eBlocked;

        m_mapAnimType[telnorix.proto.msg.AnimType.N_TYPE_0] = "blockjiangzhi";
        m_mapAnimType[telnorix.proto.msg.AnimType.N_TYPE_1] = "blockjiangzhi";
        m_animType = telnorix.proto.msg.AnimType.N_TYPE_0;
    }

    //基本状态机
    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        // Both slots map to the same blockjiangzhi clip, so left only changes the recorded
        // m_animType, not the animation that is shown.
        m_animType = left ? telnorix.proto.msg.AnimType.N_TYPE_1 : telnorix.proto.msg.AnimType.N_TYPE_0;
        m_curAction = m_mapAnimType[m_animType];
        m_player.animMgr.CrossFade(m_curAction, true).rootMotion.Reset();
    }

    protected override void _OnActionDone()
    {
        m_stateMachine.SetState(State.eStand);
    }
}
