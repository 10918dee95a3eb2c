/*
 * Wraps one remote peer over a shared DgramSocket with two reliable channels, a KCP stream and an
 * RcpEx channel, and tracks the connection state. Outgoing data goes through Send into KCP or
 * RcpEx, whose output callbacks append a one-byte type tag and hand the datagram to the socket.
 * Incoming datagrams arrive through HandlePacket, are cloned into a per-channel SwitchQueue, and
 * are fed to the protocol objects only when the owning SessionManager calls Update, which then
 * raises the receive events. LazyUpdate, called less often, drives keep-alive, heartbeat and
 * connect timeouts, and Close or Destroy hand the session back to the manager for removal.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

namespace KcpSharp
{
    public class Session
    {
        public delegate void SessionHandler(Session sender);
        /// <summary>
        /// Raised from Update once per waiting KCP message; the handler is expected to call
        /// Receive, since the loop keeps raising it while a message remains.
        /// </summary>
        public event SessionHandler EventPacketReceived;
        /// <summary>
        /// Raised for RcpEx messages from the second one on; the first RcpEx message is read and
        /// dropped inside Update.
        /// </summary>
        public event SessionHandler EventPacketReceivedRcp;
        /// <summary>
        /// Raised when the first datagram arrives, when Close ends a pending connect, and again
        /// each time ConnectTimeout passes while still connecting.
        /// </summary>
        public event SessionHandler EventConnectFinished;
        public event SessionHandler EventDisconnected;
        /// <summary>
        /// Raised by LazyUpdate on every pass while nothing has been sent for longer than
        /// KeepAliveTime.
        /// </summary>
        public event SessionHandler EventKeepAlive;

        /// <summary>
        /// Bit flags set with | and cleared with &amp;~; the Is* properties each test one bit, so
        /// several can hold at once, e.g. ESTABLISHED|SHUTDOWN after DestroyWhenFinish.
        /// </summary>
        enum Status
        {
            CONNECTING      = 0x1,
            ESTABLISHED     = 0x2,
            SHUTDOWN        = 0x4,
            CLOSED          = 0x8,
        }

        /// <summary>
        /// Trailing tag byte appended to every outgoing datagram; SessionManager strips it from
        /// incoming ones to pick the channel.
        /// </summary>
        static byte s_PacketTypeKcp = (byte)'K';
        static byte s_PacketTypeRcp = (byte)'R';

        /// <summary>
        /// Shared zero-length result that Receive returns when no message is waiting.
        /// </summary>
        static ArraySegment<byte> s_EmptyBuffer = new ArraySegment<byte>(new byte[] { });

        /// <summary>
        /// Zero means nothing has been received yet, which IsConnecting treats as still connecting
        /// and CheckAlive replaces with the current time.
        /// </summary>
        uint            mLastRecvTime;
        uint            mLastSendTime;
        uint            mStartConnectTime;
        Status          mStatus;

        EndPoint        mRemoteEndpoint;
        DgramSocket     mSocket;
        SessionManager  mManager;
        SessionConfigure mConfigure;

        KCP                                 mKcp;
        SwitchQueue<ArraySegment<byte>>     mKcpSwitchQueue;
        RcpEx                               mRcp;
        SwitchQueue<ArraySegment<byte>>     mRcpSwitchQueue;
        /// <summary>
        /// Set by Send and by arriving data to force the KCP update on the next frame instead of
        /// waiting for mKcpNeedUpdateTime.
        /// </summary>
        bool                                mKcpNeedUpdate;
        /// <summary>
        /// Next time KCP Check asked to be updated; it starts at zero, so the first Update always
        /// runs KCP.
        /// </summary>
        uint                                mKcpNeedUpdateTime;
        /// <summary>
        /// Set by Destroy; from then on Update and Close return at once and connect-finished events
        /// are suppressed.
        /// </summary>
        bool                                mDestroying;

        bool                                mRcpNeedUpdate;
        uint                                mRcpNeedUpdateTime;
        /// <summary>
        /// False until the first RcpEx message has been consumed; that message goes to
        /// Receive(true) instead of EventPacketReceivedRcp.
        /// </summary>
        bool                                mInit = false;
        ulong                               mConvId;

        public ulong Conv
        {
            get
            {
                return mConvId;
            }
            // Changing the id updates both protocol objects so later outgoing packets carry it;
            // SessionManager uses this when re-keying a session.
            set
            {
                mRcp.m_convId = value;
                mKcp.conv = value;
                mConvId = value;
            }
        }
        /// <summary>
        /// Also true before anything is received, because mLastRecvTime stays zero until the first
        /// datagram or until CheckAlive fills it in.
        /// </summary>
        public bool IsConnecting { get { return mLastRecvTime == 0 || (mStatus & Status.CONNECTING) == Status.CONNECTING; } }
        public bool IsEstablished { get { return (mStatus & Status.ESTABLISHED) == Status.ESTABLISHED; } }
        public bool IsClosed { get { return (mStatus & Status.CLOSED) == Status.CLOSED; } }
        public bool IsShutdowned { get { return (mStatus & Status.SHUTDOWN) == Status.SHUTDOWN; } }
        /// <summary>
        /// True when both channels have nothing left to send or read and both switch queues are
        /// empty; AbsoluteEmpty is consulted only after the cheaper checks pass.
        /// </summary>
        public bool IsFinished
        {
            get
            {
                bool finished = 
                    mKcp.WaitSnd() == 0 && mKcp.WaitRcv() == 0 && mKcpSwitchQueue.Empty() && mRcpSwitchQueue.Empty();
                if (!finished) 
                    return false;
                return mKcpSwitchQueue.AbsoluteEmpty() && mRcpSwitchQueue.AbsoluteEmpty();
            }

        }
        public bool IsAvailable { get { return mKcp.PeekSize() > 0; } }
        public EndPoint RemoteEndpoint { get { return mRemoteEndpoint; } }
        public SessionManager SessionManager { get { return mManager; } }
        public uint LastRecvTime { get { return mLastRecvTime; } }
        public uint LastSendTime { get { return mLastSendTime; } }
        public SessionConfigure Configure { get { return mConfigure; } set { mConfigure = value; UpdateConfigure(); } }

        public RcpEx Rcp
        {
            get
            {
                return mRcp;
            }
        }

        /// <summary>
        /// Reset builds the KCP and RcpEx objects from mConvId, so the id is stored first; RcpEx
        /// then receives the endpoint and id.
        /// </summary>
        public Session(SessionManager manager, DgramSocket socket, EndPoint endpoint, ulong conv)
        {
            mManager = manager;
            mSocket = socket;
            mRemoteEndpoint = endpoint;
            mConvId = conv;
            Reset();
            mRcp.Init(endpoint);
            mRcp.m_convId = conv;
        }
        /// <summary>
        /// Each output callback writes the tag into buf[len], so every buffer handed to it must be
        /// at least one byte longer than the data, otherwise it throws. Ends by applying the Fast
        /// preset.
        /// </summary>
        void Reset()
        {
            mStatus = Status.CONNECTING;
            mLastRecvTime = 0;
            mLastSendTime = 0;
            mStartConnectTime = Utils.TickSinceStartup32();
            mKcpSwitchQueue = new SwitchQueue<ArraySegment<byte>>();
            mRcpSwitchQueue = new SwitchQueue<ArraySegment<byte>>();

            mKcp = new KCP(mConvId, delegate (byte[] buf, int len) {
                if (buf.Length > len)
                {
                    // The tag goes after the payload: a 24-byte KCP packet in a buffer of 25 or
                    // more bytes is sent as 25 bytes with 'K' last.
                    buf[len] = s_PacketTypeKcp;
                    ++len;
                    mSocket.Send(mRemoteEndpoint, new ArraySegment<byte>(buf, 0, len));
                }
                else
                {
                    throw new Exception("invalid buffer");
                }
            });

            mRcp = new RcpEx(mConvId, delegate (byte[] buf, int len) {
                if (buf.Length > len)
                {
                    buf[len] = s_PacketTypeRcp;
                    ++len;
                    mSocket.Send(mRemoteEndpoint, new ArraySegment<byte>(buf, 0, len));
                }
                else
                {
                    throw new Exception("invalid buffer");
                }
            });

            // Assigning the property runs UpdateConfigure, which sets the KCP no-delay and window
            // options; RcpEx is not configured here.
            Configure = SessionConfigure.Fast;
        }

        /// <summary>
        /// 主动断开连接
        /// </summary>
        public void Close()
        {
            // Runs at most once: a closed or destroying session returns immediately.
            if (this.IsClosed || mDestroying)
                return;
            if (IsEstablished)
            {
                mStatus &= ~Status.ESTABLISHED;
                EventDisconnected?.Invoke(this);
            }
            // A close while connecting still fires EventConnectFinished so anyone waiting on the
            // connect learns it ended; this must precede Destroy, which sets mDestroying and would
            // silence the event.
            if (IsConnecting)
            {
                mStatus &= ~Status.CONNECTING;
                FireConnectFinishedEvent();
            }
            mStatus |= Status.CLOSED;
            this.Destroy();
        }

        /// <summary>
        /// Removal is posted by the manager, so the session stays in its update set until the
        /// posted action runs at the start of the next SessionManager.Update.
        /// </summary>
        public void Destroy()
        {
            mDestroying = true;
            mManager.Destroy(this);
        }

        /// <summary>
        /// Requests a graceful end that CheckStatus completes once IsFinished holds; does nothing
        /// unless established.
        /// </summary>
        public void DestroyWhenFinish()
        {
            if (IsEstablished)
            {
                mStatus |= Status.SHUTDOWN;
            }
        }

        /// <summary>
        /// Reads one message from KCP, or from RcpEx when bRpc is true, into a new array sized by
        /// PeekSize; returns the shared empty segment when nothing is queued.
        /// </summary>
        public ArraySegment<byte> Receive(bool bRpc = false)
        {
            int sz = 0;
            int n = 0;
            if (bRpc)
                sz = mRcp.PeekSize();
            else
                sz = mKcp.PeekSize();

            if (sz == 0)
            {
                return s_EmptyBuffer;
            }

            byte[] data = new byte[sz];
            ArraySegment<byte> segment = new ArraySegment<byte>(data);

            if (bRpc)
                n = mRcp.Recv(segment);
            else
                n = mKcp.Recv(segment);
            return segment;
        }

        /// <summary>
        /// Lets KCP fill a KcpArray with segments instead of copying into one array.
        /// </summary>
        public KcpArray<ArraySegment<byte>> ReceiveZeroCopy()
        {
            KcpArray<ArraySegment<byte>> array = new KcpArray<ArraySegment<byte>>();
            mKcp.Recv(array);
            return array;
        }

        /// <summary>
        /// KCP gets the segments as they are; for RcpEx they are concatenated and sent as one
        /// message stamped with the manager's LastFrameTime, e.g. segments of 3 and 5 bytes become
        /// one 8-byte RcpEx message.
        /// </summary>
        public void Send(KcpArray<ArraySegment<byte>> segs, bool bRcp = false)
        {
            if (IsClosed)
            {
                throw new Exception("session closed");
            }
            if (!bRcp)
            {
                mKcp.Send(segs);
                mKcpNeedUpdate = true;
            }
            else
            {
                List<byte> unitedInfo = new List<byte>();
                int i = 0;
                for (; i != segs.Count; ++i)
                {
                    unitedInfo.AddRange(segs[i]);
                }
                ArraySegment<byte> rcpSeg = new ArraySegment<byte>(unitedInfo.ToArray());
                mRcp.Send(mManager.LastFrameTime, rcpSeg);
                mRcpNeedUpdate = true;
            }
            mLastSendTime = mManager.LastFrameTime;
            // A session with none of CLOSED, ESTABLISHED or CONNECTING set goes back to CONNECTING
            // and restarts the connect timer that CheckStatus measures.
            if (!IsClosed && !IsEstablished && !IsConnecting)
            {
                mStatus |= Status.CONNECTING;
                mStartConnectTime = Utils.TickSinceStartup32();
            }
        }

        /// <summary>
        /// Same flow as the KcpArray overload for a single segment; throws once the session is
        /// closed.
        /// </summary>
        public void Send(ArraySegment<byte> seg, bool bRcp = false)
        {
            if (IsClosed)
            {
                throw new Exception("session closed");
            }
            if(!bRcp)
            {
                mKcp.Send(seg.Array, seg.Offset, seg.Count);
                mKcpNeedUpdate = true;
            }
            else
            {
                mRcp.Send(mManager.LastFrameTime, seg);
                mRcpNeedUpdate = true;
            }
            mLastSendTime = mManager.LastFrameTime;
            if (!IsClosed && !IsEstablished && !IsConnecting)
            {
                mStatus |= Status.CONNECTING;
                mStartConnectTime = Utils.TickSinceStartup32();
            }
        }

        /// <summary>
        /// type is the trailing tag SessionManager already removed; any other value is ignored.
        /// </summary>
        public void HandlePacket(byte type, ArraySegment<byte> seg)
        {
            if (IsKcp(type))
            {
                HandlePacketKCP(seg);
            }
            else if (IsRcp(type))
            {
                HandlePacketRCP(seg);
            }
        }

        public void HandlePacketKCP(ArraySegment<byte> seg)
        {
            if (IsClosed)
            {
                return;
            }
            // The segment is copied because the caller's buffer can be reused for the next
            // datagram, as ThreadDgramSocket does with its receive buffer; the copy waits in the
            // switch queue until Update.
            mKcpSwitchQueue.Push(Utils.CloneSegment(seg, seg.Count));
        }

        public void HandlePacketRCP(ArraySegment<byte> seg)
        {
            if (IsClosed)
            {
                return;
            }
            mRcpSwitchQueue.Push(Utils.CloneSegment(seg, seg.Count));
        }

        /// <summary>
        /// Called by SessionManager about once per kLazyUpdateTime; CheckAlive runs first so a zero
        /// mLastRecvTime is replaced before CheckStatus subtracts it.
        /// </summary>
        public void LazyUpdate(uint time)
        {
            CheckAlive(time);
            CheckStatus(time);
        }

        /// <summary>
        /// For each channel: drain its switch queue into the protocol, run the protocol update when
        /// forced or due, then hand out every complete message. KCP is processed before RcpEx.
        /// </summary>
        public void Update(uint time)
        {
            if (IsClosed || mDestroying)
            {
                return;
            }

            ProcessReceiveQueue(time, ref mKcpSwitchQueue, ref mKcpNeedUpdate);
            // Check returns the next time KCP wants an update, so an idle session skips it until
            // then.
            if (mKcpNeedUpdate || time >= mKcpNeedUpdateTime)
            {
                mKcp.Update(time);
                mKcpNeedUpdateTime = mKcp.Check(time);
                mKcpNeedUpdate = false;
            }
            // receive
            while (mKcp.PeekSize() > 0)
            {
                if (EventPacketReceived != null)
                {
                    EventPacketReceived(this);
                }
                else
                {
                    // With no handler the message is read and dropped so the loop can end.
                    Receive();
                }
            }

            ProcessReceiveQueue(time, ref mRcpSwitchQueue, ref mRcpNeedUpdate, true);
            if (mRcpNeedUpdate || time >= mRcpNeedUpdateTime)
            {
                mRcp.Update(time);
                mRcpNeedUpdateTime = mRcp.Check(time);
                mRcpNeedUpdate = false;
            }
            // receive
            while (mRcp.PeekSize() > 0)
            {
                if (mInit == true && EventPacketReceivedRcp != null)
                {
                    EventPacketReceivedRcp(this);
                }
                else
                {
                    Receive(true);
                    mInit = true;
                }
            }

        }

        /// <summary>
        /// Switch runs first so Empty and Pop see what HandlePacketKCP or HandlePacketRCP pushed
        /// since the last frame. Any arriving datagram updates mLastRecvTime, sets ESTABLISHED,
        /// ends CONNECTING with a connect-finished event and forces a protocol update.
        /// </summary>
        void ProcessReceiveQueue(uint time, ref SwitchQueue<ArraySegment<byte>> switchQueue, ref bool needUpdate, bool bRcp = false)
        {
            // switch receive queue
            switchQueue.Switch();

            if (!switchQueue.Empty())
            {
                mLastRecvTime = time;
                if (!IsEstablished)
                {
                    mStatus |= Status.ESTABLISHED;
                }
                if (IsConnecting)
                {
                    mStatus &= ~Status.CONNECTING;
                    mStartConnectTime = 0;
                    FireConnectFinishedEvent();
                }
                needUpdate = true;
            }

            while (!switchQueue.Empty())
            {
                ArraySegment<byte> segment = switchQueue.Pop();
                if (!bRcp)
                {
                    mKcp.Input(segment.Array, segment.Offset, segment.Count);
                }
                else
                {
                    // RcpEx is handed a callback that closes this whole session when invoked.
                    mRcp.Input(segment.Array, segment.Offset, segment.Count, delegate () {
                        this.Close();
                    });
                }
            }
        }

        /// <summary>
        /// Differences use uint subtraction, so they stay correct across tick wrap-around. A
        /// session that is not connecting and silent longer than HeartbeatTimeout is closed: with
        /// Fast, last receive at 10000 and time 26001 give 16001 &gt; 16000.
        /// </summary>
        void CheckStatus(uint time)
        {
            if (!IsConnecting && time - mLastRecvTime > mConfigure.HeartbeatTimeout)
            {
                Close();
            }
            // The connect timer is reset rather than the session closed, so EventConnectFinished
            // repeats each ConnectTimeout while still connecting.
            if (IsConnecting && time - mStartConnectTime > mConfigure.ConnectTimeout)
            {
                // on connect timeout
                FireConnectFinishedEvent();
                mStartConnectTime = time;
            }

            // 断开
            if (IsShutdowned && IsFinished)
            {
                // SHUTDOWN is cleared before Destroy so the graceful close runs only once.
                mStatus &= ~Status.SHUTDOWN;
                Destroy();
            }
        }

        /// <summary>
        /// Keeps raising EventKeepAlive on each lazy update until a Send refreshes mLastSendTime.
        /// </summary>
        void CheckAlive(uint time)
        {
            if (mLastRecvTime == 0)
            {
                mLastRecvTime = time;
            }
            if (time - mLastSendTime > mConfigure.KeepAliveTime)
            {
                EventKeepAlive?.Invoke(this);
            }
        }

        /// <summary>
        /// Touches only KCP: the no-delay, interval, resend and NC values, then the send and
        /// receive window sizes.
        /// </summary>
        void UpdateConfigure()
        {
            mKcp.NoDelay(mConfigure.NoDelay, mConfigure.Interval, mConfigure.Resend, mConfigure.NC);
            mKcp.WndSize(mConfigure.SndWindow, mConfigure.RcvWindow);
        }

        void FireConnectFinishedEvent()
        {
            if (mDestroying)
            {
                return;
            }
            EventConnectFinished?.Invoke(this);
        }

        /// <summary>
        /// Reads the first 8 bytes of the tag-stripped payload as a ulong in machine byte order;
        /// returns 0 for a null array, fewer than 8 bytes, or an unknown tag.
        /// </summary>
        public static ulong DecodeConv(byte type, ArraySegment<byte> seg)
        {
            if (seg.Array == null || seg.Count < sizeof(ulong))
            {
                return 0;
            }
            if (type == s_PacketTypeKcp)
            {
                return BitConverter.ToUInt64(seg.Array, seg.Offset);
            }
            if (type == s_PacketTypeRcp)
            {
                return BitConverter.ToUInt64(seg.Array, seg.Offset);
            }
            return 0;
        }

        public static bool IsKcp(byte type)
        {
            return type == s_PacketTypeKcp;
        }

        public static bool IsRcp(byte type)
        {
            return type == s_PacketTypeRcp;
        }
    }
}
