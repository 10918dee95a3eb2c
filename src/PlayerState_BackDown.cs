/*
 * Plays one back-down animation when the state is entered and returns the player to standing once
 * it finishes.
 */
using UnityEngine;
public class PlayerState_BackDown : PlayerState {
    public PlayerState_BackDown(PlayerStateMachine owner, GameMatch match) : base(owner, match) {
        m_eState = PlayerState.State.eBackDown;
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_0, "clutchdao");
        // The lookup in OnEnter needs this key to be present in the map.
        m_animType = telnorix.proto.msg.AnimType.N_TYPE_0;
    }
    public override void OnEnter(PlayerState lastState) {
        base.OnEnter(lastState);
        Debug.LogFormat("Enter BackDown, {0} oppo dist:{1}", m_player, m_player.GetDistToOther(m_player.m_defenseTarget));
        m_curAction = m_mapAnimType[m_animType];
        // Root motion is reset after the cross-fade starts.
        m_player.animMgr.CrossFade(m_curAction, true).rootMotion.Reset();
    }
    protected override void _OnActionDone() {
        base._OnActionDone();
        // Runs after the base handling, moving to standing.
        m_stateMachine.SetState(PlayerState.State.eStand);
    }
}
