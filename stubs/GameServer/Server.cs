// Stand-in for the game's login and platform servers: answers the client's login, heartbeats and requests on
// 127.0.0.1, in the client's own framing (NetPack) and messages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using telnorix.proto.msg;
using MatchType = telnorix.proto.msg.MatchType;

namespace GameServer
{
    public class Server
    {
        // Accounts refused at login, with the error each gets.
        readonly Dictionary<string, ErrorID> refused;
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly List<Socket> clients = new List<Socket>();
        string account = string.Empty;
        // The relay of online matches, once started.
        public Relay relay;
        int matchCount;
        // The ladder of each account: score, races and wins, as regular matches end.
        readonly Dictionary<string, uint[]> ladders = new Dictionary<string, uint[]>();
        // The ranked score and scream meter of each account, as ranked matches end.
        readonly Dictionary<string, uint[]> ranks = new Dictionary<string, uint[]>();
        // The last exit request, for the tests.
        public ExitGameReq lastExit;
        // The 1-on-1 guide's steps as the client reports them, for the tests.
        public List<uint> guideSteps = new List<uint>();
        // The game mode of the match last started.
        uint matchMode;

        // The game mode (Resources/Config/GameMode.txt) each match type is played in.
        static readonly Dictionary<MatchType, uint> modes = new Dictionary<MatchType, uint>()
        {
            { MatchType.MT_NORMAL, 1 }, { MatchType.MT_REBOUND_STORM, 2 }, { MatchType.MT_1V1PLUS, 3 },
            { MatchType.MT_BLOCK_STORM, 5 }, { MatchType.MT_MASSBALL, 6 }, { MatchType.MT_GRABZONE, 7 },
            { MatchType.MT_GRABPOINT, 8 }, { MatchType.MT_BULLFIGHT, 9 }, { MatchType.MT_FREEPRACTICE, 10 },
            { MatchType.MT_GAMEGUIDE1ON1, 11 }, { MatchType.MT_SPECALTRIN, 21 }, { MatchType.MT_NEWPLAYER, 25 },
            { MatchType.MT_SKILLGUIDE, 26 },
        };
        // The NPCs the server sends itself, home and away, in the modes where an NPC plays beside the
        // player (the client draws only opponents from a game mode).
        static readonly Dictionary<uint, uint[][]> npcs = new Dictionary<uint, uint[][]>()
        {
            { 2, new uint[][] { new uint[] { 10003 }, new uint[] { 10002 } } },
            { 24, new uint[][] { new uint[] { 10003 }, new uint[0] } },
            { 25, new uint[][] { new uint[] { 10003 }, new uint[] { 10001 } } },
        };
        // The NPCs of an online match: the player's teammates (base roles) and the opponents (the game
        // mode's NPCs), three against three.
        static readonly Dictionary<MatchType, uint[][]> pvpNpcs = new Dictionary<MatchType, uint[][]>()
        {
            { MatchType.MT_NORMAL, new uint[][] { new uint[] { 2, 3 }, new uint[] { 10001, 10002, 10003 } } },
        };
        // The practise (Resources/Config/Practise.txt) of each special training mode.
        static readonly Dictionary<uint, uint> practises = new Dictionary<uint, uint>()
        {
            { 21, 1 }, { 22, 2 }, { 23, 4 }, { 24, 5 }, { 25, 6 }, { 26, 7 },
        };

        public Server(Dictionary<string, ErrorID> refused)
        {
            this.refused = refused;
        }

        // Rows "account<TAB>result" after a header row; result names an ErrorID.
        public static Dictionary<string, ErrorID> ReadRefused(string text)
        {
            Dictionary<string, ErrorID> map = new Dictionary<string, ErrorID>();
            foreach (Dictionary<string, string> row in ReadRows(text))
                map[row["account"]] = (ErrorID)Enum.Parse(typeof(ErrorID), row["result"]);
            return map;
        }

        // The ports of the login servers the game's server list names ("host:port" in its Address column).
        public static List<int> ReadPorts(string serverList)
        {
            List<int> ports = new List<int>();
            foreach (Dictionary<string, string> row in ReadRows(serverList))
            {
                string address = row["Address"];
                int port = int.Parse(address.Substring(address.LastIndexOf(':') + 1));
                if (!ports.Contains(port)) ports.Add(port);
            }
            return ports;
        }

