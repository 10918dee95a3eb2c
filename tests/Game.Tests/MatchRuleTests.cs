/*
 * Runs real matches built from server-like data to check the rules they keep. NewMatch waits for
 * the configs, builds one home player with its roles, has the factory create the match and begins
 * it. PlayUntil feeds turns, one at a time and each with a single empty input, until a condition
 * holds or a turn limit runs out. The condition is asserted afterwards, so running out fails the
 * test. In reads the match state machine's current state. Several tests set positions directly and
 * then call the ball, basket or helper methods to read scores, rates and targets.
 */
using System;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The rules the match rests on: points by area, the shot clock, overtime, and the rate helpers.
    public class MatchRuleTests
    {
        // A match of the game mode built by the factory from server-like data and begun.
        public static GameMatch NewMatch(uint mode, uint seed, bool trace = false)
        {
            // Configs load over frames, so the match is only built once no config file is pending.
            Engine.Start();
            while (MonoSingleton<ConfigManager>.Instance.pendingFileCount > 0)
                UnityPlayer.RunFrames(1);
            MatchDetailData data = new MatchDetailData();
            data.game_mode_id = mode;
            data.update_interval = 100;
            // A fixed seed makes each test's match play out the same on every run.
            data.random_seed = seed;
            data.enable_trace = trace ? 1u : 0u;
            data.session_id = "s";
            data.room_id = "r";
            PlayerData player = new PlayerData() { acc_id = "1001", is_home_field = 1, name = "me" };
            // Mode 3 gets one role and any other mode three, with ids and indexes counting from 1.
            uint roles = mode == 3 ? 1u : 3u;
            for (uint i = 1; i <= roles; ++i)
                player.roles.Add(new RoleInfo() { acc_id = "1001", id = i, index = i });
            data.role_players.Add(player);
            GameMatch match = Singleton<GameMatchFactory>.Instance.CreateMatch(data);
            match.Begin(new GameBeginResp());
            return match;
        }

        static void PlayUntil(GameMatch match, Func<bool> done, int turns)
        {
            for (int i = 0; i < turns && !done(); ++i)
            {
                // Each turn takes the id after the last one the match processed.
                TurnInfo turn = new TurnInfo() { turnID = match.curTurnID + 1 };
                turn.inputs.Add(new TurnInfo.Input());
                match.Update(turn);
            }
            Assert.True(done());
        }

        static bool In(GameMatch match, MatchState.State state)
        {
            return match.m_stateMachine.m_curState.m_eState == state;
        }

        static IM.Vector3 V(int x, int z)
        {
            return new IM.Vector3(x, 0, z);
        }

        [Fact]
        public void ABasketFromBeyondTheArcScoresThreeAndFromInsideItTwo()
        {
            GameMatch match = NewMatch(3, 1);
            Player shooter = match.m_homeTeam.GetMember(0);
            UBasketball ball = match.mCurScene.mBall;
            var cases = new[]
            {
                new { pos = V(0, 4), area = Area.eFar, points = 3 },
                new { pos = new IM.Vector3(-7, 0, 13), area = Area.eFar, points = 3 },
                new { pos = new IM.Vector3(6, 0, 13), area = Area.eMiddle, points = 2 },
                new { pos = V(0, 11), area = Area.eNear, points = 2 },
            };
            // Each case moves the shooter, checks the area it now reports and shoots from there.
            // An empty ShootSolution is enough for the score, which is read from the ball's m_pt.
            foreach (var c in cases)
            {
                shooter.position = c.pos;
                Assert.Equal(c.area, shooter.area);
                ball.OnShoot(shooter, new ShootSolution(), shooter.area, null);
                Assert.Equal(c.points, match.GetScore(ball.m_pt));
            }
        }

        [Fact]
        public void TheShotClockRunsOutIntoAViolationAndTheBallChangesHands()
        {
            GameMatch match = NewMatch(3, 2);
            PlayUntil(match, () => In(match, MatchState.State.ePlaying), 200);
            // With AI off nobody acts, so the shot clock just runs down.
            foreach (Player p in match.playerMgr)
                p.m_aiMgr.m_enable = false;
            Team offense = match.m_offenseTeam;
            PlayUntil(match, () => match.m_gameTime.m_count24Time < (IM.Number)5, 200);
            // Ball contact with the rim resets the shot clock to its maximum.
            match.mCurScene.mBasket.OnRimCollision(match.mCurScene.mBall);
            Assert.Equal(match.m_gameTime.MAX_COUNT24_TIME, match.m_gameTime.m_count24Time);

            // Once the clock runs out, the match goes to eFoul with the time-up flag set. At the
            // next eBegin the other team is on offense and holds the ball.
            PlayUntil(match, () => In(match, MatchState.State.eFoul), 200);
            Assert.True(match.m_gameTime.m_b24TimeUp);
            PlayUntil(match, () => In(match, MatchState.State.eBegin), 30);
            Assert.NotSame(offense, match.m_offenseTeam);
            Assert.Same(match.m_offenseTeam, match.mCurScene.mBall.m_owner.m_team);
        }

        // Plays the match out from a score with a moment left, everyone under the AI.
        static GameMatch TimeUp(uint mode, int home, int away)
        {
            GameMatch match = NewMatch(mode, 3);
            // The account is marked offline and every player is set to AI, so the match plays
            // itself. The scores and the little time left are set once play has begun.
            match.GetAccount("1001").isOffline = true;
            PlayUntil(match, () => In(match, MatchState.State.ePlaying), 200);
            foreach (Player p in match.playerMgr)
                p.operMode = Player.OperMode.AI;
            match.m_homeScore = home;
            match.m_awayScore = away;
            match.m_gameTime.remainingTime = new IM.Number(0, 200);
            return match;
        }

        [Fact]
        public void TimeUpOnATieGoesToOvertimeWhoseFirstBasketEndsTheMatch()
        {
            GameMatch tie = TimeUp(3, 2, 2);
            // A tie turns on overtime by the time the close-up state is reached. Play then goes on
            // until the match is over with unequal scores, and the overtime flag is still set.
            PlayUntil(tie, () => In(tie, MatchState.State.ePlayerCloseUp), 50);
            Assert.True(tie.m_gameTime.m_bOverTime);
            PlayUntil(tie, () => In(tie, MatchState.State.eOver), 3000);
            Assert.NotEqual(tie.m_homeScore, tie.m_awayScore);
            Assert.True(tie.m_gameTime.m_bOverTime);

            GameMatch lead = TimeUp(3, 4, 2);
            // With a lead, the match reaches eOver within 50 turns and overtime never starts.
            PlayUntil(lead, () => In(lead, MatchState.State.eOver), 50);
            Assert.False(lead.m_gameTime.m_bOverTime);

            // A career match ends at time up whatever the score.
            GameMatch career = TimeUp(4, 2, 2);
            PlayUntil(career, () => In(career, MatchState.State.eOver), 50);
            Assert.True(career.over);
        }

        [Fact]
        public void DunkRateFallsWithADefenderAheadAndIsNothingFromFar()
        {
            GameMatch match = NewMatch(3, 4);
            Player dunker = match.m_homeTeam.GetMember(0);
            Player defender = match.m_awayTeam.GetMember(0);
            dunker.position = V(0, 11);
            defender.position = V(0, 2);
            IM.PrecNumber open, defended, far;
            // The rate is first taken with the defender far off at z 2, then with the defender
            // close in front at z 11.8. Finally the dunker moves to z 3, where the rate is zero.
            DunkHelper.CalcDunkRate(dunker, out open);
            defender.position = new IM.Vector3(0, 0, new IM.Number(11, 800));
            DunkHelper.CalcDunkRate(dunker, out defended);
            dunker.position = V(0, 3);
            DunkHelper.CalcDunkRate(dunker, out far);
            Assert.True(open > IM.PrecNumber.zero);
            Assert.True(defended < open);
            Assert.Equal(IM.PrecNumber.zero, far);
        }

        [Fact]
        public void ReboundNeedsAFallingBallInReachAndStealTheRangeOfItsSide()
        {
            GameMatch match = NewMatch(3, 5);
            Player player = match.m_homeTeam.GetMember(0);
            Player owner = match.m_awayTeam.GetMember(0);
            UBasketball ball = match.mCurScene.mBall;
            // Whoever holds the ball drops it first so that ReboundingBall can set it loose.
            if (ball.m_owner != null)
                ball.m_owner.DropBall();
            player.position = new IM.Vector3(0, 0, new IM.Number(11, 500));
            // A ball falling over the player's spot is in reach. The same ball is out of reach
            // once the player moves to z 5. A ball rising with velocity y 3 is out of reach even
            // over the spot.
            ball.ReboundingBall(new IM.Vector3(0, new IM.Number(3, 500), new IM.Number(11, 500)), new IM.Vector3(0, -1, 0));
            Assert.True(ReboundHelper.InReboundRange(player));
            player.position = V(0, 5);
            Assert.False(ReboundHelper.InReboundRange(player));
            player.position = new IM.Vector3(0, 0, new IM.Number(11, 500));
            ball.ReboundingBall(new IM.Vector3(0, new IM.Number(3, 500), new IM.Number(11, 500)), new IM.Vector3(0, 3, 0));
            Assert.False(ReboundHelper.InReboundRange(player));

            // A steal skill that reaches only from in front of the ball's owner.
            SkillAttr attr = new SkillAttr();
            attr.specs[(uint)SkillSpecParam.eSteal_dist] = new SkillSpec() { value = 2 };
            SkillInstance steal = new SkillInstance() { skill = attr };
            owner.GrabBall(ball);
            owner.position = V(0, 5);
            // The owner stands at z 5 facing +z. A player at z 6 is in front and passes the angle
            // filter, while one at z 4 is behind and does not.
            owner.forward = IM.Vector3.forward;
            player.position = V(0, 6);
            Assert.True(StealHelper.StealAngleFilter(ball, player, steal));
            player.position = V(0, 4);
            Assert.False(StealHelper.StealAngleFilter(ball, player, steal));
        }

        [Fact]
        public void PassGoesToTheTeammateAheadWhoIsNotBusyRebounding()
        {
            GameMatch match = NewMatch(1, 6);
            Player passer = match.m_homeTeam.GetMember(0);
            Player right = match.m_homeTeam.GetMember(1);
            Player left = match.m_homeTeam.GetMember(2);
            passer.position = V(0, 5);
            right.position = V(3, 5);
            left.position = V(-3, 5);
            // Movement is enabled and m_dir set to 90, then one update applies them. After that
            // the passer picks the teammate at x 3 over the one at x -3.
            passer.m_enableMovement = true;
            passer.m_dir = 90;
            passer.GameUpdate(IM.Number.zero);
            Assert.Same(right, PassHelper.ChoosePassTarget(passer));
            right.m_toSkillInstance = right.m_skillSystem.GetBasicSkillsByCommand(Command.Rebound)[0];
            // Once that teammate has a rebound skill queued and is put in the rebound state, the
            // choice moves to the other teammate.
            right.m_StateMachine.SetState(PlayerState.State.eRebound);
            Assert.Same(left, PassHelper.ChoosePassTarget(passer));
        }

        [Fact]
        public void APassFliesToACatchClipOnlyWhereItHasItsCatchFrame()
        {
            GameMatch match = NewMatch(3, 7);
            CatchHelper helper = match.m_homeTeam.GetMember(0).m_catchHelper;
            IM.Vector3 pos;
            IM.Number change;
            // runcatchball has a catch frame and gives a start position, while stand does not and
            // gives false.
            Assert.True(helper.GetCatchAnimBeginPos("runcatchball", out pos, out change));
            Assert.False(helper.GetCatchAnimBeginPos("stand", out pos, out change));
        }

        [Fact]
        public void TheBasketTellsOfAGoalUntilItsBallComesDown()
        {
            GameMatch match = NewMatch(3, 8);
            UBasket basket = match.mCurScene.mBasket;
            UBasketball ball = match.mCurScene.mBall;
            if (ball.m_owner != null)
                ball.m_owner.DropBall();
            // The dunk is scored, with the ball sent down from the shoot target. Within five turns
            // the ball is below the target, and the basket reports eGoal.
            ball.OnDunk(true, new IM.Vector3(0, -1, 0), basket.m_vShootTarget, match.m_homeTeam.GetMember(0));
            PlayUntil(match, () => ball.position.y < basket.m_vShootTarget.y, 5);
            Assert.Equal(BasketState.eGoal, basket.state);
            // The basket goes back to eNone only after the ball comes down. By then the ball is
            // either at the floor, within its radius, or held by a player.
            PlayUntil(match, () => basket.state == BasketState.eNone, 30);
            Assert.True(ball.position.y <= ball.m_ballRadius || ball.m_owner != null);
        }
    }
}
