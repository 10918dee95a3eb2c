using UnityEngine;

/// <summary>
/// Pass practise: the player and his NPC teammate (AISystem_PractisePass), who gets open and asks for
/// the ball, and gives it straight back. A shot of the player off his teammate's pass is a try, made
/// when it goes in.
/// </summary>
public class PractiseBehaviourPass : PractiseBehaviour
{
    public override AISystem CreateAISystem(GameMatch match, Player player)
    {
        if (player.isNPC && player.m_team == match.m_homeTeam)
        {
            return new AISystem_PractisePass(match, player, AIState.Type.ePractisePass_Idle);
        }
        return base.CreateAISystem(match, player);
    }

    bool IsAssisted(UBasketball ball)
    {
        GameRuler ruler = match.m_ruler;
        return ball.m_actor == mainRole && ruler.m_assistee == mainRole && ruler.m_assistor != null && ruler.m_assistor.m_team == mainRole.m_team;
    }

    public override void OnGoal(UBasketball ball)
    {
        if (IsAssisted(ball))
        {
            Attempt(true);
        }
    }

    public override void OnNoGoal(UBasketball ball)
    {
        if (IsAssisted(ball))
        {
            Attempt(false);
        }
    }
}
