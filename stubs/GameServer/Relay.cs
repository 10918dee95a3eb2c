// Stand-in for the game's relay (game) server of online matches: KcpSharp sessions over UDP on 127.0.0.1,
// gathering each client's input and sending the turns of its match to all of them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using KcpSharp;
using telnorix.proto.msg;

namespace GameServer
{
    public class Relay
    {
        // The socket, with the port it is bound on.
        class RelaySocket : ThreadDgramSocketEx
        {
            public RelaySocket(int port) : base(port) { }
            public int Port { get { return ((IPEndPoint)mSocket.LocalEndPoint).Port; } }
        }

        class Peer
        {
            public Match match;
            public int slot;
            public Session session;
            public Pack partial;
            public uint dir;
            public uint cmd;
            public bool begun;
        }

        class Match
        {
            public MatchDetailData data;
            public List<Peer> peers = new List<Peer>();
            public List<FrameInfo> frames = new List<FrameInfo>();
            public bool running;
            public long nextTurn;
        }

        // Game clocks of the matches: match time and shot clock, in seconds.
        readonly uint matchTime;
        readonly uint roundTime;
        readonly RelaySocket socket;
        readonly SessionManager manager = new SessionManager();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly Thread thread;
        volatile bool stopped;
        // Touched on the relay's thread only (the socket's thread and the others post to it).
        readonly Dictionary<ulong, Match> matches = new Dictionary<ulong, Match>();
        readonly Dictionary<string, Peer> peers = new Dictionary<string, Peer>();
        uint lastClient;
        // Turns sent and heartbeats answered, for the tests.
        public int turnsSent;
        public int heartbeats;

        public Relay(int port, uint matchTime, uint roundTime)
        {
            this.matchTime = matchTime;
            this.roundTime = roundTime;
            socket = new RelaySocket(port);
            socket.EventPacketReceived += OnDatagram;
            thread = new Thread(Loop);
            thread.Start();
            Console.WriteLine("Relay listening on udp 127.0.0.1:" + Port);
        }

        public int Port
        {
            get { return socket.Port; }
        }

        // The settings (Relay.txt): a row of "udp_port", "match_time" and "round_time".
        public static Relay FromSettings(string text)
        {
            Dictionary<string, string> row = Server.ReadRows(text)[0];
            return new Relay(int.Parse(row["udp_port"]), uint.Parse(row["match_time"]), uint.Parse(row["round_time"]));
        }

        public void Stop()
        {
            stopped = true;
            thread.Join();
            socket.Close();
        }

        // A match whose clients will join with the conv relay_id << 32.
        public void AddMatch(MatchDetailData data)
        {
            manager.Post(() => matches[data.relay_id] = new Match() { data = data });
        }

        // The client's exit ends its match: every session of it is closed.
        public void EndMatch(string sessionId)
        {
            manager.Post(() =>
            {
                foreach (Match match in new List<Match>(matches.Values))
                {
                    if (match.data.session_id != sessionId)
                        continue;
                    matches.Remove(match.data.relay_id);
                    foreach (Peer peer in new List<Peer>(match.peers))
                        Close(peer);
                    Console.WriteLine("relay: match {0} ended after {1} turns", match.data.relay_id, match.frames.Count);
                }
            });
        }

        void Loop()
        {
            while (!stopped)
            {
                manager.Update();
                foreach (Match match in matches.Values)
                {
                    while (match.running && clock.ElapsedMilliseconds >= match.nextTurn)
                    {
                        Turn(match);
                        match.nextTurn += match.data.update_interval;
                    }
                }
                Thread.Sleep(1);
            }
        }

        // On the socket's thread: the datagram goes on to the relay's thread.
        void OnDatagram(DgramSocket sender, EndPoint remote, ArraySegment<byte> seg)
        {
            if (seg.Count <= sizeof(ulong))
                return;
            byte type = Utils.LastOfSegment(seg);
            ArraySegment<byte> body = Utils.CloneSegment(seg, seg.Count - 1);
            IPEndPoint from = new IPEndPoint(((IPEndPoint)remote).Address, ((IPEndPoint)remote).Port);
            manager.Post(() => Input(from, type, body));
        }

        // A client's first datagram carries its match's relay id in the high 32 bits of the conv and
        // nothing in the low ones: its session gets the next client number there, and says so in its
        // answer to the client's "connect".
        void Input(IPEndPoint from, byte type, ArraySegment<byte> body)
        {
            Peer peer;
            if (!peers.TryGetValue(from.ToString(), out peer))
            {
                ulong conv = Session.DecodeConv(type, body);
                Match match;
                if ((uint)conv != 0 || !matches.TryGetValue(conv >> 32, out match))
                {
                    // Late datagrams of a closed session are dropped quietly.
                    if ((uint)conv == 0)
                        Console.WriteLine("relay: datagram of no match from {0}, conv {1:x}", from, conv);
                    return;
                }
                peer = new Peer() { match = match, slot = match.peers.Count };
                peer.session = manager.CreateSession(socket, from, conv | ++lastClient);
                peer.session.EventPacketReceived += s => Handle(peer, s.Receive());
                peer.session.EventPacketReceivedRcp += s => Handle(peer, s.Receive(true));
                peer.session.EventDisconnected += s => Leave(peer);
                peers[from.ToString()] = peer;
                match.peers.Add(peer);
                Console.WriteLine("relay: client {0} joins match {1}, conv {2:x}", from, match.data.relay_id, peer.session.Conv);
            }
            peer.session.HandlePacket(type, body);
        }

