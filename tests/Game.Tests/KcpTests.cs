/*
 * Tests the KcpSharp transport: the retransmission-timeout calculator, RcpEx delivering messages
 * over a simulated path that drops and reorders datagrams, and SessionManager pairs talking over
 * loopback UDP. The UDP tests give each side its own port and pump the managers' Update until a
 * condition holds or a time limit passes. They close both sockets in finally.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using KcpSharp;
using Xunit;

namespace Game.Tests
{
    public class KcpTests
    {
        [Fact]
        public void RtoFollowsMeasuredRttWithinBoundsAndBacksOff()
        {
            // After an update with RTT 0, Rto stays at 30 or more, and backoff from 990 is held at
            // 1000.
            ReliableRtoCalc calc = new ReliableRtoCalc(30, 1000, 200);
            calc.Update(100);
            // srtt 12.5, rttval 0.75 + (100 - 0.75) / 4 = 25.5625: rto = 12.5 + 102.25 + 0.5 = 115
            Assert.Equal(115u, calc.Rto);
            // With no previous timeout, NextRto gives Rto. From 115 it adds half of 115, which is
            // 57, and from 990 it is held at 1000.
            Assert.Equal(115u, calc.NextRto(0));
            Assert.Equal(115u + 57u, calc.NextRto(115));
            Assert.Equal(1000u, calc.NextRto(990));
            calc.Update(0);
            Assert.True(calc.Rto >= 30);
        }

        // A one-way path that loses every third datagram and hands the rest on in reverse order each tick.
        class LossyPath
        {
            /// <summary>
            /// Holds datagrams until the next Deliver. mCount counts every Put, dropped ones
            /// included.
            /// </summary>
            List<byte[]> mInFlight = new List<byte[]>();
            int mCount;

            public void Put(byte[] buf, int len)
            {
                // Puts number 3, 6, 9 and so on are dropped.
                if (++mCount % 3 != 0)
                {
                    // A copy keeps the bytes as they were at Put, separate from the sender's
                    // buffer.
                    byte[] copy = new byte[len];
                    Buffer.BlockCopy(buf, 0, copy, 0, len);
                    mInFlight.Add(copy);
                }
            }

            public void Deliver(Action<byte[]> input)
            {
                // Swapping in a new list first means datagrams put while input runs wait for the
                // next tick.
                List<byte[]> batch = mInFlight;
                mInFlight = new List<byte[]>();
                // Delivers newest first, so each batch arrives reversed.
                for (int i = batch.Count - 1; i >= 0; --i)
                {
                    input(batch[i]);
                }
            }
        }

        static byte[] Message(int i)
        {
            // every seventh message needs several datagrams
            byte[] data = new byte[i % 7 == 0 ? 3000 + i : 10 + i];
            for (int k = 0; k < data.Length; ++k)
            {
                // The bytes depend on both the index and the position, wrapping at 256, so a
                // swapped or mixed-up message fails the comparison.
                data[k] = (byte)(i + k);
            }
            return data;
        }

        [Fact]
        public void RcpDeliversInOrderOverLossyReorderingPath()
        {
            LossyPath ab = new LossyPath(), ba = new LossyPath();
            // Each side's output goes onto its own lossy path: a sends, and b's acknowledgements
            // travel back over ba.
            RcpEx a = new RcpEx(5, ab.Put), b = new RcpEx(5, ba.Put);
            for (int i = 0; i < 40; ++i)
            {
                a.Send(0, new ArraySegment<byte>(Message(i)));
            }
            List<byte[]> got = new List<byte[]>();
            // The simulated clock advances in 10 ms steps for up to 20 seconds and stops early
            // once all 40 messages are received.
            for (uint t = 0; t < 20000 && got.Count < 40; t += 10)
            {
                a.Update(t);
                b.Update(t);
                ab.Deliver(d => b.Input(d, 0, d.Length, null));
                ba.Deliver(d => a.Input(d, 0, d.Length, null));
                // Each ready message is read into a buffer of exactly its PeekSize, and Recv must
                // fill the whole buffer.
                while (b.PeekSize() > 0)
                {
                    byte[] m = new byte[b.PeekSize()];
                    Assert.Equal(m.Length, b.Recv(new ArraySegment<byte>(m)));
                    got.Add(m);
                }
            }
            Assert.Equal(40, got.Count);
            for (int i = 0; i < 40; ++i)
            {
                Assert.Equal(Message(i), got[i]);
            }
        }

        /// <summary>
        /// Binding to port 0 lets the system pick a free loopback port, which is released when the
        /// socket is disposed.
        /// </summary>
        static int FreePort()
        {
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                s.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return ((IPEndPoint)s.LocalEndPoint).Port;
            }
        }

        [Fact]
        public void SessionPairTalksBothWaysOverUdpThenDropsTheSilentPeer()
        {
            int portA = FreePort(), portB = FreePort();
            ThreadDgramSocket socketA = new ThreadDgramSocket(portA);
            ThreadDgramSocketEx socketB = new ThreadDgramSocketEx(portB);
            try
            {
                SessionManager managerA = new SessionManager(), managerB = new SessionManager();
                managerA.Attach(socketA);
                managerB.Attach(socketB);
                // Both sessions use conv 7 << 32, so each answers the other.
                ulong conv = 7UL << 32;
                Session a = managerA.CreateSession(socketA, new IPEndPoint(IPAddress.Loopback, portB), conv);
                Session b = managerB.CreateSession(socketB, new IPEndPoint(IPAddress.Loopback, portA), conv);
                string atB = null, atA = null;
                bool disconnected = false;
                b.EventPacketReceived += s => atB = Utils.GetString(s.Receive());
                // b's reply is sent with the flag set, so a hears it through
                // EventPacketReceivedRcp and reads it with Receive(true).
                a.EventPacketReceivedRcp += s => atA = Utils.GetString(s.Receive(true));
                a.EventDisconnected += s => disconnected = true;
                a.Send(Utils.GetSegment("ping"));
                b.Send(Utils.GetSegment("pong"), true);
                DateTime end = DateTime.UtcNow.AddSeconds(5);
                // Pumps both managers in real time for up to five seconds until each side has its
                // message.
                while ((atA == null || atB == null) && DateTime.UtcNow < end)
                {
                    managerA.Update();
                    managerB.Update();
                    Thread.Sleep(1);
                }
                Assert.Equal("ping", atB);
                Assert.Equal("pong", atA);
                Assert.True(a.IsEstablished);

                socketB.Close();
                uint now = Utils.TickSinceStartup32();
                // Once b's socket is closed, a is driven with explicit ticks 250 ms apart for up
                // to 20 simulated seconds, so its timeout fires without waiting that long.
                for (uint t = now; !disconnected && t < now + 20000; t += 250)
                {
                    managerA.Update(t);
                }
                Assert.True(disconnected);
                Assert.True(a.IsClosed);
            }
            finally
            {
                socketA.Close();
                socketB.Close();
            }
        }

        static void Pump(Func<bool> done, params SessionManager[] managers)
        {
            // The real-time limit is five seconds, and the 1 ms sleep keeps the loop from
            // spinning.
            DateTime end = DateTime.UtcNow.AddSeconds(5);
            while (!done() && DateTime.UtcNow < end)
            {
                foreach (SessionManager m in managers)
                {
                    m.Update();
                }
                Thread.Sleep(1);
            }
        }

        // The client names the match in the high half of the conv; the server's answer fills in the low
        // half, which the client's session takes on. A session whose high half differs is not answered,
        // and RCP's close from the server ends the session.
        [Fact]
        public void ServerFillsTheLowHalfOfTheConvAndClosesTheSession()
        {
            int portA = FreePort(), portB = FreePort();
            ThreadDgramSocket client = new ThreadDgramSocket(portA), server = new ThreadDgramSocket(portB);
            try
            {
                SessionManager cm = new SessionManager(), sm = new SessionManager();
                cm.Attach(client);
                sm.Attach(server);
                IPEndPoint toServer = new IPEndPoint(IPAddress.Loopback, portB), toClient = new IPEndPoint(IPAddress.Loopback, portA);
                Session a = cm.CreateSession(client, toServer, 5UL << 32);
                // A second client session with a different high half gets no answer, so it stays
                // unestablished.
                Session other = cm.CreateSession(client, toServer, 6UL << 32);
                Session b = sm.CreateSession(server, toClient, (5UL << 32) | 9);
                string atB = null;
                bool closed = false;
                b.EventPacketReceived += s => atB = Utils.GetString(s.Receive());
                a.EventDisconnected += s => closed = true;
                a.Send(Utils.GetSegment("input"));
                Pump(() => atB != null, cm, sm);
                Assert.Equal("input", atB);
                // The client's conv now carries the server's low half, which is 9.
                Assert.Equal((5UL << 32) | 9, a.Conv);
                Assert.False(other.IsEstablished);

                // The close datagram names a's full conv, so only a closes and other stays open.
                server.Send(toClient, new ArraySegment<byte>(GameServer.Relay.CloseDatagram(a.Conv)));
                Pump(() => closed, cm);
                Assert.True(a.IsClosed);
                Assert.False(other.IsClosed);
            }
            finally
            {
                client.Close();
                server.Close();
            }
        }
    }
}
