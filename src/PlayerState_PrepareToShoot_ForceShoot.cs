/*
 * Stores the skill instance that is current on entry and writes it back onto the player before
 * every base update, so the inherited prepare-to-shoot logic keeps running with that skill even if
 * the player's field changes meanwhile.
 */
using UnityEngine;
using IM;
using telnorix.proto.msg;
using telnorix.proto.config;

public class PlayerState_PrepareToShoot_ForceShoot : PlayerState_PrepareToShoot
{
    SkillInstance _inst;
    public PlayerState_PrepareToShoot_ForceShoot(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {

    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        _inst = m_player.m_toSkillInstance;

    }

    public override void Update(Number fDeltaTime)
    {
        m_player.m_toSkillInstance = _inst;
        base.Update(fDeltaTime);
    }
}
