using UnityEngine;

/// <summary>
/// Layup and dunk practise: the player goes for the basket against an NPC who guards him and jumps
/// at his layups and dunks (AISystem_PractiseLayupDunk). A layup or dunk that goes in makes the try;
/// one that misses or is blocked fails it. Jump shots are no tries.
/// </summary>
public class PractiseBehaviourLayupDunk : PractiseBehaviour, PlayerActionEventHandler.IListener
{
    public override AISystem CreateAISystem(GameMatch match, Player player)
    {
        if (player.isNPC && player.m_team == match.m_awayTeam)
        {
            return new AISystem_PractiseLayupDunk(match, player, AIState.Type.ePractiseLayupDunk_Defense);
        }
        return base.CreateAISystem(match, player);
    }

    protected override void OnMatchSetted()
    {
        base.OnMatchSetted();
        foreach (Player player in match.m_awayTeam)
        {
            player.eventHandler.AddListener(this, 0);
        }
    }

    static bool IsLayupOrDunk(UBasketball ball)
    {
        return ball.m_isDunk || (ball.m_castedSkill != null && (Command)ball.m_castedSkill.skill.type == Command.Layup);
    }

    public override void OnGoal(UBasketball ball)
    {
        if (ball.m_actor == mainRole && IsLayupOrDunk(ball))
        {
            Attempt(true);
        }
    }

    public override void OnNoGoal(UBasketball ball)
    {
        if (ball.m_actor == mainRole && IsLayupOrDunk(ball))
        {
            Attempt(false);
        }
    }

    public void OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context)
    {
        if (animEvent == PlayerActionEventHandler.AnimEvent.eBlock && context == mainRole)
        {
            Attempt(false);
        }
    }
}
