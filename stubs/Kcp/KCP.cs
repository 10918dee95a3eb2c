// Stand-in for the KCP ARQ engine, the outside reliable-UDP library that KcpSharp.Session drives.
// Its own wire layout, little-endian: a datagram is [conv u64][una u32][wnd u16] followed by segments
// [cmd u8][frg u8][sn u32][ts u32][len u16][len bytes]. una is the next sequence number the sender of the datagram
// expects, wnd the free room of its receive queue. Data segments carry a message or a piece of one (frg counts the
// pieces still to come) and are acknowledged one by one (the ack echoes ts, which times the round trip) and together
// through una. A segment goes again when its timer runs out (the timer then grows) or when `resend` later segments
// were acknowledged before it. Congestion control is not modelled. The output buffer keeps one spare byte after the
// datagram, where the session writes its packet type.
using System;
using System.Collections.Generic;

namespace KcpSharp
{
    public class KCP
    {
        const int kMtu = 1400;
        const int kHeader = 14;
        const int kSegHeader = 12;
        const int kMss = kMtu - kHeader - kSegHeader;
        const byte kCmdData = 1;
        const byte kCmdAck = 2;
        const uint kMaxRto = 60000;

        class Segment
        {
            public uint sn;
            public byte frg;
            public uint ts;
            public byte[] data;
            public uint rto;
            public uint resendAt;
            public int xmit;
            public int skipped;
        }

        public ulong conv;
        Action<byte[], int> mOutput;
        byte[] mBuffer = new byte[kMtu + 1];
        int mLen;

        Queue<Segment> mSndQueue = new Queue<Segment>();
        List<Segment> mSndBuf = new List<Segment>();
        uint mSndNext;
        uint mSndUna;
        int mSndWnd = 32;
        int mRemoteWnd = 32;

        Dictionary<uint, Segment> mRcvBuf = new Dictionary<uint, Segment>();
        List<Segment> mRcvQueue = new List<Segment>();
        uint mRcvNext;
        int mRcvWnd = 32;
        List<uint> mAcks = new List<uint>();

        uint mCurrent;
        int mInterval = 100;
        int mResend;
        bool mNoDelay;
        uint mMinRto = 100;
        uint mRto = 200;
        int mSrtt;
        int mRttVar;

        public KCP(ulong conv, Action<byte[], int> output)
        {
            this.conv = conv;
            mOutput = output;
        }

        public void NoDelay(int nodelay, int interval, int resend, int nc)
        {
            mNoDelay = nodelay != 0;
            mMinRto = mNoDelay ? 30u : 100u;
            mInterval = Math.Min(Math.Max(interval, 10), 5000);
            mResend = resend;
        }

        public void WndSize(int snd, int rcv)
        {
            if (snd > 0)
            {
                mSndWnd = snd;
            }
            if (rcv > 0)
            {
                mRcvWnd = rcv;
            }
        }

        public int WaitSnd()
        {
            return mSndBuf.Count + mSndQueue.Count;
        }

        public int WaitRcv()
        {
            return mRcvQueue.Count;
        }

        /// <summary>
        /// Queues one message (copied), cut into pieces that fit a datagram. -1 when empty, -2 when too long.
        /// </summary>
        public int Send(byte[] buffer, int offset, int count)
        {
            if (count <= 0)
            {
                return -1;
            }
            int n = (count + kMss - 1) / kMss;
            if (n > 255 || n > mRcvWnd)
            {
                return -2;
            }
            for (int i = 0; i < n; ++i)
            {
                Segment seg = new Segment();
                seg.frg = (byte)(n - 1 - i);
                seg.data = new byte[Math.Min(kMss, count - i * kMss)];
                Buffer.BlockCopy(buffer, offset + i * kMss, seg.data, 0, seg.data.Length);
                mSndQueue.Enqueue(seg);
            }
            return 0;
        }

        /// <summary>
        /// Queues the pieces as one message.
        /// </summary>
        public int Send(KcpArray<ArraySegment<byte>> segs)
        {
            int total = 0;
            for (int i = 0; i < segs.Count; ++i)
            {
                total += segs[i].Count;
            }
            byte[] whole = new byte[total];
            total = 0;
            for (int i = 0; i < segs.Count; ++i)
            {
                Buffer.BlockCopy(segs[i].Array, segs[i].Offset, whole, total, segs[i].Count);
                total += segs[i].Count;
            }
            return Send(whole, 0, total);
        }

