/*
 * Plays a ground stagger after the player has been crossed over, picking the left or right clip
 * from the public left flag set before entering, and returns the player to eStand when the clip
 * ends.
 */
using UnityEngine;


/// <summary>
/// 被过人状态
/// </summary>
public class PlayerState_CrossedDown : PlayerState
{
    public bool left = false;

    //////////////////////////////////////////////////////////////////////////
    //成员函数
    //////////////////////////////////////////////////////////////////////////
    //构造函数
    public PlayerState_CrossedDown(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {
        m_eState = State.eCrossedDown;

        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_0, "spasticityGroundL");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_1, "spasticityGroundR");
        m_animType = telnorix.proto.msg.AnimType.N_TYPE_0;
    }

    //基本状态机
    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        // A true left selects spasticityGroundR and a false one selects spasticityGroundL; the
        // root motion of the clip that starts is then reset.
        m_animType = left ? telnorix.proto.msg.AnimType.N_TYPE_1 : telnorix.proto.msg.AnimType.N_TYPE_0;
        m_curAction = m_mapAnimType[m_animType];
        m_player.animMgr.CrossFade(m_curAction, true).rootMotion.Reset();
    }

    protected override void _OnActionDone()
    {
        base._OnActionDone();
        m_stateMachine.SetState(State.eStand);
    } 
}
