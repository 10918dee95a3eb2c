/*
 * Builds the game's config tables from the shipped text files and checks their lookups. Shipped
 * implements the config loader by fetching text assets through the loader helper. This lets
 * Load<T> create any ConfigBase, parse it and assert it is ready before a test queries it. V reads
 * vectors in the tables' "x,y,z" text form. Near compares computed positions within a fixed
 * tolerance, because values drawn from curves and samples are not exact. Many lookups are checked
 * both for a known id and for null on an unknown one. One test instead feeds a hand-written table
 * through ConfigTests' text loader to show how rows are merged and skipped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The Hall and Match tables, read from the shipped files as ConfigManager reads them.
    public class MatchConfigTests
    {
        class Shipped : ConfigBase.IConfigLoader
        {
            /// <summary>
            /// A missing asset gives null instead of throwing, and the config's Parse receives that
            /// null.
            /// </summary>
            public string LoadText(string file)
            {
                TextAsset ta = Loader.CLoaderHelper.Instance.GetConfigByName(file, ResourceTag.etConfigRes);
                return ta != null ? ta.text : null;
            }
            /// <summary>
            /// LoadBytes always gives null and Clear does nothing, so only text-based configs load
            /// through this loader.
            /// </summary>
            public byte[] LoadBytes(string file) { return null; }
            public void Clear() { }
        }

        static T Load<T>() where T : ConfigBase, new()
        {
            // Each config gets its own loader. Parse finishes before it returns here, since
            // isReady is asserted right after it.
            T config = new T { loader = new Shipped() };
            config.Parse();
            Assert.True(config.isReady);
            return config;
        }

        static IM.Vector3 V(string xyz) { return TabRow.ParseVector3(xyz); }

        static void Near(IM.Vector3 expected, IM.Vector3 actual)
        {
            // The message shows both vectors when the distance is too large.
            Assert.True((expected - actual).magnitude < new IM.Number(0, 30), expected + " vs " + actual);
        }

        [Fact]
        public void ShootSectorsSplitTheFloorByAngleAndDistance()
        {
            // Expected indexes are written as a multiple of 9 plus an offset. A point just past
            // the rim, at z 12.5 against 12.425, gives 0, and one 20 units to the side gives 5 * 9
            // + 8 = 53.
            ShootSolutionManager manager = Load<ShootSolutionManager>();
            IM.Vector3 rim = V("0,3.05,12.425");
            Assert.Equal(3 * 9 + 4, manager.CalcSectorIdx(rim, V("0,0,7.425")));
            Assert.Equal(3 * 9 + 6, manager.CalcSectorIdx(rim, V("3.214,0,8.595")));
            Assert.Equal(0, manager.CalcSectorIdx(rim, V("-1,0,12.5")));
            Assert.Equal(5 * 9 + 8, manager.CalcSectorIdx(rim, V("20,0,14")));
        }

        [Fact]
        public void ShootSolutionComesFromTheShooterToTheRimWithTheDrawnOutcome()
        {
            ShootSolutionManager manager = Load<ShootSolutionManager>();
            // The recorded solution set has to load before GetShootSolution is called. Its clean
            // range is read from the files, and here its minimum is IM.Number(0, 100).
            Assert.True(manager.LoadShootSolutionSet(false));
            Assert.Equal(new IM.Number(0, 100), manager.cleanRange.min);

            // Another court: the rim elsewhere, the shooter to its side.
            IM.Vector3 rim = V("10,3.05,0");
            IM.Vector3 shooter = V("15,0,0");
            // Each draw uses a new IM.Random seeded with 1, so the same solution is picked on
            // every run. The last argument asks for a clean make.
            ShootSolution make = manager.GetShootSolution(new IM.Random(1), rim, shooter, true, ShootSolution.Type.Shoot, true);
            Assert.True(make.m_bSuccess);
            Assert.True(make.m_bCleanShot);
            IM.Vector3 pos;
            Assert.True(make.GetPosition(IM.Number.zero, out pos));
            Near(V("15,2.4,0"), pos);
            // At m_fTime the ball is near the rim's centre, and past m_fTime GetPosition reports
            // false.
            Assert.True(make.GetPosition(make.m_fTime, out pos));
            Near(V("10,3.03,0"), pos);
            Assert.False(make.GetPosition(make.m_fTime + 1, out pos));

            // The ball leaves the hand elsewhere: the flight bends from there onto the recorded arc.
            make.m_vStartPos = V("15,2,1");
            make.GetPosition(IM.Number.zero, out pos);
            Near(V("15,2,1"), pos);

            // Asking for a make that is not clean gives a flight made of more than one curve.
            ShootSolution rimIn = manager.GetShootSolution(new IM.Random(1), rim, shooter, true, ShootSolution.Type.Shoot, false);
            Assert.False(rimIn.m_bCleanShot);
            Assert.True(rimIn.m_ShootCurveList.Count > 1);

            // The dunk starts 0.6 from the rim's foot, and its flight lasts under half a unit of
            // time.
            ShootSolution dunk = manager.GetShootSolution(new IM.Random(1), rim, V("10.6,0,0"), true, ShootSolution.Type.Dunk, false);
            Assert.True(dunk.m_bSuccess);
            Assert.True(dunk.m_fTime < IM.Number.half);

            // A missed layup still leaves the ball moving upward at the end, with the final
            // velocity's y above zero.
            ShootSolution miss = manager.GetShootSolution(new IM.Random(1), rim, shooter, false, ShootSolution.Type.Layup, false);
            Assert.False(miss.m_bSuccess);
            Assert.True(miss.m_vFinVel.y > 0);

            // The guide asks for a recorded miss of sector 33 by its index, counting round.
            ShootSolution guide = manager.GetShootSolution(33, false, 3);
            Assert.Equal(4, guide.m_id);
            // Asking for a success in sector 0 finds no recorded solution and gives null.
            Assert.Null(manager.GetShootSolution(0, true, 0));
        }

        [Fact]
        public void RollingRoundTheRimEndsDroppingIntoTheHoop()
        {
            ShootSolutionManager manager = Load<ShootSolutionManager>();
            IM.Vector3 rim = V("0,3.05,12.425");
            // From this spot the drawn rim-in goes round the rim, so its second curve is a
            // CircleCurve.
            ShootSolution roll = manager.GetShootSolution(new IM.Random(1), rim, V("-4,0,10.4"), true, ShootSolution.Type.Shoot, false);
            Assert.IsType<ShootSolution.CircleCurve>(roll.m_ShootCurveList[1]);
            IM.Vector3 pos;
            roll.GetPosition(roll.m_fTime, out pos);
            // The flight ends on the rim's x and z at height IM.Number(2, 830), below the rim's
            // 3.05, with the circle curve's final velocity pointing down.
            Near(new IM.Vector3(rim.x, new IM.Number(2, 830), rim.z), pos);
            Assert.True(roll.m_ShootCurveList[1].GetFinalVec().y < 0);
        }

        [Fact]
        public void HedgingValuesAndOpposedAttributes()
        {
            HedgingConfig config = Load<HedgingConfig>();
            // raw compares the fixed-point numbers' internal value, so these checks are exact.
            Assert.Equal(524, config.GetRatio("multiply", "DunkNear").raw);
            Assert.Equal(655, config.GetAttribute2("factor", "ReboundHeightFactor").raw);
            Assert.Equal(new IM.Number(1, 200), config.GetAttribute("factor", "YellowDisturbFactor"));
            // A key that is not in the table gives zero rather than throwing.
            Assert.Equal(IM.PrecNumber.zero, config.GetRatio("add", "Nothing"));
            List<HedgeFactor> mult = config.GetMultHedgeDataById(7);
            // ConvertAll keeps the table's order, so the opposed ids must come back as 1 then 3.
            Assert.Equal(new uint[] { 1, 3 }, mult.ConvertAll(h => h.oppositeID));
            Assert.Null(config.GetMultHedgeDataById(1));
            Assert.Equal(5u, config.GetHedgeLevelFactor(6).oppositeID);
            Assert.Null(config.GetHedgeLevelFactor(7));
        }

        [Fact]
        public void FightingCapacityWeightsExpectedMarginAndBoost()
        {
            FightingCapacityConfig config = Load<FightingCapacityConfig>();
            // Factors are read by level and attribute name. An attribute with no factor, such as
            // dunk, gives zero.
            Assert.Equal(new IM.Number(1, 500), config.GetCapacityFactor(5, "rebound"));
            Assert.Equal(IM.Number.zero, config.GetCapacityFactor(5, "dunk"));
            // Shooting weighs by the attributes' own symbols.
            Assert.Equal(new IM.Number(0, 700), config.GetCapacityFactor(5, "shoot_far"));
            // The expected margin rises with the input: the three inputs shown give 0, 3 and 10.
            Assert.Equal(0, config.GetExpectedScoreDiff(new IM.Number(0, 900)));
            Assert.Equal(3, config.GetExpectedScoreDiff(new IM.Number(1, 300)));
            Assert.Equal(10, config.GetExpectedScoreDiff(new IM.Number(3)));
            // A negative level gives a zero boost factor.
            Assert.Equal(IM.Number.zero, config.GetEnhanceFactor(-2));
            Assert.Equal(new IM.Number(0, 100), config.GetEnhanceFactor(7));
        }

        [Fact]
        public void MatchPointsPlaceBothTeamsFacingEachOther()
        {
            MatchPointsConfig config = Load<MatchPointsConfig>();
            Assert.Equal(3, config.TipOffPos.offenses_transform.Count);
            Assert.Equal(3, config.BeginPos.defenses_transform.Count);
            Assert.Equal(V("-4.5,0,8.5"), config.BeginPos.offenses_transform[1].position);
            // Rotating forward by a tip-off defender's rotation gives close to back, so the
            // defenders face the opposite way.
            Near(IM.Vector3.back, config.TipOffPos.defenses_transform[0].rotation * IM.Vector3.forward);
        }

        [Fact]
        public void GoalShowTriggersAndShows()
        {
            GoalShowConfig config = Load<GoalShowConfig>();
            Dictionary<TriggerType, TriggerCondition> triggers = config.GetTriggerCondition();
            // Every trigger type in the table is keyed once, eight in all. Leading carries the
            // value 5, and AfterRebound is switched off.
            Assert.Equal(8, triggers.Count);
            Assert.Equal(5, triggers[TriggerType.Leading].value);
            Assert.False(triggers[TriggerType.AfterRebound].isOpen);
            GShowAnimData show = config.GetAnimDataByID(1);
            Assert.Equal("GoalShow_Dunk01", show.id);
            Assert.Equal(new IM.Number(4, 500), show.duration);
            Assert.Equal(new[] { "goalShow_01", "cheer_01" }, show.anims);
            // An animation id the table lacks gives null.
            Assert.Null(config.GetAnimDataByID(9));
        }

        [Fact]
        public void QualifyingGradeByScoreAndSubSection()
        {
            QualifyingNewerConfig config = Load<QualifyingNewerConfig>();
            // Score 199 is in sub-section 2 and 200 in sub-section 3, so 200 is a boundary. A
            // score far above the top, 99999, stays in the last sub-section, 10.
            Assert.Equal(1u, config.GetGrade(0).sub_section);
            Assert.Equal(2u, config.GetGrade(199).sub_section);
            Assert.Equal(3u, config.GetGrade(200).sub_section);
            Assert.Equal(10u, config.GetGrade(99999).sub_section);
            Assert.Equal(1u, config.MinSubSection);
            Assert.Equal(10u, config.MaxSubSection);
            Assert.Equal(600u, config.GetGradeBySubSection(6).score);
            // Sub-section 11 is above MaxSubSection, so the lookup gives null.
            Assert.Null(config.GetGradeBySubSection(11));
        }

        [Fact]
        public void AnimationSamplesGiveNodePositionsAndKeyFrames()
        {
            AnimationSampleManager manager = Load<AnimationSampleManager>();
            AnimationSampleManager.AnimData dunk = manager.GetAnimData("dunk01");
            IM.Number time;
            // The key frame time is exactly 22 / 30, as the Equal needs. A key frame the clip
            // lacks gives false.
            Assert.True(dunk.GetKeyFrameTime("OnDunk", out time));
            Assert.Equal((IM.Number)22 / 30, time);
            Assert.False(dunk.GetKeyFrameTime("OnCatchBall", out time));
            Near(V("0,3.2,1.2"), dunk.GetNodePos(SampleNode.Ball, new IM.Number(0, 600)));
            Near(V("0,0.55,0.7"), dunk.GetNodePos(SampleNode.Root, new IM.Number(0, 450)));
            // Asking at time 5, past the clip, gives the root's final sample exactly, not an
            // interpolated one.
            Assert.Equal(V("0,0,1"), dunk.GetNodePos(SampleNode.Root, new IM.Number(5)));
            Assert.Null(manager.GetAnimData("walk"));
        }

        [Fact]
        public void HallLookups()
        {
            // Module lookup 7 returns a module whose ID is 12, so the lookup key is not the
            // module's ID. Each Load here parses a fresh config from the files.
            Assert.Equal(12u, Load<GuideConfig>().GetModule(7).ID);
            Assert.Null(Load<GuideConfig>().GetModule(10));
            Assert.Equal(new uint[] { 30, 100, 300 }, Load<FashionShopConfig>().GetConfig(1)._costNum);
            Assert.Equal(600u, Load<VipPrivilegeConfig>().recharges[1].recharge);
            Assert.Equal(2, Load<LotteryConfig>().GetSnatchTreasureByType(1).Count);
            Assert.Null(Load<LotteryConfig>().GetSnatchTreasureByType(9));
            Assert.Equal(5u, Load<BadgeAttrConfig>().GetBaseConfig(1).addAttr[4]);
            Assert.Equal("街头球鞋", Load<GoodsConfig>().GetgoodsAttrConfig(2003).name);
            Assert.Equal(2, Load<MatchMsgConfig>().matchMsgs.FindAll(m => m.action_type == 14).Count);
            // The equipment lookup takes a second key besides the id, and an unknown second key
            // gives null.
            Assert.Equal(6u, Load<EquipmentConfig>().GetBaseConfig(2001, 2).GetAddnAttr(1));
            Assert.Null(Load<EquipmentConfig>().GetBaseConfig(2001, 3));
        }

        [Fact]
        public void SuitPiecesShareTheirSuitsTiers()
        {
            GoodsConfig config = Load<GoodsConfig>();
            SuitAddnAttrData suit = config.GetSuitAttrConfig(2001);
            // Both pieces return the very same suit object. A change made through one piece would
            // therefore show through the other.
            Assert.Same(suit, config.GetSuitAttrConfig(2003));
            Assert.Equal(12u, suit.addn_attr[2][1]);
            Assert.Equal(2u, suit.multi_attr[1][4]);
            // Tier 0 of multi_attr exists but holds nothing.
            Assert.Empty(suit.multi_attr[0]);
            Assert.Null(config.GetSuitAttrConfig(4001));
        }

        [Fact]
        public void ScenesCarryTheirOpeningShowsAudiencesAndMusic()
        {
            // A scene's opening shows, audiences and background sound come with it from the one
            // lookup.
            telnorix.proto.msg.Scene scene = Load<SceneConfig>().GetConfig(1);
            Assert.Equal("Scene_Street", scene.resourceId);
            Assert.Equal(2, scene.openingShows.Count);
            Assert.Equal(4u, scene.openingShows[1].duration);
            Assert.Equal(new[] { "Opening01", "Opening02" }, scene.openingShows[0].Anims);
            Assert.Equal("Audience02", scene.audiences.Find(a => a.pointId == 2).id);
            Assert.Equal(30u, scene.bgSound.interval);
        }

        [Fact]
        public void RulesTutorialStepsInOrder()
        {
            PractiseStepConfig config = Load<PractiseStepConfig>();
            PractiseStep first = config.GetRuleFirstStep();
            Assert.Equal(1u, first.ID);
            Assert.Equal(PractiseStepBehaviourType.RequireBall, first.behaviours[0].type);
            // Steps are walked by following each step's next id through GetRuleStep, starting from
            // GetRuleFirstStep. An unknown id gives null.
            Assert.Equal(PractiseStepBehaviourType.Run2WayPoint, config.GetRuleStep(first.next).behaviours[1].type);
            Assert.Null(config.GetRuleStep(9));
        }

        [Fact]
        public void FunctionConditionRowsOfOneFunctionMakeOneConditionSkippingSwitchedOffRows()
        {
            ConfigTests.TextLoader loader = new ConfigTests.TextLoader();
            // The first row names the columns, and the cells are split on tabs. The row starting
            // with # is switched off, and the blank row is skipped.
            loader.files["FunctionCondition"] = "switch\tid\tname\ttype\tparam\tlock_tip\tunlock_tip\n" +
                "\tLadder\tLadder\t0\t10\tlocked\topen\n#\tLadder\tLadder\t0\t5\t\t\n\n\tLadder\tLadder\t0\t2\t\t\n";
            FunctionConditionConfig config = new FunctionConditionConfig { loader = loader };
            config.Parse();
            // The two Ladder rows that stay merge into one condition whose params keep file order,
            // 10 then 2. lockTip comes from the first row and is not cleared by the later row's
            // empty cell.
            FuncCondition ladder = config.funcConditions["Ladder"];
            Assert.Equal(new[] { "10", "2" }, ladder.conditionParams);
            Assert.Equal("locked", ladder.lockTip);
        }

        [Fact]
        public void PushRemindersRegisterOnePerFrame()
        {
            PushConfig config = Load<PushConfig>();
            Assert.Equal(2, config.GetPushConfigFrameCount());
            // The enumerator registers one reminder per step. ProcessOver stays false after the
            // two reminders and turns true only once MoveNext has reported the end.
            IEnumerator steps = config.SetConfigForPhoneSys();
            Assert.True(steps.MoveNext());
            Assert.True(steps.MoveNext());
            Assert.False(config.ProcessOver());
            Assert.False(steps.MoveNext());
            Assert.True(config.ProcessOver());
        }

        [Fact]
        public void HallTablesAnswerByIdFromTheirFilesAndNullForAnUnknownId()
        {
            // Each table is parsed separately and answers by id. Grade 12 exists and 13 does not,
            // so 13 gives null.
            Assert.Equal("主力", Load<RoleGradeConfig>().GetConfig(12).name);
            Assert.Null(Load<RoleGradeConfig>().GetConfig(13));
            Assert.Equal(30u, Load<RoleTaskConfig>().GetConfig(2).condition_value);
            Assert.Equal(2u, Load<ExperienceRoleConfig>().GetConfig(1).role_id);
            Assert.Equal("scene_gym", Load<SceneInfoConfig>().GetSceneByID(2).icon);
            Assert.Equal(5u, Load<CorpsGradeConfig>().GetCorpsSignAwardsByGrade(2)[2]);
            Assert.Equal("corps_icon_02", Load<CorpsIconInfoConfig>().GetCorpsIconInfoByID(2).icon);
            Assert.Equal("Atlas/share", Load<ShareActivityConfig>().GetShareActivityConfigById(1).enterBtnAtlas);
            Assert.Equal(new uint[] { 500, 10 }, Load<FriendInviteAwardsDataConfig>().GetFriendInviteAwardByID(1).invite_awards_count);
            Assert.Equal("1&3", Load<BadgeRecommendConfig>().GetConfig(1).level2);
            Assert.Equal(2u, Load<BuffOutFightConfig>().GetType(2));
            // Scene ADs are found by the scene's resource name rather than by a number.
            Assert.Equal(2, Load<SceneDynamicADConfig>().GetSceneDynamicADDataByScene("Scene_Street").ADs.Count);
            Assert.Equal(new IM.Number(0, 800), Load<DunkRateConfig>().GetRate(telnorix.proto.msg.PositionType.PT_C));
        }

        [Fact]
        public void MassBallRefreshesKeepEveryRowButSwitchedOffOnes()
        {
            MassBallRefreshConfig config = Load<MassBallRefreshConfig>();
            // Only the two rows that are not switched off are kept, and row 1 has a refresh
            // interval of 20.
            Assert.Equal(2, config.GetRefreshInfoCount());
            Assert.Equal(new IM.Number(20), config.GetRefreshInfo(1).interval);
            Assert.Equal(4u, config.GetRefreshInfo(1).normal);
        }

        [Fact]
        public void AnimationBlendLengthsByClipPairElseTheDefault()
        {
            AnimationBlendConfig config = Load<AnimationBlendConfig>();
            Assert.Equal(3, config.GetCount());
            Assert.Equal(new IM.Number(0, 150), config.GetLength("run", "stand"));
            // A clip pair missing from the table falls back to GlobalConst.CROSS_FADE_LENGTH.
            Assert.Equal(GlobalConst.CROSS_FADE_LENGTH, config.GetLength("run", "dunk01"));
        }
    }
}
