// Stand-in for the game's servers: the program. Listens on the ports of the game's server list, refuses the accounts GameServer.txt lists, runs the relay of online matches
// on the UDP port of Relay.txt, starts a match for the signed-in player at the typed line "match <MatchType> [seed] [career] [qualifying] [trace] [pvp] [mode:<id>]", and stops at the typed line
// "quit" (at the end of its input it goes on serving until it is stopped).
using System;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dir = AppContext.BaseDirectory;
            Server server = new Server(Server.ReadRefused(File.ReadAllText(Path.Combine(dir, "GameServer.txt"))));
            List<int> ports = Server.ReadPorts(File.ReadAllText(Path.Combine(dir, "ServerList.txt")));
            server.Start(ports);
            server.relay = Relay.FromSettings(File.ReadAllText(Path.Combine(dir, "Relay.txt")));
            while (true)
            {
                string line = Console.ReadLine();
                if (line == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                if (line.Trim() == "quit") break;
                string[] words = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0 && words[0] == "match")
                {
                    server.StartMatch(words[1..]);
                    continue;
                }
                if (line.Trim().Length > 0) Console.WriteLine("unknown line: " + line);
            }
            server.Stop();
        }
    }
}
