using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace KcpSharp
{
    /// <summary>
    /// A UDP socket bound on creation; the subclass runs its sends and receives on its own threads.
    /// Send queues a copy of the datagram, received datagrams are raised through EventPacketReceived on the
    /// receiving thread, in a buffer that is reused afterwards.
    /// </summary>
    public abstract class DgramSocket
    {
        public delegate void PacketReceivedHandler(DgramSocket sender, EndPoint remote, ArraySegment<byte> seg);
        public event PacketReceivedHandler EventPacketReceived;

        protected Socket mSocket;
        protected SwitchQueue<OutgoingPacket> mSendQueue = new SwitchQueue<OutgoingPacket>();
        protected byte[] mReceiveBuffer = new byte[64 * 1024];
        protected EndPoint mReceiveEndpoint = new IPEndPoint(IPAddress.Any, 0);
        protected int mPacketSentNum;
        protected int mTotalPacketSentNum;
        protected int mPacketRcvdNum;
        protected int mTotalPacketRcvdNum;
        int mClosed;

        /// <summary>
        /// Bound on a port the system picks.
        /// </summary>
        public DgramSocket() : this(0) { }

        public DgramSocket(int port)
        {
            mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            mSocket.Bind(new IPEndPoint(IPAddress.Any, port));
            OnCreate();
        }

        public bool Closed { get { return Volatile.Read(ref mClosed) != 0; } }

        protected abstract void OnCreate();
        protected abstract void OnPacketQueued();
        protected abstract void OnDestroy();

        /// <summary>
        /// Stops the threads (OnDestroy) and closes the socket; later calls do nothing.
        /// </summary>
        public void Close()
        {
            if (Interlocked.Exchange(ref mClosed, 1) != 0)
            {
                return;
            }
            OnDestroy();
            mSocket.Close();
        }

        public void Send(EndPoint remote, ArraySegment<byte> seg)
        {
            OutgoingPacket packet;
            packet.segment = Utils.CloneSegment(seg);
            packet.remote = remote;
            mSendQueue.Push(packet);
            OnPacketQueued();
        }

        protected void OnReceiveCompleted(EndPoint remote, ArraySegment<byte> seg)
        {
            PacketReceivedHandler handler = EventPacketReceived;
            if (handler != null)
            {
                handler(this, remote, seg);
            }
        }
    }
}
