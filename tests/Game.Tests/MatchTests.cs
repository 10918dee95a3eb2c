using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GameServer;
using ICSharpCode.SharpZipLib.Zip;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Matches through the client's own path: the server stand-in starts one, the virtual game server
    // gives its turns, the result goes back to the stand-in and the client returns to the hall.
    public class MatchTests
    {
        class StateRecorder : MatchStateMachine.IListener
        {
            public List<MatchState.State> states = new List<MatchState.State>();
            public void OnEnterState(MatchState lastState, MatchState state) { states.Add(state.m_eState); }
            public void OnExitState(MatchState state) { }
        }

        static Client client
        {
            get { return GameSystem.Instance.mClient; }
        }

        internal static void WaitFor(Func<bool> done, int frames)
        {
            Stopwatch watch = Stopwatch.StartNew();
            for (int i = 0; i < frames && !done() && watch.Elapsed.TotalSeconds < 60; ++i)
            {
                UnityPlayer.RunFrames(1);
                // The match runs in process; only the stand-in's answers need time.
                if (i % 10 == 0 || MatchMsgCenter.matchResultSent)
                    Thread.Sleep(1);
            }
            Assert.True(done());
        }

        // Waits in wall-clock time, for the answers of the stand-in's links.
        internal static void WaitSeconds(Func<bool> done, float seconds = 5f)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                UnityPlayer.RunFrames(1);
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        // Signs in as account and clicks a server of the list (row 0 the first), pointed at the stand-in's port.
        internal static void ChooseServer(int port, string account, int row = 0)
        {
            UnityPlayer.Execute("account " + account);
            ServerManager.Instance.CurrentBigAreaInfo.AreaInfoList[row].ip = "127.0.0.1:" + port;
            UnityPlayer.Execute("click UIRoot/BasePanel/UILogin/Server");
            UnityPlayer.Execute("click UIRoot/BasePanel/UILogin/UIServerList/Window/Right/Scroll/Grid/-" + row * 80);
        }

        // Signs in to the stand-in and waits until the player is in the hall.
        internal static Server LogIn(string account)
        {
            Engine.Start();
            // Back at the login screen from the match before.
            WaitFor(() => GameSystem.Instance.mNetworkManager.CurrentGameState != GameState.InGame, 300);
            UnityPlayer.RunFrames(2);
            Server server = new Server(new Dictionary<string, ErrorID>());
            ChooseServer(server.Start(new int[] { 0 })[0], account);
            // The hall is up once its scene's loading screen has gone.
            WaitFor(() => GameSystem.Instance.mNetworkManager.CurrentGameState == GameState.InGame && MonoSingleton<ConfigManager>.Instance.pendingFileCount == 0
                && UnityEngine.Object.FindObjectOfType<SceneLoading>() == null, 2000);
            return server;
        }

        // Starts a match on the stand-in and waits until the client has built it.
        internal static GameMatch StartMatch(Server server, params string[] args)
        {
            Assert.True(server.StartMatch(args));
            WaitFor(() => client.mCurMatch != null, 500);
            return client.mCurMatch;
        }

        internal static void LogOut(Server server)
        {
            // A scene still loading (the hall's) would set the player in game once its loading screen goes.
            WaitFor(() => SceneManager.Instance.CurrentSceneState == LoadSceneState.NotLoading && UnityEngine.Object.FindObjectOfType<SceneLoading>() == null, 300);
            foreach (UnityEngine.Object popup in UnityEngine.Object.FindObjectsOfType(typeof(UIPopupMsg)))
                UnityEngine.Object.Destroy(((UIPopupMsg)popup).gameObject);
            client.Reset();
            GameSystem.Instance.mNetworkManager.ReturnToLogin();
            server.Stop();
        }

        [Fact]
        public void NormalMatchPlaysFromTheServersStartToTheHall()
        {
            Server server = LogIn("player1");
            try
            {
                GameMatch match = StartMatch(server, "MT_NORMAL", "3");
                StateRecorder recorder = new StateRecorder();
                match.m_stateMachine.AddListener(recorder);
                Assert.Equal(3, match.m_homeTeam.GetMemberCount());
                Assert.Equal(3, match.m_awayTeam.GetMemberCount());

                // The hall loads behind the scene loading screen.
                WaitFor(() => client.mCurMatch == null && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Hall", 20000);
                List<MatchState.State> flow = recorder.states.FindAll(s => s != MatchState.State.eGoal && s != MatchState.State.eBegin
                    && s != MatchState.State.eFoul && s != MatchState.State.ePlaying);
                Assert.Equal(new[] { MatchState.State.eOpening, MatchState.State.ePlayerCloseUp, MatchState.State.eTipOff }, flow.GetRange(0, 3));
                Assert.Equal(MatchState.State.eOver, recorder.states[recorder.states.Count - 1]);
                Assert.Contains(MatchState.State.eGoal, recorder.states);
                Assert.Equal(ExitMatchType.EMT_END, server.lastExit.exit_type);
                Assert.Equal((uint)match.m_homeScore, server.lastExit.team_data.home_score);
                Assert.Equal((uint)match.m_awayScore, server.lastExit.team_data.away_score);
                Assert.Equal(6, server.lastExit.team_data.player_data.Count);
                Assert.Equal(1u, Singleton<MainPlayer>.Instance.pvpLadderInfo.race_times);
                Assert.Equal("Hall", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            }
            finally
            {
                LogOut(server);
            }
        }

        [Fact]
        public void LeavingMidwaySendsTheExitAndReturnsToTheHall()
        {
            Server server = LogIn("player2");
            try
            {
                float hallMusic = AudioManager.Instance.m_BgmChannel.volume;
                GameMatch match = StartMatch(server, "MT_NORMAL", "5", "career");
                WaitFor(() => match.m_stateMachine.m_curState != null && match.m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying, 1000);
                MatchMsgCenter.OptionExitMatch();
                WaitFor(() => client.mCurMatch == null && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Hall", 500);
                Assert.Equal(ExitMatchType.EMT_OPTION, server.lastExit.exit_type);
                Assert.Equal(LeagueType.LT_CAREER, server.lastExit.league_type);
                Assert.True(match.destroyed);
                // The music is back at the hall's volume (the match's view set its own).
                Assert.Equal(hallMusic, AudioManager.Instance.m_BgmChannel.volume);
            }
            finally
            {
                LogOut(server);
            }
        }

        [Fact]
        public void MainRoleFollowsTheTypedKeys()
        {
            Server server = LogIn("player3");
            try
            {
                GameMatch match = StartMatch(server, "MT_1V1PLUS", "3");
                WaitFor(() => match.m_stateMachine.m_curState != null && match.m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying, 1000);
                Player me = match.GetMainRole("player3");
                Assert.Equal(Player.OperMode.Input, me.operMode);
                Assert.True(me.m_bWithBall);

                // D moves the player to the right of the screen, X stops him, J shoots.
                UnityPlayer.Execute("key D");
                UnityPlayer.RunFrames(15);
                Assert.Equal(InputDispatcher.GetMoveDirection(90), me.moveDirection);
                UnityPlayer.Execute("key X");
                UnityPlayer.RunFrames(6);
                Assert.Equal(IM.Vector3.zero, me.moveDirection);
                UnityPlayer.Execute("key J");
                WaitFor(() => match.mCurScene.mBall.m_actor == me, 60);
                Assert.False(me.m_bWithBall);
            }
            finally
            {
                LogOut(server);
            }
        }

        static MatchTraceData Trace(uint seed)
        {
            GameMatch match = MatchRuleTests.NewMatch(1, seed, true);
            TurnController turns = Singleton<TurnController>.Instance;
            turns.Begin(match);
            for (uint t = 1; t <= 400; ++t)
            {
                FrameInfo frame = new FrameInfo();
                frame.frameNum = t;
                frame.inputs.Add(new PlayerInput());
                turns.PlayTurn(frame);
            }
            string path = turns.SaveTraceData();
            turns.End();
            // Named by the time it is saved, on the 24-hour clock.
            string name = Path.GetFileNameWithoutExtension(path);
            Assert.InRange((DateTime.Now - DateTime.ParseExact(name.Substring(name.Length - 19), "yyyy_MM_dd_HH_mm_ss", null)).TotalSeconds, 0, 60);
            using (ZipFile zip = new ZipFile(path))
            {
                foreach (ZipEntry entry in zip)
                {
                    using (Stream s = zip.GetInputStream(entry))
                        return ProtoBuf.Serializer.Deserialize<MatchTraceData>(s);
                }
            }
            return null;
        }

        static List<string> Values(MatchTraceData trace)
        {
            return trace.trace_data.ConvertAll(e => e.frame_and_type + ":" + string.Join(",", e.values));
        }

        [Fact]
        public void TheSameSeedGivesTheSameTraceAndAnotherSeedAnother()
        {
            MatchTraceData trace = Trace(11);
            List<string> first = Values(trace);
            Assert.Contains(first, e => (int.Parse(e.Split(':')[0]) & 0xFFFF) == (int)TraceType.RandomValue);
            Assert.Equal(first, Values(Trace(11)));
            Assert.NotEqual(first, Values(Trace(12)));
            // The trace tells the client's version and each role's attributes as the match computed them.
            Assert.Equal(EngineFramework.svnVersion, trace.version);
            Assert.Equal(6, trace.attr_data.Count);
            Assert.All(trace.attr_data, role => Assert.Contains(role.attrs, a => a.id == 1));
        }
    }
}
