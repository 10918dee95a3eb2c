/*
 * Runs a DgramSocket on one background thread that, about every millisecond, sends everything
 * queued in mSendQueue and then reads every datagram already waiting. Each received datagram
 * reaches OnReceiveCompleted as a segment of the shared mReceiveBuffer, which the next read
 * overwrites. Any exception in the loop closes the socket.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.CompilerServices;

namespace KcpSharp
{
    public class ThreadDgramSocket : DgramSocket
    {
        Thread              mSocketThread;

        public ThreadDgramSocket() : base() { }
        public ThreadDgramSocket(int port) : base(port) { }

        protected override void OnCreate()
        {
            mSocketThread = new Thread(new ThreadStart(Loop));
            mSocketThread.Start();
        }

        /// <summary>
        /// Left empty because the loop polls the send queue by itself.
        /// </summary>
        protected override void OnPacketQueued()
        {
        }

        protected override void OnDestroy()
        {
            // Join is skipped when called on the socket thread itself, since a thread cannot wait
            // for its own end.
            if(mSocketThread != null && Thread.CurrentThread.ManagedThreadId != mSocketThread.ManagedThreadId)
            {
                mSocketThread.Join();
            }
            mSocketThread = null;
        }

        void DoSend()
        {
            mSendQueue.Switch();
            while (!mSendQueue.Empty())
            {
                OutgoingPacket packet = mSendQueue.Pop();
                int sent = mSocket.SendTo(packet.segment.Array, packet.segment.Offset, packet.segment.Count, SocketFlags.None, packet.remote);
                Interlocked.Increment(ref mPacketSentNum);
                Interlocked.Increment(ref mTotalPacketSentNum);
            }
        }

        void DoReceive()
        {
            while (mSocket.Available > 0)
            {
                // Reading only while Available is above zero keeps the call from blocking, so
                // sending resumes even when nothing arrives.
                int n = mSocket.ReceiveFrom(mReceiveBuffer, 0, mReceiveBuffer.Length, SocketFlags.None, ref mReceiveEndpoint);
                if (n <= 0) return;
                OnReceiveCompleted(mReceiveEndpoint, new ArraySegment<byte>(mReceiveBuffer, 0, n));
                Interlocked.Increment(ref mPacketRcvdNum);
                Interlocked.Increment(ref mTotalPacketRcvdNum);
            }
        }

        void Loop()
        {
            try
            {
                while (!Closed)
                {
                    DoSend();
                    DoReceive();
                    Thread.Sleep(1);
                }
            }
            catch(Exception)
            {
                Close();
            }
        }
    }
}
