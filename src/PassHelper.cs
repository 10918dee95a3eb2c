/// <summary>
/// Picks the teammate whose direction from the passer is closest to the passer's movement
/// direction. It skips the passer and any teammate who is rebounding, blocking or on the ground. On
/// equal angles the later teammate wins, and with no eligible teammate it returns null.
/// </summary>
public class PassHelper
{
    public static Player ChoosePassTarget(Player passer)
    {
        Player targetPlayer = null;
        IM.Number minAngle = IM.Number.max;

        foreach (var p in passer.m_team.members)
        {
            if (p == passer)
                continue; 

            PlayerState state = p.m_StateMachine.m_curState;
            if (state.m_eState == PlayerState.State.eRebound
                || state.m_eState == PlayerState.State.eBlock
                || state.m_eState == PlayerState.State.eFallGround)
                continue; 

            var dirToOther = passer.GetDirToOther(p);
            var angle = IM.Vector3.Angle(passer.moveDirection, dirToOther);
            if (angle > minAngle)
                continue; 

            minAngle = angle;
            targetPlayer = p;
        }

        return targetPlayer; 
    }
}
