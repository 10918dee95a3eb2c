/*
 * Computes a player's dunk success rate for the current shot. The base comes from the player's
 * dunk_near or dunk_middle attribute plus skill hedging, scaled by configured ratios and talents.
 * The first opposing player found in the shooter's defense zones lowers it through a hedging of
 * disturb against anti_disturb. Skill side effects and special attributes then adjust it before
 * the match applies its final adjustment. The four static ratios are read from HedgingConfig once,
 * when the class is first used.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

public class DunkHelper {
    static HedgingHelper            dunkNearHedging = new HedgingHelper("DunkNear");
    static HedgingHelper            dunkMiddleHedging = new HedgingHelper("DunkMiddle");
    static IM.PrecNumber            dunkMiddleMultiply= MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetRatio("multiply","DunkMiddle");
    static IM.PrecNumber            dunkNearMultiply = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetRatio("multiply","DunkNear");
    static IM.PrecNumber            dunkMiddleAdd= MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetRatio("add","DunkMiddle");
    static IM.PrecNumber            dunkNearAdd = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetRatio("add","DunkNear");

    /// <summary>
    /// Writes the result to m_dunkRate. Areas other than near, special and middle start from a zero
    /// base and get no defender disturbance.
    /// </summary>
    public static void        CalcDunkRate(Player player, out IM.PrecNumber m_dunkRate) {
        SkillInstance   skillInstance = player.m_toSkillInstance;
        Area            area = player.area;
        bool            bSpecial = false;
        IM.Number       m_addShootRate = IM.Number.zero;
        SkillSideEffect sideEffect;
        if (skillInstance != null) {
            // 统计技能加成系数
            if (skillInstance.skill.side_effects.TryGetValue((int)SkillSpecParam.ePrec_rate, out sideEffect)) {
                // The active skill's ePrec_rate side effect is added after the disturbance term,
                // so defense does not reduce it.
                m_addShootRate = sideEffect.value;
            }
        }

        var attr = player.GetSkillAttribute(skillInstance);

        var finalAttrs = player.m_finalAttrs;
        // Without final attributes no rate can be built, so the error is logged and the rate is
        // zero.
        if (finalAttrs == null)
        {
            UnityEngine.Debug.LogErrorFormat("Can not build player: {0} ,can not find state by id: {1} "
            , player.m_name, player.m_id);
            m_dunkRate = IM.PrecNumber.zero;
            return;
        }

        // hedging affect
        // Find defender
        IM.Number disturbTotal = IM.Number.zero;
        // Only the defense target's team is scanned. Only the first member whose zone state
        // relative to this player is not empty contributes; bSpecial and the break stop after that
        // one.
        if(player.m_defenseTarget != null) {
            List<Player> playerlist = player.m_defenseTarget.m_team.members;
            for(int i = 0; i < playerlist.Count;i++){
                Player p = playerlist[i];
                if (player.m_AOD.GetStateByPlayer(p) != AOD.Zone.eEmpty)
                {
                    if (bSpecial == true)
                        continue;
                    var attrs = p.m_finalAttrs;
                    // operandA is the defender's disturb, raised by skill hedging and by a
                    // gender-related talent chosen by the shooter's gender. operandB mirrors it
                    // with the shooter's anti_disturb and the defender's gender.
                    uint operandA = attrs["disturb"];
                    uint disturbAdd = 0;
                    p.m_skillSystem.HegdingToValue("addn_disturb", ref disturbAdd);
                    operandA += disturbAdd;
                    if (player.m_gender == GenderType.GT_MALE)
                    {
                        p.EnableTalent(TalentType.GenderRaltedDefense);
                        operandA = p.ApplyTalent(SkillSpecParam.eDisturb_male, operandA);
                    }
                    else
                    {
                        p.EnableTalent(TalentType.GenderRaltedDefense);
                        operandA = p.ApplyTalent(SkillSpecParam.eDisturb_female, operandA);
                    }

                    uint operandB = finalAttrs["anti_disturb"];
                    uint antiDisturbAdd = 0;
                    player.m_skillSystem.HegdingToValue("addn_anti_disturb", ref antiDisturbAdd);
                    operandB += antiDisturbAdd;
                    if (p.m_gender == GenderType.GT_MALE)
                    {
                        player.EnableTalent(TalentType.GenderRaltedDefense);
                        operandB = player.ApplyTalent(SkillSpecParam.eAnti_disturb_male, operandB);
                    }
                    else
                    {
                        player.EnableTalent(TalentType.GenderRaltedDefense);
                        operandB = player.ApplyTalent(SkillSpecParam.eAnti_disturb_female, operandB);
                    }

                    // The hedging curve depends on shot area, and special shares the near curve.
                    if (area == Area.eNear || area == Area.eSpecial)
                    {
                        disturbTotal = dunkNearHedging.Calc(operandA, operandB);
                    }
                    else if (area == Area.eMiddle)
                    {
                        disturbTotal = dunkMiddleHedging.Calc(operandA, operandB);
                    }

                    player.match.tracer.Log(telnorix.proto.msg.TraceType.HedgingCalc, player.index, (int)player.m_StateMachine.m_curState.m_eState, operandA, operandB, disturbTotal.raw);

                    // Valid and best zones scale the disturbance by configured factors. Other
                    // non-empty zones keep the raw hedging value.
                    if (player.m_AOD.GetStateByPlayer(p) == AOD.Zone.eValid)
                    {
                        IM.Number otherFactor = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetAttribute("factor","YellowDisturbFactor"); //用于对黄区时影响防守事件的干扰值做放大
                        UnityEngine.Debug.LogFormat("原始值：{0},干扰系数：{1}",disturbTotal,otherFactor);
                        disturbTotal *= otherFactor;
                        UnityEngine.Debug.LogFormat("乘了系数的干扰值:{0}",disturbTotal);
                    }
                    else if(player.m_AOD.GetStateByPlayer(p) == AOD.Zone.eBest)
                    {
                        IM.Number otherFactor = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetAttribute("factor","GreenDisturbFactor"); //用于对绿区时影响防守事件的干扰值做放大
                        UnityEngine.Debug.LogFormat("原始值：{0},干扰系数：{1}",disturbTotal,otherFactor);
                        disturbTotal *= otherFactor;
                        UnityEngine.Debug.LogFormat("乘了系数的干扰值:{0}",disturbTotal);
                    }

                    bSpecial = true;
                    break;
                }
            }
        }

        // odd_rate stays 0 when the attribute is missing, because TryGetValue sets its out value
        // to the default on a miss.
        uint operandAdd = 0;
        uint odd_rate = 0;
        IM.PrecNumber multiple = IM.PrecNumber.one;
        IM.PrecNumber rateBase = IM.PrecNumber.zero;
        if (area == Area.eNear || area == Area.eSpecial) {
            multiple = player.match.GetAttrReduceScale("dunk_near", player);
            finalAttrs.TryGetValue("dunk_near", out odd_rate);

            player.m_skillSystem.HegdingToValue("dunk_near", ref operandAdd);
            // Example: attribute 60 plus hedging 10, with a multiply ratio of 0.01 and an add
            // ratio of 0.1, gives 70 * 0.01 + 0.1 = 0.8 before talents.
            rateBase = (IM.PrecNumber)(odd_rate + operandAdd) * dunkNearMultiply + dunkNearAdd;
            rateBase = player.ApplyTalent(SkillSpecParam.eDunk_rate_near, rateBase);
        }
        else if (area == Area.eMiddle) {
            multiple = player.match.GetAttrReduceScale("dunk_middle", player);
            finalAttrs.TryGetValue("dunk_middle", out odd_rate);

            player.m_skillSystem.HegdingToValue("dunk_middle", ref operandAdd);
            rateBase = (IM.PrecNumber)(odd_rate + operandAdd) * dunkMiddleMultiply + dunkMiddleAdd;
            rateBase = player.ApplyTalent(SkillSpecParam.eDunk_rate_middle, rateBase);
        }

        // The generic shoot-rate talent and the CrossOver buff apply in every area, after the
        // area-specific talent.
        rateBase = player.ApplyTalent(SkillSpecParam.eShoot_rate, rateBase);

        // buff affect
        rateBase = player.m_buffSystem.ApplyTalentBuff(SkillBuff.BName.CrossOver, SkillSpecParam.eShoot_rate, rateBase);

        // shootRate = base * battle * (1 - hedging) + side effect
        IM.PrecNumber shootRate = ((rateBase * multiple) * (IM.Number.one - disturbTotal) + (IM.PrecNumber)m_addShootRate);

        // Example: base 0.8, scale 1, disturbance 0.25 and side effect 0.05 give 0.8 * 0.75 + 0.05
        // = 0.65. The eDunk_rate special attribute then adds to or multiplies this, but only when
        // a skill is active.
        if(skillInstance!=null){
            SkillSpec param;
            param = player.GetSkillSpecialAttribute(SkillSpecParam.eDunk_rate);
            if (param.paramOp == SkillSpecParamOp.eAdd) {
                shootRate += param.value;
            } else if (param.paramOp == SkillSpecParamOp.eMulti) {
                shootRate *= param.value;
            }
        }
        // Negative rates, from a disturbance above 1 or a subtractive skill term, are clamped to
        // zero before the match adjusts the result.
        shootRate = IM.Math.Max(shootRate, IM.PrecNumber.zero);

        // The tracer records every intermediate term, so the rate can be reconstructed from the
        // log.
        m_dunkRate = player.match.AdjustShootRate(player, shootRate);
        player.match.tracer.Log(telnorix.proto.msg.TraceType.DunkRate1,  player.index, (int)area, rateBase, multiple, (IM.PrecNumber)disturbTotal, (IM.PrecNumber)m_addShootRate, shootRate, m_dunkRate);
    }
}