        /// <summary>
        /// Size of the next whole message, 0 while there is none.
        /// </summary>
        public int PeekSize()
        {
            if (mRcvQueue.Count == 0 || mRcvQueue.Count < mRcvQueue[0].frg + 1)
            {
                return 0;
            }
            int size = 0;
            for (int i = 0; i <= mRcvQueue[0].frg; ++i)
            {
                size += mRcvQueue[i].data.Length;
            }
            return size;
        }

        /// <summary>
        /// Copies the next message into buffer: its size, -1 when there is none, -2 when buffer is too small.
        /// </summary>
        public int Recv(ArraySegment<byte> buffer)
        {
            int size = PeekSize();
            if (size == 0)
            {
                return -1;
            }
            if (size > buffer.Count)
            {
                return -2;
            }
            int n = mRcvQueue[0].frg + 1;
            int pos = buffer.Offset;
            for (int i = 0; i < n; ++i)
            {
                byte[] data = mRcvQueue[i].data;
                Buffer.BlockCopy(data, 0, buffer.Array, pos, data.Length);
                pos += data.Length;
            }
            TakeMessage(n);
            return size;
        }

        /// <summary>
        /// Adds the pieces of the next message to pieces, uncopied: its size, or -1 when there is none.
        /// </summary>
        public int Recv(KcpArray<ArraySegment<byte>> pieces)
        {
            int size = PeekSize();
            if (size == 0)
            {
                return -1;
            }
            int n = mRcvQueue[0].frg + 1;
            for (int i = 0; i < n; ++i)
            {
                pieces.Add(new ArraySegment<byte>(mRcvQueue[i].data));
            }
            TakeMessage(n);
            return size;
        }

        /// <summary>
        /// Takes in one datagram of the peer: 0, or below 0 when it is malformed.
        /// </summary>
        public int Input(byte[] data, int offset, int count)
        {
            if (count < kHeader)
            {
                return -1;
            }
            int end = offset + count;
            int pos = offset + 8;   // conv: the session manager has routed the datagram by it
            uint una = ReadU32(data, ref pos);
            mRemoteWnd = ReadU16(data, ref pos);
            mSndBuf.RemoveAll(s => Before(s.sn, una));
            while (end - pos >= kSegHeader)
            {
                byte cmd = data[pos++];
                byte frg = data[pos++];
                uint sn = ReadU32(data, ref pos);
                uint ts = ReadU32(data, ref pos);
                int len = ReadU16(data, ref pos);
                if (end - pos < len)
                {
                    return -2;
                }
                if (cmd == kCmdAck)
                {
                    Acknowledged(sn, ts);
                }
                else if (cmd == kCmdData)
                {
                    int ahead = (int)(sn - mRcvNext);
                    // beyond the window it is dropped unacknowledged; below it, it came before and is acked again
                    if (ahead < mRcvWnd)
                    {
                        mAcks.Add(sn);
                        mAcks.Add(ts);
                        if (ahead >= 0 && !mRcvBuf.ContainsKey(sn))
                        {
                            Segment seg = new Segment();
                            seg.sn = sn;
                            seg.frg = frg;
                            seg.data = new byte[len];
                            Buffer.BlockCopy(data, pos, seg.data, 0, len);
                            mRcvBuf.Add(sn, seg);
                        }
                    }
                }
                else
                {
                    return -3;
                }
                pos += len;
            }
            MoveReceived();
            mSndUna = mSndBuf.Count > 0 ? mSndBuf[0].sn : mSndNext;
            return 0;
        }

        /// <summary>
        /// Sends the pending acknowledgements, the queued segments the window lets out and the segments due again.
        /// </summary>
        public void Update(uint current)
        {
            mCurrent = current;
            mLen = 0;
            for (int i = 0; i < mAcks.Count; i += 2)
            {
                Put(kCmdAck, 0, mAcks[i], mAcks[i + 1], null);
            }
            mAcks.Clear();

            // a shut window is probed with one segment at a time
            int wnd = Math.Max(Math.Min(mSndWnd, mRemoteWnd), 1);
            while (mSndQueue.Count > 0 && (int)(mSndNext - mSndUna) < wnd)
            {
                Segment seg = mSndQueue.Dequeue();
                seg.sn = mSndNext++;
                seg.rto = mRto;
                mSndBuf.Add(seg);
            }
            foreach (Segment seg in mSndBuf)
            {
                bool timeout = seg.xmit > 0 && !Before(current, seg.resendAt);
                if (seg.xmit == 0 || timeout || (mResend > 0 && seg.skipped >= mResend))
                {
                    if (timeout)
                    {
                        seg.rto = Math.Min(seg.rto + (mNoDelay ? seg.rto / 2 : seg.rto), kMaxRto);
                    }
                    seg.xmit++;
                    seg.skipped = 0;
                    seg.ts = current;
                    seg.resendAt = current + seg.rto;
                    Put(kCmdData, seg.frg, seg.sn, seg.ts, seg.data);
                }
            }
            if (mLen > 0)
            {
                Flush();
            }
        }

