/*
 * Turn-round skill entered from boxout. It resets the chosen action's root motion and plays the
 * action, picking the left- or right-hand variant by which side of the basket direction the
 * nearest rival lies on. From here, only rebound commands may follow.
 */
using UnityEngine;
using telnorix.proto.config;


// 篮板转身
public class PlayerState_BoxoutTurnRound : PlayerState_Skill
{
    private static HedgingHelper boxoutHedging = new HedgingHelper("BoxoutTurnRound", string.Empty);

    public PlayerState_BoxoutTurnRound(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {
        m_eState = State.eBoxoutTrunRound;

        m_validStateTransactions.Add(Command.Rebound);
        m_validStateTransactions.Add(Command.ReboundingBall);
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        Debug.LogFormat("BoxoutTurnRound Action：{0}", m_curAction);

        IM.RootMotion rm = m_player.animMgr.GetRootMotion(m_curAction);
        // Resetting makes the clip's root motion start from its origin on every entry.
        rm.Reset();
        m_player.animMgr.Play(m_curAction, true);
    }

    protected override string _OnIntepretAction(string lHandActionId, string rHandActionId)
    {
        string curAction = lHandActionId;

        var opponents = m_player.rivalTeam.GetSortedPlayersByDistance(m_player);

        Player nearstOpponent = opponents[0];
        IM.Vector3 dirToBasket = m_player.dirToBasket;
        IM.Vector3 dirTOppo = m_player.GetDirToOther(nearstOpponent);
        // A negative cross y puts the rival on the side served by the right-hand action; zero or
        // positive keeps the left-hand one.
        if (IM.Vector3.Cross(dirToBasket, dirTOppo).y < IM.Number.zero)
        {
            curAction = rHandActionId;
        }
        else
        {
            curAction = lHandActionId;
        }

        return curAction;
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
       
    }

    public override void OnExit()
    {
        base.OnExit();
    }

   

}
