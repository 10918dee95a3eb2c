/*
 * Runs a DgramSocket on two background threads: one drains mSendQueue about every millisecond, the
 * other polls for incoming datagrams and passes each to OnReceiveCompleted as a segment of the
 * shared mReceiveBuffer. A send error is swallowed per packet, while a receive error logs a
 * warning and closes the socket, which ends both loops through Closed.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.CompilerServices;

namespace KcpSharp
{
    public class ThreadDgramSocketEx : DgramSocket
    {
        Thread              mSocketSendThread;
        Thread              mSocketRecvThread;

        public ThreadDgramSocketEx() : base() { }
        public ThreadDgramSocketEx(int port) : base(port) { }

        protected override void OnCreate()
        {
            mSocketSendThread = new Thread(new ThreadStart(SendLoop));
            mSocketRecvThread = new Thread(new ThreadStart(RecvLoop));
            mSocketSendThread.Start();
            mSocketRecvThread.Start();
        }

        protected override void OnPacketQueued()
        {
        }

        /// <summary>
        /// Each thread is joined unless OnDestroy runs on that same thread, which cannot wait for
        /// itself.
        /// </summary>
        protected override void OnDestroy()
        {
            if (mSocketSendThread != null && Thread.CurrentThread.ManagedThreadId != mSocketSendThread.ManagedThreadId)
            {
                mSocketSendThread.Join();
            }
            mSocketSendThread = null;
            if (mSocketRecvThread != null && Thread.CurrentThread.ManagedThreadId != mSocketRecvThread.ManagedThreadId)
            {
                mSocketRecvThread.Join();
            }
            mSocketRecvThread = null;
        }

        void DoSend()
        {
            mSendQueue.Switch();
            while (!mSendQueue.Empty())
            {
                OutgoingPacket packet = mSendQueue.Pop();
                // A failing SendTo only drops that packet; the counters below still count it as
                // sent.
                try
                {
                    int sent = mSocket.SendTo(packet.segment.Array, packet.segment.Offset, packet.segment.Count, SocketFlags.None, packet.remote);
                }
                catch(Exception)
                {
                }
                Interlocked.Increment(ref mPacketSentNum);
                Interlocked.Increment(ref mTotalPacketSentNum);
            }
        }

        void DoReceive()
        {
            // Poll waits up to 1000 microseconds for readable data, so an idle pass spends about 1
            // ms in Poll plus the 1 ms loop sleep.
            while (mSocket.Poll(1000, SelectMode.SelectRead))
            {
                int n = mSocket.ReceiveFrom(mReceiveBuffer, 0, mReceiveBuffer.Length, SocketFlags.None, ref mReceiveEndpoint);
                if (n <= 0) return;
                OnReceiveCompleted(mReceiveEndpoint, new ArraySegment<byte>(mReceiveBuffer, 0, n));
                Interlocked.Increment(ref mPacketRcvdNum);
                Interlocked.Increment(ref mTotalPacketRcvdNum);
            }
        }

        /// <summary>
        /// Stops only when Closed becomes true; DoSend handles its own send errors.
        /// </summary>
        void SendLoop()
        {
            while (!Closed)
            {
                DoSend();
                Thread.Sleep(1);
            }
        }

        void RecvLoop()
        {
            try
            {
                while (!Closed)
                {
                    DoReceive();
                    Thread.Sleep(1);
                }
            }
            catch (Exception e)
            {
                Debugger.LogWarning("recv pack exp:{0}.", e.Message);
                Close();
            }
        }
    }
}
