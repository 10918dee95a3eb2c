/*
 * Decides whether a player can reach a falling rebound ball, for both rebound and jostle actions.
 * The ball's position is predicted at the time of the action's OnRebound key frame. Its height and
 * the player's horizontal distance to the ball are then compared against ranges built from a
 * skill's special attributes plus the player's rebound attribute scaled by configured factors.
 * Without an explicit skill, the first basic skill for the matching command is used.
 */
using System.Collections.Generic;

public class ReboundHelper {

    //判断玩家是否在篮板触发范围内，eRebound篮板，eReboundingBall拼抢
    public static bool InReboundRange(Player player, SkillInstance skillInst = null, PlayerState.State state = PlayerState.State.eRebound) {
        GameMatch match = player.match; 
        UBasketball ball = match.mCurScene.mBall;
        // No range check happens unless the ball is in rebound state and nobody has picked it up.
        if(ball == null
            ||  ball.m_ballState != BallState.eRebound
            ||  ball.m_picker != null){
            return false; 
        }

        // A ball that is still rising is rejected; only a y velocity of zero or below passes.
        IM.Vector3 curBallVel = ball.curVel;
        if (curBallVel.y > IM.Number.zero)
            return false; 

        IM.Number time;
        if (skillInst == null) {
            time = GetDefalutEventTime(player, state);            
        } else {
            time = GetEventTime(player, ParseReboundAction(player, skillInst, state), state);
        }

        IM.Vector3 ballPos;
        // The position is predicted at the ball's current flight time plus the time until the
        // action's key frame, so height is checked where the ball will be at that frame.
        ball.GetPositionInAir(ball.m_fTime + time, out ballPos);

        IM.Number minHeight, maxHeight;
        if (skillInst == null) {
            GetDefaultHeightRange(player, out minHeight, out maxHeight, state);
        } else {
            GetHeightRange(player, out minHeight, out maxHeight, skillInst);
        }

        // Both bounds are exclusive.
        bool inHeightRange = minHeight < ballPos.y
            && ballPos.y < maxHeight; 
        if (!inHeightRange)
            return false; 

        IM.Number maxDist;
        if (skillInst == null) {
            maxDist = GetDefaultMaxDist(player, state);
        } else {
            maxDist = GetMaxDist(player, skillInst);
        }

        // Distance uses the ball's current position, not the predicted one, and is measured in the
        // horizontal plane only.
        IM.Number dist = GameUtils.HorizonalDistance(player.position, ball.position);
        bool inDistRange = dist < maxDist;
        if (!inDistRange)
            return false;

        return true; 
    }

    //小事件触发机制，
    private static IM.Number GetDefalutEventTime(Player player, PlayerState.State state) {
        // Jostle is used for any state other than eRebound. The list must hold at least one skill
        // with at least one action, or the indexing throws.
        Command cmd = state == PlayerState.State.eRebound ? Command.Rebound : Command.Jostle;
        List<SkillInstance> skillInsts = player.m_skillSystem.GetBasicSkillsByCommand(cmd);
        string action = skillInsts[0].skill.actions[0].action_id;
        return player.GetAnimKeyFrameTime(state, action, "OnRebound");
    }

    private static IM.Number GetEventTime(Player player, string action , PlayerState.State state) {
        return player.GetAnimKeyFrameTime(state, action, "OnRebound");
    }

    private static string ParseReboundAction(Player player, SkillInstance skillInst, PlayerState.State state) {
        if (state == PlayerState.State.eRebound) {
            PlayerState_Rebound s = player.m_StateMachine.GetState(PlayerState.State.eRebound) as PlayerState_Rebound;
            return s.ParseAction(skillInst);
        } else if (state == PlayerState.State.eReboundingBall) {
            PlayerState_ReboundingBall s = player.m_StateMachine.GetState(PlayerState.State.eReboundingBall) as PlayerState_ReboundingBall;
            return s.ParseAction(skillInst);
        }
        return string.Empty;
    }

    //适配力量
    public static void GetHeightRange(Player player, out IM.Number minHeight, out IM.Number maxHeight, SkillInstance skillInst) {
        HedgingConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>();
        IM.PrecNumber factor = config.GetAttribute2("factor","ReboundHeightFactor"); 
        // The lower bound is fixed; only the upper bound depends on the skill and the player's
        // strength.
        minHeight = new IM.Number(1, 600);
        var skillSpec = Player.GetSkillSpecialAttribute(SkillSpecParam.eRebound_height, skillInst);
        
        // Example: a rebound attribute of 80 with a factor of 0.01 adds 0.8 to the skill's height
        // value.
        var strength = (IM.Number)((IM.PrecNumber)player.m_finalAttrs["rebound"] * factor);
        maxHeight = skillSpec.value + strength;
    }

    public static void GetDefaultHeightRange(Player player, out IM.Number minHeight, out IM.Number maxHeight, PlayerState.State state) {
        Command cmd = state == PlayerState.State.eRebound ? Command.Rebound : Command.Jostle;
        List<SkillInstance> skillInsts = player.m_skillSystem.GetBasicSkillsByCommand(cmd);
        GetHeightRange(player, out minHeight, out maxHeight, skillInsts[0]);
    }

    //适配力量
    public static IM.Number GetMaxDist(Player player, SkillInstance skillInst) {
        HedgingConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>();
        IM.PrecNumber factor = config.GetAttribute2("factor","ReboundDistFactor");
        var skillSpec = Player.GetSkillSpecialAttribute(SkillSpecParam.eRebound_dist, skillInst);
        
        // Reach grows linearly with the rebound attribute, in the same way as the upper height
        // bound.
        var strength = (IM.Number)((IM.PrecNumber)player.m_finalAttrs["rebound"] * factor);
        var ret = strength + skillSpec.value;
        return ret;
    }
    public static IM.Number GetDefaultMaxDist(Player player, PlayerState.State state = PlayerState.State.eRebound) {
        Command cmd = state == PlayerState.State.eRebound ? Command.Rebound : Command.Jostle;
        List<SkillInstance> skillInsts = player.m_skillSystem.GetBasicSkillsByCommand(cmd);
        return GetMaxDist(player, skillInsts[0]);
    }
}
