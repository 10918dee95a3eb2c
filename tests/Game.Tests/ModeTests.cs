using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GameServer;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The match types' own rules: each started by the stand-in through the client, then each type's
    // scoring and end on matches built by the factory as the stand-in asks for them.
    public class ModeTests
    {
        static Client client
        {
            get { return GameSystem.Instance.mClient; }
        }

        static bool In(GameMatch match, MatchState.State state)
        {
            return match.m_stateMachine != null && match.m_stateMachine.m_curState != null && match.m_stateMachine.m_curState.m_eState == state;
        }

        [Theory]
        [InlineData(MatchType.MT_BLOCK_STORM, typeof(GameMatch_BlockStorm))]
        [InlineData(MatchType.MT_REBOUND_STORM, typeof(GameMatch_ReboundStorm))]
        [InlineData(MatchType.MT_MASSBALL, typeof(GameMatch_MassBall))]
        [InlineData(MatchType.MT_GRABZONE, typeof(GameMatch_GrabZone))]
        [InlineData(MatchType.MT_GRABPOINT, typeof(GameMatch_GrabPoint))]
        [InlineData(MatchType.MT_BULLFIGHT, typeof(GameMatch_BullFight))]
        [InlineData(MatchType.MT_FREEPRACTICE, typeof(GameMatch_FreePractice))]
        [InlineData(MatchType.MT_SPECALTRIN, typeof(GameMatch_Practise))]
        [InlineData(MatchType.MT_NEWPLAYER, typeof(GameMatch_Practise))]
        [InlineData(MatchType.MT_SKILLGUIDE, typeof(GameMatch_Practise))]
        public void EachMatchTypeStartsFromTheStandInAndEndsWithItsResultSent(MatchType type, Type matchClass)
        {
            Server server = MatchTests.LogIn("mode" + (int)type);
            try
            {
                // The game's Lua scripts take the player back to the hall from a match that sends no result.
                UnityPlayer.Execute("lua GameProcessUtil = { ReturnFromMatchOrUISelectRole = function() GameSystem.Instance.mClient:BackToHall() end }");
                Assert.True(server.StartMatch(new string[] { type.ToString(), "3" }));
                MatchTests.WaitFor(() => client.mCurMatch != null, 500);
                GameMatch match = client.mCurMatch;
                Assert.IsType(matchClass, match);
                // The rules screen's OK and a touch of the screen (the skill guide) move it on to play.
                MatchTests.WaitFor(() =>
                {
                    if (In(match, MatchState.State.eShowRule))
                        UnityPlayer.Execute("click UIRoot/BasePanel/UIMatchRule(Clone)/ButtonOK");
                    if (In(match, MatchState.State.eShowSkillGuide))
                    {
                        // The guide's tip is a text of the tables.
                        Assert.DoesNotContain("GUIDE_TIP_", UnityPlayer.Look());
                        UnityPlayer.Execute("key Space");
                    }
                    return In(match, MatchState.State.ePlaying);
                }, 1000);
                // The conveyor's balls are numbered from the front once a ball is taken off it.
                if (type == MatchType.MT_BLOCK_STORM)
                    Assert.Contains("BallConveyor(Clone)/1:", UnityPlayer.Look());
                match.m_gameTime.remainingTime = new IM.Number(2);
                MatchTests.WaitFor(() => client.mCurMatch == null && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Hall", 3000);
                // The skill guide's tip went with its match.
                Assert.DoesNotContain("GuideTip", UnityPlayer.Look());

                if (type == MatchType.MT_FREEPRACTICE)
                {
                    Assert.Null(server.lastExit);
                }
                else
                {
                    Assert.Equal(type, server.lastExit.match_type);
                    Assert.Equal(ExitMatchType.EMT_END, server.lastExit.exit_type);
                    Assert.Equal(type == MatchType.MT_SPECALTRIN, server.lastExit.practice != null);
                }
                Assert.True(match.destroyed);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        // Runs the player toward the spot with the typed direction keys (a new key only when the way
        // changes); true once he is there.
        static bool Steer(Player player, IM.Vector3 spot)
        {
            IM.Vector3 d = spot - player.position;
            string key = GameUtils.HorizonalDistance(spot, player.position) < new IM.Number(0, 400) ? "X"
                : IM.Math.Abs(d.x) > IM.Math.Abs(d.z) ? (d.x > IM.Number.zero ? "D" : "A") : (d.z > IM.Number.zero ? "W" : "S");
            if (key != s_steerKey)
                UnityPlayer.Execute("key " + key);
            s_steerKey = key;
            UnityPlayer.RunFrames(2);
            return key == "X";
        }
        static string s_steerKey;

        // The tutorial's dialog is up with the line.
        static bool DialogSays(string line)
        {
            GameObject text = GameObject.Find("UIRoot/BasePanel/UIPlayPlot(Clone)/Text");
            return text != null && text.GetComponent<UILabel>().text == CommonFunction.GetConstString(line);
        }

        [Fact]
        public void TheOneOnOneGuideStepsForwardOnTheTypedLinesAndReportsEachStep()
        {
            Server server = MatchTests.LogIn("guide");
            try
            {
                Assert.True(server.StartMatch(new string[] { "MT_GAMEGUIDE1ON1", "3" }));
                MatchTests.WaitFor(() => client.mCurMatch != null, 500);
                GameMatch_Guide1ON1 match = (GameMatch_Guide1ON1)client.mCurMatch;
                Player me = match.homePlayer;
                const string dialog = "click UIRoot/BasePanel/UIPlayPlot(Clone)";
                Func<uint, Func<bool>> at = step => () => match.mGuideStep == step;
                // The tip-off: two lines of the dialog, then the rebound (J) of the ball tossed up.
                MatchTests.WaitFor(at(1), 1000);
                UnityPlayer.Execute(dialog);
                UnityPlayer.Execute(dialog);
                MatchTests.WaitFor(at(2), 300);
                UnityPlayer.Execute("key J");
                // The shot clock's line, then the shot (J).
                MatchTests.WaitFor(() => match.mGuideStep == 3 && client.pause, 300);
                UnityPlayer.Execute(dialog);
                MatchTests.WaitFor(at(4), 100);
                UnityPlayer.Execute("key J");
                // Scored: the rival's lines, then the defense (K) against his crossover.
                MatchTests.WaitFor(() => match.mGuideStep == 5 && client.pause, 300);
                // The shot's tip went with the goal: the match steps on before its view hears the state.
                string shotTip = CommonFunction.GetConstString("MATCH_GUIDE_TIP_OffenseGuide");
                Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType(typeof(UILabel)), l => ((UILabel)l).text == shotTip);
                UnityPlayer.Execute(dialog);
                MatchTests.WaitFor(() => match.mGuideStep == 6 && client.pause, 300);
                UnityPlayer.Execute(dialog);
                UnityPlayer.Execute("key K");
                // His shot misses: the player gets the ball, takes it beyond the arc, and shoots (J).
                MatchTests.WaitFor(() => match.mGuideStep == 7 && !match.awayPlayer.m_bWithBall, 300);
                MatchTests.WaitFor(() => { Steer(me, match.mCurScene.mBall.position); return match.mGuideStep >= 8; }, 1000);
                MatchTests.WaitFor(() => { Steer(me, new IM.Vector3(0, 0, 3)); return match.mGuideStep == 9; }, 1000);
                UnityPlayer.Execute("key X");
                MatchTests.WaitFor(() => DialogSays("STR_Step9_0"), 100);
                UnityPlayer.Execute(dialog);
                UnityPlayer.Execute("key J");
                MatchTests.WaitFor(at(10), 300);

                // The end: the closing line, then the result and the hall.
                match.m_gameTime.remainingTime = new IM.Number(1);
                MatchTests.WaitFor(() => DialogSays("STR_Step6_1"), 1000);
                UnityPlayer.Execute(dialog);
                MatchTests.WaitFor(() => client.mCurMatch == null && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Hall", 1000);
                Assert.Equal(new uint[] { 100191, 100192, 100193, 100194, 100195, 100199, 100196, 100197, 100200, 100198 }, server.guideSteps);
                Assert.Equal(6u, server.lastExit.practice_pve.score_home);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        // A match of the game mode as the stand-in asks for it: the player's one role, the NPCs the
        // server sends (home, away), begun; the rules screen and the opening are skipped.
        static GameMatch NewMatch(uint mode, uint seed, uint[] homeNpcs = null, uint[] awayNpcs = null)
        {
            Engine.Start();
            while (MonoSingleton<ConfigManager>.Instance.pendingFileCount > 0)
                UnityPlayer.RunFrames(1);
            MatchDetailData data = new MatchDetailData() { game_mode_id = mode, update_interval = 100, random_seed = seed, session_id = "s", room_id = "r" };
            PlayerData player = new PlayerData() { acc_id = "1001", is_home_field = 1, name = "me" };
            player.roles.Add(new RoleInfo() { acc_id = "1001", id = 1, index = 1 });
            data.role_players.Add(player);
            for (int side = 0; side < 2; ++side)
            {
                foreach (uint npc in (side == 0 ? homeNpcs : awayNpcs) ?? new uint[0])
                {
                    NpcPlayerData npcData = new NpcPlayerData() { npc_id = npc, npc_name = "npc", is_home_field = side == 0 ? 1u : 0u };
                    npcData.npc_roles.Add(new NpcRoleInfo() { npc_role_id = npc });
                    data.npc_players.Add(npcData);
                }
            }
            GameMatch match = Singleton<GameMatchFactory>.Instance.CreateMatch(data);
            match.Begin(new GameBeginResp());
            if (In(match, MatchState.State.eShowRule))
                match.m_stateMachine.SetState(MatchState.State.eOpening);
            if (In(match, MatchState.State.eOpening))
                match.m_stateMachine.SetState(MatchState.State.ePlayerCloseUp);
            return match;
        }

        // Plays turns with no input until done.
        static void Play(GameMatch match, Func<bool> done, int turns)
        {
            for (int i = 0; i < turns && !done(); ++i)
            {
                TurnInfo turn = new TurnInfo() { turnID = match.curTurnID + 1 };
                turn.inputs.Add(new TurnInfo.Input());
                match.Update(turn);
            }
            Assert.True(done());
        }

        static void PlayTo(GameMatch match, MatchState.State state, int turns)
        {
            Play(match, () => In(match, state), turns);
        }

        static Player Me(GameMatch match)
        {
            return match.m_homeTeam.members.Find(p => !p.isNPC);
        }

        static IM.Vector3 V(int x, int z)
        {
            return new IM.Vector3(x, 0, z);
        }

        static void Event(Player sender, PlayerActionEventHandler.AnimEvent animEvent, object context = null)
        {
            sender.eventHandler.NotifyOnEvent(animEvent, sender, context);
        }

        // A basket of the player with the ball in play, from where he stands.
        static void Basket(GameMatch match, Player shooter, int pt = 2)
        {
            UBasketball ball = match.mCurScene.mBall;
            if (ball.m_owner != null)
                ball.m_owner.DropBall();
            ball.OnShoot(shooter, new ShootSolution(), shooter.area, null);
            ball.m_pt = pt;
            match.mCurScene.mBasket.OnGoal(ball);
        }

        [Fact]
        public void APractiseOfAGameModeThePractiseTableLacksIsNotBuilt()
        {
            Engine.Start();
            MatchDetailData data = new MatchDetailData() { match_type = MatchType.MT_SPECALTRIN, update_interval = 100, session_id = "s", room_id = "r" };
            data.role_players.Add(new PlayerData() { acc_id = "1001", is_home_field = 1, name = "me" });
            data.role_players[0].roles.Add(new RoleInfo() { acc_id = "1001", id = 1, index = 1 });
            Assert.Null(Singleton<GameMatchFactory>.Instance.CreateMatch(data));
        }

        // The balls the conveyor shows as the view keeps it: each ball of the kind it is made, one off
        // for each the NPC takes.
        class Conveyor : GameScene.IListener, Player.IListener
        {
            public List<bool> special;
            public Player taker;
            public void OnBallCreated(UBasketball ball) { special.Add(ball.m_special); }
            public void OnBallDestroyed(UBasketball ball) { }
            public void OnGrabBall(UBasketball ball, bool bCatch) { if (ball.m_owner == taker) special.RemoveAt(0); }
            public void OnStatisticsUpdated(PlayerStatistics.StatType type, PlayerStatistics playerStatistics) { }
            public void OnInsufficientStamina() { }
            public void OnDropBall(UBasketball ball) { }
            public void OnPositioned() { }
            public void OnRotated() { }
            public void OnScaled() { }
            public void OnBuffStateChanged(SkillBuff buff) { }
            public void OnEvent(Player.EventType type, Player player) { }
        }

        [Fact]
        public void BlockStormBlocksScoreMoreInARunAndWithASpecialBallAndTheNpcsBasketsScoreNothing()
        {
            GameMatch_BlockStorm match = (GameMatch_BlockStorm)NewMatch(5, 1);
            Conveyor conveyor = new Conveyor() { special = match.mCurScene.balls.ConvertAll(b => b.m_special), taker = match.npc };
            match.mCurScene.AddListener(conveyor);
            match.npc.AddListener(conveyor);
            PlayTo(match, MatchState.State.ePlaying, 100);
            Assert.Same(match.npc, match.mCurScene.mBall.m_owner);
            Assert.False(match.m_gameTime.m_game24CountEnable);
            int[] scores = { 10, 22, 46 };
            for (int i = 0; i < 3; ++i)
            {
                match.mCurScene.mBall.m_special = i == 2;
                Event(match.defender, PlayerActionEventHandler.AnimEvent.eBlock, match.npc);
                Assert.Equal(scores[i], match.m_homeScore);
                // The blocked ball lies at the NPC's feet: no one takes it up before the next comes.
                match.npc.DropBall();
                PlayTo(match, MatchState.State.eBegin, 30);
                PlayTo(match, MatchState.State.ePlaying, 30);
                Assert.Same(match.npc, match.mCurScene.mBall.m_owner);
            }
            Assert.Equal(3u, match.myCombo);
            Assert.Equal(1, match.starNum);

            // The NPC's basket ends the run and scores nothing; the next ball comes after it.
            UBasketball ball = match.mCurScene.mBall;
            Basket(match, match.npc);
            Assert.Equal(0u, match.myCombo);
            Assert.Equal(46, match.m_homeScore);
            Assert.Equal(0, match.m_awayScore);
            PlayTo(match, MatchState.State.eBegin, 30);
            PlayTo(match, MatchState.State.ePlaying, 30);
            Assert.NotSame(ball, match.mCurScene.mBall);
            Assert.DoesNotContain(ball, match.mCurScene.balls);
            // The conveyor shows the waiting balls, each of its kind.
            Assert.Equal(match.mCurScene.balls.Skip(1).Select(b => b.m_special), conveyor.special);
            Assert.Contains(true, conveyor.special);

            match.m_gameTime.remainingTime = new IM.Number(0, 100);
            PlayTo(match, MatchState.State.eOver, 300);
            Assert.False(match.m_gameTime.m_bOverTime);
        }

        [Fact]
        public void ReboundStormShooterAlwaysMissesAndTheSideThatReboundsScores()
        {
            GameMatch_ReboundStorm match = (GameMatch_ReboundStorm)NewMatch(2, 1, new uint[] { 10003 }, new uint[] { 10002 });
            PlayTo(match, MatchState.State.ePlaying, 100);
            Assert.True(match.m_shooter.isNPC);
            Assert.Same(match.m_homeTeam, match.m_shooter.m_team);
            Assert.Equal(IM.PrecNumber.zero, match.AdjustShootRate(match.m_shooter, IM.PrecNumber.one));
            Play(match, () => match.mCurScene.mBall.m_ballState == BallState.eUseBall_Shoot, 100);
            Assert.Same(match.m_shooter, match.mCurScene.mBall.m_actor);

            Player rival = match.m_awayTeam.GetMember(0);
            Player[] rebounders = { match.rebounder, match.rebounder, rival };
            int[] home = { 10, 21, 21 };
            int[] away = { 0, 0, 10 };
            uint[] combo = { 1, 2, 0 };
            for (int i = 0; i < 3; ++i)
            {
                match.mCurScene.mBall.m_special = false;
                Event(rebounders[i], PlayerActionEventHandler.AnimEvent.eRebound);
                Assert.Equal(home[i], match.m_homeScore);
                Assert.Equal(away[i], match.m_awayScore);
                Assert.Equal(combo[i], match.homeCombo);
                PlayTo(match, MatchState.State.eBegin, 30);
                PlayTo(match, MatchState.State.ePlaying, 30);
                Assert.Same(match.m_shooter, match.mCurScene.mBall.m_owner);
            }
        }

        [Fact]
        public void MassBallPlaysItsBallsByTheRefreshTableAndASpecialBallsBasketScoresDouble()
        {
            GameMatch match = NewMatch(6, 1);
            // The first row: one special and three normal balls; room for the largest row and one in play.
            Assert.Equal(4, match.mCurScene.balls.Count);
            Assert.Single(match.mCurScene.balls.FindAll(b => b.m_special));
            Assert.Equal(7u, match.m_maxBallCount);
            PlayTo(match, MatchState.State.ePlaying, 300);
            for (int left = 3; left >= 0; --left)
            {
                UBasketball ball = match.mCurScene.mBall;
                Player shooter = match.m_offenseTeam.GetMember(0);
                int before = shooter.m_team == match.m_homeTeam ? match.m_homeScore : match.m_awayScore;
                ball.m_special = left == 3;
                Basket(match, shooter);
                Assert.Equal(before + (left == 3 ? 4 : 2), shooter.m_team == match.m_homeTeam ? match.m_homeScore : match.m_awayScore);
                PlayTo(match, MatchState.State.ePlaying, 60);
                Assert.NotSame(ball, match.mCurScene.mBall);
                Assert.DoesNotContain(ball, match.mCurScene.balls);
                // The last waiting ball in play, the second row comes at once: six more balls.
                Assert.Equal(new[] { 6, 7, 2, 3 }[left], match.mCurScene.balls.Count);
            }
        }

        [Fact]
        public void GrabZoneABasketTakesItsZoneEvenFromTheRivalAndTheZonesHeldAreTheScore()
        {
            GameMatch_GrabZone match = (GameMatch_GrabZone)NewMatch(7, 1);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new[] { V(-3, 11), V(0, 9), V(3, 11), V(-6, 5), V(0, 3), V(7, 12) }.Select(match.GetZone));
            List<int[]> taken = new List<int[]>();
            match.m_onTakeOwnership += (zone, owner) => taken.Add(new[] { zone, owner });
            PlayTo(match, MatchState.State.ePlaying, 300);
            Player me = match.homePlayer;
            Player rival = match.awayPlayer;
            Player[] shooters = { me, me, rival };
            IM.Vector3[] spots = { V(-6, 5), V(0, 9), V(-6, 6) };
            for (int i = 0; i < 3; ++i)
            {
                shooters[i].position = spots[i];
                match.m_offenseTeam = null;
                shooters[i].m_team.m_role = GameMatch.MatchRole.eOffense;
                shooters[i].rivalTeam.m_role = GameMatch.MatchRole.eDefense;
                Basket(match, shooters[i], shooters[i].area == Area.eFar ? GlobalConst.PT_3 : GlobalConst.PT_2);
                PlayTo(match, MatchState.State.ePlaying, 100);
            }
            Assert.Equal(new[] { "4:1", "2:1", "4:2" }, taken.Select(t => t[0] + ":" + t[1]));
            Assert.Equal(1, match.m_homeScore);
            Assert.Equal(1, match.m_awayScore);
        }

        class PointRecorder : GameMatch_GrabPoint.IListener
        {
            public List<string> events = new List<string>();
            public void OnCreatePoint(IM.Vector3 position) { events.Add("create"); }
            public void OnGrabPoint(GameMatch_GrabPoint.ROLE_TYPE roleType) { events.Add("grab " + roleType); }
            public void OnResetPoint(GameMatch_GrabPoint.ROLE_TYPE roleType) { events.Add("reset " + roleType); }
        }

        [Fact]
        public void GrabPointThePlayerWhoReachesAPointTakesItUpToThreeAndABasketSpendsThem()
        {
            GameMatch_GrabPoint match = (GameMatch_GrabPoint)NewMatch(8, 1);
            PointRecorder recorder = new PointRecorder();
            match.AddListener(recorder);
            PlayTo(match, MatchState.State.ePlaying, 300);
            foreach (Player p in match.playerMgr)
                p.m_aiMgr.m_enable = false;
            Player me = match.homePlayer;
            match.awayPlayer.position = V(0, 0);
            for (int i = 0; i < 4; ++i)
            {
                Play(match, () => match.hasPoint, 60);
                me.position = match.pointPosition;
                Play(match, () => !match.hasPoint || match.homeNum == 3, 2);
            }
            // The fourth is no more his to take.
            Assert.True(match.hasPoint);
            Assert.Equal(3u, match.homeNum);

            match.m_offenseTeam = null;
            match.m_homeTeam.m_role = GameMatch.MatchRole.eOffense;
            match.m_awayTeam.m_role = GameMatch.MatchRole.eDefense;
            me.position = V(0, 10);
            Basket(match, me);
            Assert.Equal(5, match.m_homeScore);
            Assert.Equal(0u, match.homeNum);
            Assert.Equal(new[] { "create", "grab HOME_ROLE", "create", "grab HOME_ROLE", "create", "grab HOME_ROLE", "create", "reset HOME_ROLE" }, recorder.events);
        }

        [Fact]
        public void BullFightCountsTwoFromBeyondTheArcOneInsideAndEndsAtTheWinScoreOrAtTimeUp()
        {
            GameMatch_BullFight match = (GameMatch_BullFight)NewMatch(9, 1);
            Assert.Equal(11, match.WIN_SCORE);
            Assert.Equal(2, match.GetScore(GlobalConst.PT_3));
            Assert.Equal(1, match.GetScore(GlobalConst.PT_2));
            int starts = 0, ends = 0;
            match.onStartPositioning += () => ++starts;
            match.onEndPositioning += () => ++ends;
            PlayTo(match, MatchState.State.ePlaying, 300);
            Team attack = match.m_offenseTeam;
            Basket(match, attack.GetMember(0));
            PlayTo(match, MatchState.State.ePlaying, 100);
            Assert.Equal(1, starts);
            Assert.Equal(1, ends);
            Assert.NotSame(attack, match.m_offenseTeam);

            match.m_homeScore = 10;
            match.m_offenseTeam = null;
            match.m_homeTeam.m_role = GameMatch.MatchRole.eOffense;
            match.m_awayTeam.m_role = GameMatch.MatchRole.eDefense;
            Basket(match, match.m_homeTeam.GetMember(0));
            PlayTo(match, MatchState.State.eOver, 100);
            Assert.Same(match.m_homeTeam, match.winner);
            Assert.Equal(1, starts);

            GameMatch tie = NewMatch(9, 2);
            PlayTo(tie, MatchState.State.ePlaying, 300);
            tie.m_gameTime.remainingTime = new IM.Number(0, 100);
            PlayTo(tie, MatchState.State.eOver, 300);
            Assert.False(tie.m_gameTime.m_bOverTime);
        }

        [Fact]
        public void FreePracticeThePlayerAloneGetsTheBallBackAfterEachBasketWithNoShotClock()
        {
            GameMatch match = NewMatch(10, 1);
            Assert.Equal(0, match.m_awayTeam.GetMemberCount());
            PlayTo(match, MatchState.State.ePlaying, 100);
            Player me = Me(match);
            Assert.Same(me, match.mCurScene.mBall.m_owner);
            for (int i = 1; i <= 2; ++i)
            {
                Basket(match, me);
                PlayTo(match, MatchState.State.ePlaying, 100);
                Assert.Equal(2 * i, match.m_homeScore);
                Assert.Same(me, match.mCurScene.mBall.m_owner);
            }
            Play(match, () => match.m_gameTime.m_b24TimeUp || match.curTurnID > 200, 300);
            Assert.False(match.m_gameTime.m_b24TimeUp);
            match.m_gameTime.remainingTime = new IM.Number(0, 100);
            PlayTo(match, MatchState.State.eOver, 100);
        }

        [Fact]
        public void APractiseCountsItsTriesAndReportsTheMadeOnesOnceNoneIsLeftOrTheClockRunsOut()
        {
            GameMatch_Practise match = (GameMatch_Practise)NewMatch(21, 1);
            PractiseBehaviour practise = match.practise_behaviour;
            Assert.Equal(5, practise.objectives.Length);
            PlayTo(match, MatchState.State.ePlaying, 100);
            Player me = Me(match);
            bool[] made = { true, false, true, true, false };
            foreach (bool m in made)
            {
                Assert.Same(me, match.mCurScene.mBall.m_owner);
                if (m)
                {
                    Basket(match, me);
                }
                else
                {
                    match.mCurScene.mBall.OnShoot(me, new ShootSolution(), me.area, null);
                    match.mCurScene.mBasket.OnNoGoal(match.mCurScene.mBall, false);
                    me.GrabBall(match.mCurScene.mBall);
                }
                PlayTo(match, MatchState.State.ePlaying, 100);
            }
            Assert.Equal(new[] { PractiseBehaviour.ObjectiveState.Completed, PractiseBehaviour.ObjectiveState.Failed, PractiseBehaviour.ObjectiveState.Completed,
                PractiseBehaviour.ObjectiveState.Completed, PractiseBehaviour.ObjectiveState.Failed }, practise.objectives);
            PlayTo(match, MatchState.State.eOver, 100);
            Assert.Equal(3u, ResultHelper.AssemblyExitGameReq("1001", match).practice.goal_times);

            GameMatch_Practise late = (GameMatch_Practise)NewMatch(21, 2);
            PlayTo(late, MatchState.State.ePlaying, 100);
            Basket(late, Me(late));
            late.m_gameTime.remainingTime = new IM.Number(0, 100);
            PlayTo(late, MatchState.State.eOver, 100);
            Assert.Equal(4, late.practise_behaviour.objectives.Count(o => o == PractiseBehaviour.ObjectiveState.Failed));
            Assert.Equal(1u, late.practise_behaviour.num_complete);
        }

        [Fact]
        public void BlockPractiseTheNpcRunsInForALayupOnceTheTipIsReadAndABlockMakesTheTry()
        {
            GameMatch_Practise match = (GameMatch_Practise)NewMatch(23, 1, null, new uint[] { 10001 });
            PractiseBehaviourBlock block = (PractiseBehaviourBlock)match.practise_behaviour;
            Player npc = match.m_awayTeam.GetMember(0);
            Assert.IsType<AISystem_PractiseBlock>(npc.m_aiMgr);
            PlayTo(match, MatchState.State.ePlaying, 100);
            Assert.Same(npc, match.mCurScene.mBall.m_owner);
            IM.Vector3 start = npc.position;
            Play(match, () => match.curTurnID > 40, 50);
            Assert.Equal(start, npc.position);
            Assert.Equal(PractiseBehaviourBlock.Step.Tip, block.step);

            Me(match).m_inputDispatcher.onScreenTouched();
            Play(match, () => npc.m_StateMachine.m_curState.m_eState == PlayerState.State.eLayup, 200);
            Event(Me(match), PlayerActionEventHandler.AnimEvent.eBlock, npc);
            Assert.Equal(PractiseBehaviour.ObjectiveState.Completed, block.objectives[0]);
            Assert.False(block.in_tutorial);
            PlayTo(match, MatchState.State.eBegin, 100);
            PlayTo(match, MatchState.State.ePlaying, 100);
            // After the tutorial he runs at once.
            Play(match, () => npc.m_StateMachine.m_curState.m_eState == PlayerState.State.eLayup, 200);
        }

        [Fact]
        public void LayupPractiseTheDefenderJumpsAtTheLayupAndOnlyLayupsAndDunksAreTries()
        {
            GameMatch_Practise match = (GameMatch_Practise)NewMatch(22, 1);
            Player me = Me(match);
            Player defender = match.m_awayTeam.GetMember(0);
            Assert.IsType<AISystem_PractiseLayupDunk>(defender.m_aiMgr);
            PlayTo(match, MatchState.State.ePlaying, 100);
            Play(match, () => match.curTurnID > 40, 50);
            Assert.Equal(MoveType.eMT_Defense, defender.m_moveType);

            me.position = V(0, 11);
            defender.position = new IM.Vector3(0, 0, new IM.Number(11, 800));
            me.m_toSkillInstance = me.m_skillSystem.GetBasicSkillsByCommand(Command.Layup)[0];
            Play(match, () => defender.m_aiMgr.m_curState.m_eType == AIState.Type.ePractiseLayupDunk_Block, 10);

            UBasketball ball = match.mCurScene.mBall;
            ball.OnShoot(me, new ShootSolution(), Area.eMiddle, me.m_skillSystem.GetBasicSkillsByCommand(Command.Shoot)[0]);
            match.mCurScene.mBasket.OnNoGoal(ball, false);
            Assert.Equal(PractiseBehaviour.ObjectiveState.Undone, match.practise_behaviour.objectives[0]);
            ball.OnShoot(me, new ShootSolution(), Area.eNear, me.m_skillSystem.GetBasicSkillsByCommand(Command.Layup)[0]);
            match.mCurScene.mBasket.OnGoal(ball);
            Assert.Equal(PractiseBehaviour.ObjectiveState.Completed, match.practise_behaviour.objectives[0]);
        }

        [Fact]
        public void PassPractiseTheTeammateGetsOpenAsksForTheBallAndGivesItBack()
        {
            GameMatch_Practise match = (GameMatch_Practise)NewMatch(24, 1, new uint[] { 10003 });
            Player me = Me(match);
            Player mate = match.m_homeTeam.members.Find(p => p.isNPC);
            Assert.IsType<AISystem_PractisePass>(mate.m_aiMgr);
            PlayTo(match, MatchState.State.ePlaying, 100);
            Play(match, () => mate.m_aiMgr.m_curState.m_eType == AIState.Type.ePractisePass_RequireBall, 200);

            me.m_passTarget = mate;
            me.m_toSkillInstance = me.m_skillSystem.GetBasicSkillsByCommand(Command.Pass)[0];
            Play(match, () => mate.m_bWithBall, 100);
            Play(match, () => me.m_bWithBall, 100);
            Basket(match, me);
            Assert.Equal(PractiseBehaviour.ObjectiveState.Completed, match.practise_behaviour.objectives[0]);
        }

        [Fact]
        public void SkillGuideShowsBeforePlayUntilTheScreenIsTouchedAndOnlyOnce()
        {
            GameMatch match = NewMatch(26, 1);
            Play(match, () => match.curTurnID > 30, 40);
            Assert.True(In(match, MatchState.State.eShowSkillGuide));
            Me(match).m_inputDispatcher.onScreenTouched();
            PlayTo(match, MatchState.State.ePlaying, 100);
            Basket(match, Me(match));
            PlayTo(match, MatchState.State.eBegin, 100);
            PlayTo(match, MatchState.State.ePlaying, 100);
        }
    }
}
