using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Works out shot and layup rates and puts the ball in the air; holds the hedgings the skill states
/// share.
/// </summary>
public static class ShootHelper
{
    public static HedgingHelper blockHedging = new HedgingHelper("Block");
    public static HedgingHelper stealHedging = new HedgingHelper("Steal");
    public static HedgingHelper crossHedging = new HedgingHelper("CrossOver");

    static Dictionary<string, HedgingHelper> s_disturbHedgings = new Dictionary<string, HedgingHelper>();

    // The attribute and the hedging name of a shot of this type from this area.
    static void _GetKeys(Area area, ShootSolution.Type type, out string attr, out string name)
    {
        if (type == ShootSolution.Type.Layup)
        {
            bool near = area == Area.eNear || area == Area.eSpecial;
            attr = near ? "layup_near" : "layup_middle";
            name = near ? "LayupNear" : "LayupMiddle";
            return;
        }
        switch (area)
        {
            case Area.eFar: attr = "shoot_far"; name = "ShootFar"; break;
            case Area.eMiddle: attr = "shoot_middle"; name = "ShootMiddle"; break;
            default: attr = "shoot_near"; name = "ShootNear"; break;
        }
    }

    /// <summary>
    /// (attribute * multiply + add) cut by the nearest defender's disturbance, plus the skill's own
    /// bonus, through the player's talent and the match's adjustment; never below zero.
    /// </summary>
    public static IM.PrecNumber CalcShootRate(Player shooter, Area area, ShootSolution.Type type, SkillInstance skill)
    {
        string attr, name;
        _GetKeys(area, type, out attr, out name);
        HedgingConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>();
        uint value;
        shooter.m_finalAttrs.TryGetValue(attr, out value);
        IM.PrecNumber rateBase = (IM.PrecNumber)value * config.GetRatio("multiply", name) + config.GetRatio("add", name);
        rateBase = shooter.ApplyTalent(SkillSpecParam.eShoot_rate, rateBase);
        rateBase = shooter.m_buffSystem.ApplyTalentBuff(SkillBuff.BName.CrossOver, SkillSpecParam.eShoot_rate, rateBase);
        IM.Number disturb = CalcDisturb(shooter, name);
        IM.Number add = IM.Number.zero;
        SkillSideEffect sideEffect;
        if (skill != null && skill.skill.side_effects.TryGetValue((int)SkillSpecParam.ePrec_rate, out sideEffect))
        {
            add = sideEffect.value;
        }
        IM.PrecNumber rate = rateBase * (IM.Number.one - disturb) + (IM.PrecNumber)add;
        rate = IM.Math.Max(rate, IM.PrecNumber.zero);
        IM.PrecNumber adjusted = shooter.match.AdjustShootRate(shooter, rate);
        shooter.match.tracer.Log(TraceType.ShootRate, shooter.index, (int)area, rateBase, (IM.PrecNumber)disturb, adjusted);
        return adjusted;
    }

    /// <summary>
    /// The disturbance from the first opponent in the shooter's defended area: his disturb against
    /// the shooter's anti_disturb, raised or lowered by how well placed he is.
    /// </summary>
    public static IM.Number CalcDisturb(Player shooter, string name)
    {
        HedgingHelper hedging;
        if (!s_disturbHedgings.TryGetValue(name, out hedging))
        {
            hedging = new HedgingHelper(name);
            s_disturbHedgings[name] = hedging;
        }
        HedgingConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>();
        foreach (Player p in shooter.rivalTeam)
        {
            AOD.Zone zone = shooter.m_AOD.GetStateByPlayer(p);
            if (zone == AOD.Zone.eEmpty || zone == AOD.Zone.eInvalid)
            {
                continue;
            }
            uint a = p.m_finalAttrs["disturb"];
            uint b = shooter.m_finalAttrs["anti_disturb"];
            IM.Number disturb = hedging.Calc(a, b);
            disturb *= config.GetAttribute("factor", zone == AOD.Zone.eBest ? "GreenDisturbFactor" : "YellowDisturbFactor");
            return disturb;
        }
        return IM.Number.zero;
    }

    // Lets the ball go at the basket along a shot solution.
    public static void Release(Player shooter, Area area, ShootSolution.Type type, SkillInstance skill)
    {
        GameMatch match = shooter.match;
        IM.PrecNumber rate = CalcShootRate(shooter, area, type, skill);
        UBasketball ball = match.mCurScene.mBall;
        ShootSolution solution = match.GetShootSolution(match.mCurScene.mBasket, area, shooter, rate, type);
        // Whether a defender stands in the shooter's area (the views show a contested shot).
        bool contested = shooter.m_AOD.m_zone != AOD.Zone.eEmpty;
        shooter.DropBall();
        ball.OnShoot(shooter, solution, area, skill);
        if (skill != null)
        {
            shooter.mStatistics.SkillUsageSuccess(skill.skill.id, solution.m_bSuccess);
        }
        shooter.eventHandler.NotifyOnEvent(type == ShootSolution.Type.Layup ? PlayerActionEventHandler.AnimEvent.eLayup : PlayerActionEventHandler.AnimEvent.eShoot, shooter, contested);
        Debug.LogFormat("{0}: {1} from {2}, rate {3}", type, shooter.m_name, area, rate);
    }

    /// <summary>
    /// Stretches the clip's root motion so the player stops 'stopDist' short of the basket at
    /// 'eventTime'.
    /// </summary>
    public static void StretchToBasket(Player player, string action, IM.Number eventTime, IM.Number stopDist)
    {
        AnimationManager.PlayInfo info = player.animMgr.GetPlayInfo(action);
        IM.RootMotion root = info.rootMotion;
        root.Reset();
        root.dirMove = player.dirToBasket;
        IM.Number toBasket = GameUtils.HorizonalDistance(player.match.mCurScene.mBasket.m_vShootTarget, player.position) - stopDist;
        if (toBasket < IM.Number.zero)
        {
            toBasket = IM.Number.zero;
        }
        IM.Number covered = info.animData.GetNodePos(SampleNode.Root, eventTime).z - info.animData.GetNodePos(SampleNode.Root, IM.Number.zero).z;
        if (covered <= IM.Number.zero)
        {
            return;
        }
        root.scale = new IM.Vector3(IM.Number.one, IM.Number.one, toBasket / covered);
    }
}
