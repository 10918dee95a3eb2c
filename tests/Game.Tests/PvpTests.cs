using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using GameServer;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Online matches: the server stand-in starts one, the game link goes over UDP to its relay, which
    // sends the turns; the result goes back on the platform link.
    public class PvpTests
    {
        static Client client
        {
            get { return GameSystem.Instance.mClient; }
        }

        [Fact]
        public void PvpNormalMatchPlaysToItsResultOverTheRelay()
        {
            Engine.Start();
            UnityPlayer.RunFrames(2);
            Server server = new Server(new Dictionary<string, ErrorID>());
            int port = server.Start(new int[] { 0 })[0];
            server.relay = new Relay(0, 4, 14);
            try
            {
                MatchTests.ChooseServer(port, "pvp1");
                MatchTests.WaitSeconds(() => GameSystem.Instance.mNetworkManager.CurrentGameState == GameState.InGame && MonoSingleton<ConfigManager>.Instance.pendingFileCount == 0, 30);

                Assert.True(server.StartMatch(new[] { "MT_NORMAL", "9", "pvp" }));
                MatchTests.WaitSeconds(() => client.mCurMatch != null, 10);
                GameMatch match = client.mCurMatch;
                Assert.True(match.m_config.isPVP);
                Assert.Equal(NetworkConnType.eGameServer, GameSystem.Instance.mNetworkManager.m_gameConn.m_type);
                // A typed direction goes up to the relay and comes back in a turn.
                UnityPlayer.Execute("key D");
                MatchTests.WaitSeconds(() => Singleton<TurnController>.Instance.turns.Exists(f => f.inputs[0].dir != 0), 5);
                UnityPlayer.Execute("key X");

                MatchTests.WaitSeconds(() => client.mCurMatch == null && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Hall", 60);
                Assert.Equal(ExitMatchType.EMT_END, server.lastExit.exit_type);
                Assert.Equal((uint)match.m_homeScore, server.lastExit.team_data.home_score);
                Assert.Equal((uint)match.m_awayScore, server.lastExit.team_data.away_score);
                Assert.NotEqual(match.m_homeScore, match.m_awayScore);
                Assert.True(server.relay.turnsSent >= match.curTurnID);
                // The heartbeat ran on the game link too, and was answered there.
                Assert.True(server.relay.heartbeats > 0);
                Assert.True(NetworkProfiler.Instance.m_gameAvgLatency > 0);
                Assert.Null(GameSystem.Instance.mNetworkManager.m_gameConn);
                Assert.Equal("Hall", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }
    }
}