        // A tab-separated table: the first row names the columns; rows switched off with "#" are left out.
        internal static List<Dictionary<string, string>> ReadRows(string text)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            string[] lines = text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] keys = lines[0].Split('\t');
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split('\t');
                Dictionary<string, string> row = new Dictionary<string, string>();
                for (int j = 0; j < keys.Length && j < cells.Length; j++) row[keys[j]] = cells[j];
                string sw;
                if (!row.TryGetValue("switch", out sw) || sw != "#") rows.Add(row);
            }
            return rows;
        }

        // Listens on 127.0.0.1 at each port (0: any free one); returns the ports listened on.
        public List<int> Start(IEnumerable<int> ports)
        {
            List<int> bound = new List<int>();
            foreach (int port in ports)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                listeners.Add(listener);
                int actual = ((IPEndPoint)listener.LocalEndpoint).Port;
                bound.Add(actual);
                Console.WriteLine("GameServer listening on 127.0.0.1:" + actual);
                Task.Run(() => Accept(listener, actual));
            }
            return bound;
        }

        // Stops listening and closes every client link, as a server that shuts down does.
        public void Stop()
        {
            if (relay != null) relay.Stop();
            foreach (TcpListener listener in listeners) listener.Stop();
            listeners.Clear();
            lock (clients)
            {
                foreach (Socket s in clients)
                {
                    try { s.Shutdown(SocketShutdown.Both); }
                    catch (SocketException) { }
                    s.Close();
                }
                clients.Clear();
            }
            Console.WriteLine("GameServer stopped");
        }

        async Task Accept(TcpListener listener, int port)
        {
            while (true)
            {
                Socket s;
                try { s = await listener.AcceptSocketAsync(); }
                catch (Exception) { return; }
                lock (clients) clients.Add(s);
                Console.WriteLine("client linked from " + s.RemoteEndPoint);
                _ = Task.Run(() => Serve(s, port));
            }
        }

        async Task Serve(Socket s, int port)
        {
            byte[] buffer = new byte[4096];
            Pack partial = null;
            try
            {
                while (true)
                {
                    int n = await s.ReceiveAsync(new ArraySegment<byte>(buffer), SocketFlags.None);
                    if (n == 0) break;
                    foreach (Pack pack in NetPack.Decode(ref partial, buffer, n)) Handle(s, pack, port);
                }
            }
            catch (Exception) { }
            lock (clients) clients.Remove(s);
            s.Close();
            Console.WriteLine("client link closed");
        }

        void Handle(Socket s, Pack pack, int port)
        {
            MsgID id = (MsgID)pack.MessageID;
            switch (id)
            {
                case MsgID.VerifyCDKeyReqID:
                    VerifyCDKeyReq req = pack.Deserialize<VerifyCDKeyReq>();
                    VerifyCDKeyResp resp = new VerifyCDKeyResp();
                    ErrorID error;
                    if (string.IsNullOrEmpty(req.cdkey)) resp.result = (uint)ErrorID.LOGIN_EMPTY_CDKEY;
                    else if (refused.TryGetValue(req.cdkey, out error)) resp.result = (uint)error;
                    else
                    {
                        ZoneRoleList role = new ZoneRoleList();
                        role.zone_id = req.zone_id;
                        role.level = 1;
                        role.name = req.cdkey;
                        resp.zone_role_list.Add(role);
                        resp.plat_ip = "127.0.0.1";
                        resp.plat_port = (uint)port;
                        resp.plat_protocol = 1; // TCP
                        account = req.cdkey;
                    }
                    Console.WriteLine("login \"{0}\" to area {1}: {2}", req.cdkey, req.zone_id, resp.result == 0 ? "ok" : ((ErrorID)resp.result).ToString());
                    Send(s, MsgID.VerifyCDKeyRespID, resp);
                    break;
                case MsgID.HeartbeatID:
                    Heartbeat beat = new Heartbeat();
                    beat.server_time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    Send(s, MsgID.HeartbeatID, beat);
                    break;
                case MsgID.LoginPushPopConfigReqID:
                    Console.WriteLine("login pop-up config asked");
                    Send(s, MsgID.LoginPushPopConfigRespID, new LoginPushPopConfigResp());
                    break;
                case MsgID.ExitGameReqID:
                    ExitGameReq exit = pack.Deserialize<ExitGameReq>();
                    lastExit = exit;
                    if (relay != null) relay.EndMatch(exit.session_id);
                    ExitGameResp exitResp = new ExitGameResp();
                    exitResp.match_type = exit.match_type;
                    exitResp.league_type = exit.league_type;
                    exitResp.exit_type = exit.exit_type;
                    if (exit.team_data != null)
                    {
                        exitResp.home_score = exit.team_data.home_score;
                        exitResp.away_score = exit.team_data.away_score;
                        // The player plays at home: a lower home score is a loss.
                        if (exitResp.home_score < exitResp.away_score)
                            exitResp.result = (uint)ErrorID.MATCH_LOSE;
                    }
                    if (exit.exit_type == ExitMatchType.EMT_END && exit.league_type == LeagueType.LT_REGULAR)
                        exitResp.regular = Ladder(exit.acc_id, exitResp.result == 0);
                    uint practise;
                    if (exit.league_type == LeagueType.LT_PRACTISE && practises.TryGetValue(matchMode, out practise))
                        exitResp.practice = new EndPracticeResp() { id = practise };
                    if (exit.exit_type == ExitMatchType.EMT_END && exit.league_type == LeagueType.LT_QUALIFYING)
                        exitResp.qualifying = Rank(exit.acc_id, exitResp.result == 0);
                    Console.WriteLine("exit game ({0}, {1}): {2}:{3}", exit.exit_type, exit.league_type, exitResp.home_score, exitResp.away_score);
                    if (exit.practice != null)
                        Console.WriteLine("practise result: {0} made", exit.practice.goal_times);
                    if (exit.practice_pve != null)
                        Console.WriteLine("guide result: {0}:{1}", exit.practice_pve.score_home, exit.practice_pve.score_away);
                    Send(s, MsgID.ExitGameRespID, exitResp);
                    break;
                case MsgID.FirstFightGuideModuleReqID:
                    FirstFightGuideModuleReq guide = pack.Deserialize<FirstFightGuideModuleReq>();
                    lock (guideSteps) guideSteps.Add(guide.sub_id);
                    Console.WriteLine("guide step: " + guide.sub_id);
                    break;
                case MsgID.SecMatchStartID:
                    Console.WriteLine("match begun at {0}", pack.Deserialize<SecMatchStart>().client_time);
                    break;
                case MsgID.SecurityEndGameID:
                    Console.WriteLine("security report of the match");
                    break;
                case MsgID.NetworkFlowLogInfoID:
                    NetworkFlowLogInfo log = pack.Deserialize<NetworkFlowLogInfo>();
                    Console.WriteLine("latency log: {0} {1} {2} {3} {4} {5} {6}", log.section1, log.section2, log.section3, log.section4, log.section5, log.section6, log.section7);
                    break;
                default:
                    Console.WriteLine("not answered: " + id);
                    break;
            }
        }

        /// <summary>
        /// Starts an offline match for the signed-in player: the typed "match &lt;MatchType&gt; [seed]
        /// [career] [qualifying] [trace] [mode:&lt;id&gt;]" ("qualifying": a ranked normal match). The game mode of
        /// the type (the career one with "career", or the one named) gives the opponents; the player brings
        /// three roles to a normal match, one to any other.
        /// </summary>
        public bool StartMatch(string[] args)
        {
            MatchType type;
            if (args.Length < 1 || !Enum.TryParse(args[0], out type) || !modes.ContainsKey(type))
            {
                Console.WriteLine("match: one of " + string.Join(", ", modes.Keys));
                return false;
            }
            MatchDetailData data = new MatchDetailData();
            data.match_type = type;
            data.league_type = LeagueType.LT_REGULAR;
            data.game_mode_id = Array.IndexOf(args, "career") > 0 ? 4u : modes[type];
            foreach (string arg in args)
            {
                if (!arg.StartsWith("mode:"))
                    continue;
                if (!uint.TryParse(arg.Substring(5), out uint mode))
                {
                    Console.WriteLine("match: mode:<id>, an id of Resources/Config/GameMode.txt");
                    return false;
                }
                data.game_mode_id = mode;
            }
            // The ranked normal match's mode.
            if (Array.IndexOf(args, "qualifying") > 0)
                data.game_mode_id = 31;
            matchMode = data.game_mode_id;
            data.session_id = "session" + (++matchCount);
            data.room_id = "room" + matchCount;
            data.update_interval = 100;
            data.random_seed = args.Length > 1 && uint.TryParse(args[1], out uint seed) ? seed : (uint)Environment.TickCount;
            data.enable_trace = Array.IndexOf(args, "trace") > 0 ? 1u : 0u;
            data.isPvP = 0;
            // "pvp" (any place after the type) makes the match online: its turns come from the relay, at its UDP address.
            if (Array.IndexOf(args, "pvp") > 0)
            {
                if (relay == null)
                {
                    Console.WriteLine("match: no relay");
                    return false;
                }
                data.isPvP = 1;
                data.game_ip = "127.0.0.1";
                data.game_port = (uint)relay.Port;
                data.relay_id = (ulong)matchCount;
            }
            PlayerData player = new PlayerData();
            player.acc_id = account;
            player.name = account;
            player.is_home_field = 1;
            // Online, the account brings one role to any match, as the client's online code expects.
            uint roles = type == MatchType.MT_NORMAL && data.isPvP == 0 ? 3u : 1u;
            for (uint id = 1; id <= roles; ++id)
                player.roles.Add(new RoleInfo() { acc_id = account, id = id, index = id });
            data.role_players.Add(player);
            uint[][] sides;
            if (npcs.TryGetValue(data.game_mode_id, out sides) || (data.isPvP == 1 && pvpNpcs.TryGetValue(type, out sides)))
            {
                for (int side = 0; side < 2; ++side)
                {
                    foreach (uint npc in sides[side])
                    {
                        NpcPlayerData npcData = new NpcPlayerData() { npc_id = npc, npc_name = "NPC" + npc, is_home_field = side == 0 ? 1u : 0u };
                        npcData.npc_roles.Add(new NpcRoleInfo() { npc_role_id = npc });
                        data.npc_players.Add(npcData);
                    }
                }
            }
            NotifyGameStart start = new NotifyGameStart();
            start.match_data = data;
            List<Socket> targets;
            lock (clients) targets = new List<Socket>(clients);
            // The relay knows the match before its clients come.
            if (data.isPvP == 1) relay.AddMatch(data);
            foreach (Socket s in targets)
                Send(s, MsgID.NotifyGameStartID, start);
            Console.WriteLine("match {0} for \"{1}\", mode {2}, seed {3}{4}", type, account, data.game_mode_id, data.random_seed, data.isPvP == 1 ? ", online" : "");
            return targets.Count > 0;
        }

        // A won regular match gains 10 ladder points, a lost one costs 5.
        EndRegularResp Ladder(string acc, bool win)
        {
            uint[] ladder;
            if (!ladders.TryGetValue(acc, out ladder))
                ladders[acc] = ladder = new uint[] { 1000, 0, 0 };
            ladder[0] = win ? ladder[0] + 10 : ladder[0] - 5;
            ladder[1] += 1;
            if (win)
                ladder[2] += 1;
            EndRegularResp regular = new EndRegularResp();
            regular.score = ladder[0];
            regular.race_times = ladder[1];
            regular.win_times = ladder[2];
            return regular;
        }

        // A won ranked match gains 100 points, a lost one costs 50. Its scream points (10 for playing, 20 more for
        // the win, as MVP) fill the scream meter; a full meter (100) wins 100 points more.
        EndQualifyingResp Rank(string acc, bool win)
        {
            uint[] rank;
            if (!ranks.TryGetValue(acc, out rank))
                ranks[acc] = rank = new uint[] { 0, 0 };
            EndQualifyingResp qualifying = new EndQualifyingResp();
            qualifying.scream_info = new ScreamScoreInfo();
            qualifying.scream_info.not_passive = 10;
            qualifying.scream_info.mvp = win ? 20u : 0u;
            qualifying.normal_score = win ? rank[0] + 100 : rank[0] - Math.Min(rank[0], 50u);
            rank[1] += qualifying.scream_info.not_passive + qualifying.scream_info.mvp;
            rank[0] = qualifying.normal_score;
            if (rank[1] >= 100)
            {
                rank[1] -= 100;
                rank[0] += 100;
            }
            qualifying.score = rank[0];
            qualifying.scream_score = rank[1];
            return qualifying;
        }

        static void Send<T>(Socket s, MsgID id, T msg)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(ms, msg);
                CBuffer frame = new NetPack((uint)id, 0, ms.GetBuffer(), (int)ms.Length).Assembly();
                lock (s)
                {
                    try { s.Send(frame.Bytes, 0, frame.Length, SocketFlags.None); }
                    catch (Exception) { }
                }
            }
        }
    }
}
