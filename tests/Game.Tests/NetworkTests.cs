using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GameServer;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The client's login, platform link and requests against the server stand-in on loopback.
    public class NetworkTests
    {
        static NetworkManager Boot()
        {
            Engine.Start();
            NetworkProfiler.Instance.m_heartInterval = 1f;
            UnityPlayer.RunFrames(2);
            return GameSystem.Instance.mNetworkManager;
        }

        // Waits for a message box, returns its text and clicks its button.
        static string AnswerPopup(float seconds = 5f)
        {
            MatchTests.WaitSeconds(() => UnityEngine.Object.FindObjectOfType<UIPopupMsg>() != null, seconds);
            string text = UnityEngine.Object.FindObjectOfType<UIPopupMsg>().transform.Find("Window/Msg").GetComponent<UILabel>().text;
            UnityPlayer.Execute("click UIRoot/BasePanel/UIPopupMsg/Window/OK");
            return text;
        }

        static int LoginFailCount()
        {
            Singleton<LimitLogin>.Instance.OnApplicationQuit();
            return PlayerPrefs.GetInt("LIMIT_LOGIN_FAIL_TIMES_KEY");
        }

        [Fact]
        public void ChosenServerLogsInAndThePlatformLinkAnswersHeartbeats()
        {
            NetworkManager nm = Boot();
            Server server = new Server(new Dictionary<string, ErrorID>());
            int port = server.Start(new int[] { 0 })[0];
            int beats = 0;
            MsgHandler.Handle count = (Pack pack) => { beats++; };
            nm.m_platMsgHandler.RegisterHandler(MsgID.HeartbeatID, count);
            // A screen of the scripts that registers its handler again, as on reopening, is called once a message.
            LuaScriptMgr.Instance.DoString("luaBeats = 0 for i = 1, 2 do LuaHelper.RegisterPlatMsgHandler(" + (uint)MsgID.HeartbeatID + ", function() luaBeats = luaBeats + 1 end, 'UIBeats') end");
            try
            {
                MatchTests.ChooseServer(port, "guest");
                MatchTests.WaitSeconds(() => beats > 0);
                Assert.Equal(new object[] { (double)beats }, LuaScriptMgr.Instance.DoString("return luaBeats"));
                Assert.Null(nm.m_loginConn);
                Assert.True(nm.m_platConn.IsConnected());
                Assert.Equal("guest", ServerManager.Instance.GetServerListRoleByAreaId(1).name);
                Assert.InRange(GameSystem.mTime, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 5, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 5);
                Assert.True(NetworkProfiler.Instance.m_platAvgLatency > 0);
                Assert.Equal(0, LoginFailCount());
            }
            finally
            {
                nm.m_platMsgHandler.UnregisterHandler(MsgID.HeartbeatID, count);
                LuaHelper.UnRegisterPlatMsgHandler((uint)MsgID.HeartbeatID, "UIBeats");
                nm.ReturnToLogin();
                server.Stop();
            }
        }

        [Fact]
        public void AServerOfAnotherRegionReadsTheTablesItsFolderLacksFromTheCommonOnes()
        {
            NetworkManager nm = Boot();
            Server server = new Server(new Dictionary<string, ErrorID>());
            int port = server.Start(new int[] { 0 })[0];
            try
            {
                MatchTests.ChooseServer(port, "region", 1);
                MatchTests.WaitSeconds(() => nm.CurrentGameState == GameState.InGame);
                Assert.Equal("Config_SEA", Loader.CLoaderHelper.Instance.configPath);
                // The flights a match's shots take, read when the match is built.
                Assert.True(ConfigManager.Instance.GetConfig<ShootSolutionManager>().LoadShootSolutionSet(true));
            }
            finally
            {
                Loader.CLoaderHelper.Instance.configPath = "Config";
                MatchTests.LogOut(server);
            }
        }

        [Fact]
        public void RefusedLoginsTakeTheFailurePathAndTheThirdCountedOneLocksTheLogin()
        {
            NetworkManager nm = Boot();
            Dictionary<string, ErrorID> refused = new Dictionary<string, ErrorID>();
            refused["frozen"] = ErrorID.ACCOUNT_FROZEN;
            refused["closed"] = ErrorID.LOGIN_SERVER_CLOSED;
            Server server = new Server(refused);
            int port = server.Start(new int[] { 0 })[0];
            try
            {
                Singleton<LimitLogin>.Instance.MakeZeroCount();
                MatchTests.ChooseServer(port, "frozen");
                Assert.Equal(CommonFunction.GetErrorMessage(ErrorID.ACCOUNT_FROZEN), AnswerPopup());
                MatchTests.ChooseServer(port, "");
                Assert.Equal(CommonFunction.GetErrorMessage(ErrorID.LOGIN_EMPTY_CDKEY), AnswerPopup());
                MatchTests.ChooseServer(port, "closed");
                Assert.Equal(UILogin.Instance.ServerCloseTips, AnswerPopup());
                Assert.Equal(2, LoginFailCount());
                Assert.Null(nm.m_platConn);
                MatchTests.ChooseServer(port, "frozen");
                AnswerPopup();
                // Locked for 10 s: a click shows the countdown, which counts down, and sends nothing.
                MatchTests.ChooseServer(port, "guest");
                UILabel countdown = UnityEngine.Object.FindObjectOfType<UIPopupMsg>().transform.Find("Window/Msg").GetComponent<UILabel>();
                Assert.Equal("9秒后可再次登录", countdown.text);
                UnityPlayer.RunFrames(90);
                Assert.Equal("6秒后可再次登录", countdown.text);
                Assert.Null(nm.m_loginConn);
                UnityPlayer.RunFrames(240);
                Assert.Equal(CommonFunction.GetConstString("ACCOUNT_LOGIN_AGIN"), AnswerPopup());
                MatchTests.ChooseServer(port, "guest");
                MatchTests.WaitSeconds(() => nm.CurrentGameState == GameState.InGame);
                Assert.Equal(0, LoginFailCount());
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        [Fact]
        public void StoppedServerIsReportedAndTheLinkComesBackWithTheRequestsLeftWaiting()
        {
            NetworkManager nm = Boot();
            Server server = new Server(new Dictionary<string, ErrorID>());
            int port = server.Start(new int[] { 0 })[0];
            int exits = 0;
            MsgHandler.Handle count = (Pack pack) => { exits++; };
            nm.m_platMsgHandler.RegisterHandler(MsgID.ExitGameRespID, count);
            try
            {
                MatchTests.ChooseServer(port, "guest");
                MatchTests.WaitSeconds(() => nm.m_platConn != null && nm.m_platConn.IsConnected());
                server.Stop();
                MatchTests.WaitSeconds(() => UnityEngine.Object.FindObjectOfType<UIPopupMsg>() != null, 10f);
                Assert.False(nm.m_platConn.IsConnected());
                // Sent while the link is down: kept, as the coupling table marks it to be sent again.
                nm.m_platConn.SendPack(0, new ExitGameReq(), MsgID.ExitGameReqID);
                server = new Server(new Dictionary<string, ErrorID>());
                server.Start(new int[] { port });
                Assert.Equal(CommonFunction.GetConstString("STR_NET_DISCONNECT"), AnswerPopup());
                MatchTests.WaitSeconds(() => exits == 1);
                Assert.True(nm.m_platConn.IsConnected());
            }
            finally
            {
                nm.m_platMsgHandler.UnregisterHandler(MsgID.ExitGameRespID, count);
                nm.ReturnToLogin();
                server.Stop();
            }
        }

        [Fact]
        public void CoupledRequestShowsTheWaitUntilItsReplyArrives()
        {
            NetworkManager nm = Boot();
            Server server = new Server(new Dictionary<string, ErrorID>());
            int port = server.Start(new int[] { 0 })[0];
            try
            {
                MatchTests.ChooseServer(port, "guest");
                MatchTests.WaitSeconds(() => nm.m_platConn != null && nm.m_platConn.IsConnected() && !UIManager.Instance.m_uiWait.gameObject.activeSelf);
                nm.m_platConn.SendPack(0, new LoginPushPopConfigReq(), MsgID.LoginPushPopConfigReqID, true);
                Assert.True(UIManager.Instance.m_uiWait.gameObject.activeSelf);
                MatchTests.WaitSeconds(() => !UIManager.Instance.m_uiWait.gameObject.activeSelf);
                NetLog.Instance.SendNetLogReq();
                Assert.False(UIManager.Instance.m_uiWait.gameObject.activeSelf);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        [Fact]
        public void FramesCutAcrossReadsAreJoined()
        {
            NetworkConn conn = new NetworkConn(new MsgHandler(), "test", NetworkConnType.ePlatformServer, false, new SocketTCP());
            Heartbeat beat = new Heartbeat();
            beat.server_time = 1234;
            VerifyCDKeyReq req = new VerifyCDKeyReq();
            req.cdkey = new string('a', 5000);
            MemoryStream stream = new MemoryStream();
            CBuffer first = conn.SerializeToPack(0, beat, MsgID.HeartbeatID).Assembly();
            CBuffer second = conn.SerializeToPack(7, req, MsgID.VerifyCDKeyReqID).Assembly();
            stream.Write(first.Bytes, 0, first.Length);
            stream.Write(second.Bytes, 0, second.Length);
            byte[] bytes = stream.ToArray();
            List<Pack> packs = new List<Pack>();
            for (int i = 0; i < bytes.Length; i += 4096)
            {
                int size = Math.Min(4096, bytes.Length - i);
                byte[] read = new byte[4096];
                Array.Copy(bytes, i, read, 0, size);
                packs.AddRange(conn.DecodeBuffer(read, size));
            }
            Assert.Equal(2, packs.Count);
            Assert.Equal(1234u, packs[0].Deserialize<Heartbeat>().server_time);
            Assert.Equal((uint)MsgID.VerifyCDKeyReqID, packs[1].MessageID);
            Assert.Equal(7u, packs[1].Src);
            Assert.Equal(req.cdkey, packs[1].Deserialize<VerifyCDKeyReq>().cdkey);
        }

        [Fact]
        public void VirtualServerCarriesRequestsAndRepliesInProcess()
        {
            NetworkManager nm = Boot();
            nm.ConnectToVGS(string.Empty, 1);
            VirtualNetworkConnSimple conn = (VirtualNetworkConnSimple)nm.m_gameConn;
            List<uint> got = new List<uint>();
            MsgHandler.Handle onRequest = (Pack pack) =>
            {
                Heartbeat reply = new Heartbeat();
                reply.server_time = pack.Deserialize<Heartbeat>().server_time + 1;
                conn.ServerSendPack(0, reply, MsgID.HeartbeatID);
            };
            MsgHandler.Handle onReply = (Pack pack) => { got.Add(pack.Deserialize<Heartbeat>().server_time); };
            nm.m_gameMsgHandler.RegisterHandler(MsgID.HeartbeatID, onRequest);
            Heartbeat beat = new Heartbeat();
            beat.server_time = 41;
            Assert.True(conn.SendPack(0, beat, MsgID.HeartbeatID, false));
            conn.ServerUpdate();
            nm.m_gameMsgHandler.UnregisterHandler(MsgID.HeartbeatID, onRequest);
            nm.m_gameMsgHandler.RegisterHandler(MsgID.HeartbeatID, onReply);
            UnityPlayer.RunFrames(1);
            nm.m_gameMsgHandler.UnregisterHandler(MsgID.HeartbeatID, onReply);
            Assert.Equal(new List<uint> { 42 }, got);
            nm.ReturnToLogin();
        }
    }
}