        /// <summary>
        /// When Update is next needed, unless new input or a new message comes first.
        /// </summary>
        public uint Check(uint current)
        {
            uint next = current + (uint)mInterval;
            foreach (Segment seg in mSndBuf)
            {
                if (Before(seg.resendAt, next))
                {
                    next = seg.resendAt;
                }
            }
            return Before(next, current) ? current : next;
        }

        void TakeMessage(int n)
        {
            mRcvQueue.RemoveRange(0, n);
            MoveReceived();
        }

        void MoveReceived()
        {
            Segment seg;
            while (mRcvQueue.Count < mRcvWnd && mRcvBuf.TryGetValue(mRcvNext, out seg))
            {
                mRcvBuf.Remove(mRcvNext);
                mRcvQueue.Add(seg);
                ++mRcvNext;
            }
        }

        void Acknowledged(uint sn, uint ts)
        {
            for (int i = 0; i < mSndBuf.Count; ++i)
            {
                Segment seg = mSndBuf[i];
                if (seg.sn == sn)
                {
                    if (!Before(mCurrent, ts))
                    {
                        SampleRtt((int)(mCurrent - ts));
                    }
                    mSndBuf.RemoveAt(i);
                    return;
                }
                if (Before(seg.sn, sn))
                {
                    seg.skipped++;
                }
            }
        }

        void SampleRtt(int rtt)
        {
            if (mSrtt == 0)
            {
                mSrtt = Math.Max(rtt, 1);
                mRttVar = rtt / 2;
            }
            else
            {
                mRttVar = (3 * mRttVar + Math.Abs(mSrtt - rtt)) / 4;
                mSrtt = Math.Max((7 * mSrtt + rtt) / 8, 1);
            }
            mRto = (uint)Math.Min(Math.Max(mSrtt + Math.Max(mInterval, 4 * mRttVar), (int)mMinRto), (int)kMaxRto);
        }

        void Put(byte cmd, byte frg, uint sn, uint ts, byte[] data)
        {
            int len = data == null ? 0 : data.Length;
            if (mLen > 0 && mLen + kSegHeader + len > kMtu)
            {
                Flush();
            }
            if (mLen == 0)
            {
                WriteU32(mBuffer, ref mLen, (uint)conv);
                WriteU32(mBuffer, ref mLen, (uint)(conv >> 32));
                WriteU32(mBuffer, ref mLen, mRcvNext);
                WriteU16(mBuffer, ref mLen, Math.Max(mRcvWnd - mRcvQueue.Count, 0));
            }
            mBuffer[mLen++] = cmd;
            mBuffer[mLen++] = frg;
            WriteU32(mBuffer, ref mLen, sn);
            WriteU32(mBuffer, ref mLen, ts);
            WriteU16(mBuffer, ref mLen, len);
            if (len > 0)
            {
                Buffer.BlockCopy(data, 0, mBuffer, mLen, len);
                mLen += len;
            }
        }

        void Flush()
        {
            mOutput(mBuffer, mLen);
            mLen = 0;
        }

        static bool Before(uint a, uint b)
        {
            return (int)(a - b) < 0;
        }

        static void WriteU32(byte[] buf, ref int pos, uint value)
        {
            for (int i = 0; i < 4; ++i)
            {
                buf[pos++] = (byte)(value >> (8 * i));
            }
        }

        static void WriteU16(byte[] buf, ref int pos, int value)
        {
            buf[pos++] = (byte)value;
            buf[pos++] = (byte)(value >> 8);
        }

        static uint ReadU32(byte[] buf, ref int pos)
        {
            uint value = (uint)(buf[pos] | buf[pos + 1] << 8 | buf[pos + 2] << 16 | buf[pos + 3] << 24);
            pos += 4;
            return value;
        }

        static int ReadU16(byte[] buf, ref int pos)
        {
            int value = buf[pos] | buf[pos + 1] << 8;
            pos += 2;
            return value;
        }
    }
}