        void Handle(Peer peer, ArraySegment<byte> seg)
        {
            if (seg.Count == 0)
                return;
            Match match = peer.match;
            foreach (Pack pack in NetPack.Decode(ref peer.partial, seg.Array, seg.Count))
            {
                switch ((MsgID)pack.MessageID)
                {
                    case MsgID.EnterGameSrvReqID:
                        EnterGameSrvResp enter = new EnterGameSrvResp();
                        if (pack.Deserialize<EnterGameSrvReq>().session_id != match.data.session_id)
                            enter.result = (uint)ErrorID.LOGIN_GAME_OVER;
                        Send(peer, MsgID.EnterGameSrvRespID, enter);
                        break;
                    case MsgID.GameBeginReqID:
                        GameBeginResp begin = new GameBeginResp();
                        begin.total_time = matchTime;
                        begin.round_time = roundTime;
                        Send(peer, MsgID.GameBeginRespID, begin);
                        peer.begun = true;
                        // The turns start once every player of the match has begun.
                        if (!match.running && match.peers.FindAll(p => p.begun).Count == match.data.role_players.Count)
                        {
                            match.running = true;
                            match.nextTurn = clock.ElapsedMilliseconds + match.data.update_interval;
                            Console.WriteLine("relay: match {0} begins, a turn every {1} ms", match.data.relay_id, match.data.update_interval);
                        }
                        break;
                    case MsgID.FrameReqID:
                        for (int i = (int)pack.Deserialize<FrameReq>().start_frame - 1; i >= 0 && i < match.frames.Count; ++i)
                            Send(peer, MsgID.FrameInfoID, match.frames[i]);
                        break;
                    case MsgID.PlayerInputReqID:
                        PlayerInputReq input = pack.Deserialize<PlayerInputReq>();
                        peer.dir = input.dir;
                        if (input.cmd != 0)
                            peer.cmd = input.cmd;
                        break;
                    case MsgID.HeartbeatID:
                        Heartbeat beat = new Heartbeat();
                        beat.server_time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        Send(peer, MsgID.HeartbeatID, beat);
                        ++heartbeats;
                        break;
                    default:
                        Console.WriteLine("relay: not answered: " + (MsgID)pack.MessageID);
                        break;
                }
            }
        }

        // A turn carries each player's latest input (its command only once), in the order of the players.
        void Turn(Match match)
        {
            FrameInfo frame = new FrameInfo();
            frame.frameNum = (uint)(match.frames.Count + 1);
            for (int i = 0; i < match.data.role_players.Count; ++i)
                frame.inputs.Add(new PlayerInput());
            foreach (Peer peer in match.peers)
            {
                frame.inputs[peer.slot].dir = peer.dir;
                frame.inputs[peer.slot].cmd = peer.cmd;
                peer.cmd = 0;
            }
            match.frames.Add(frame);
            foreach (Peer peer in match.peers)
                Send(peer, MsgID.FrameInfoID, frame);
            ++turnsSent;
        }

        void Leave(Peer peer)
        {
            peers.Remove(peer.session.RemoteEndpoint.ToString());
            peer.match.peers.Remove(peer);
            Console.WriteLine("relay: client {0} left", peer.session.RemoteEndpoint);
        }

        // RCP's close: [conv u64][cmd 3][una u32][sn u32][ts u32], then the packet type.
        internal static byte[] CloseDatagram(ulong conv)
        {
            byte[] close = new byte[22];
            BitConverter.GetBytes(conv).CopyTo(close, 0);
            close[8] = 3;
            close[21] = (byte)'R';
            return close;
        }

        void Close(Peer peer)
        {
            socket.Send(peer.session.RemoteEndpoint, new ArraySegment<byte>(CloseDatagram(peer.session.Conv)));
            peers.Remove(peer.session.RemoteEndpoint.ToString());
            peer.session.Close();
        }

        static void Send<T>(Peer peer, MsgID id, T msg)
        {
            if (peer.session.IsClosed)
                return;
            using (MemoryStream ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(ms, msg);
                CBuffer frame = new NetPack((uint)id, 0, ms.GetBuffer(), (int)ms.Length).Assembly();
                peer.session.Send(new ArraySegment<byte>(frame.Bytes, 0, frame.Length));
            }
        }
    }
}
