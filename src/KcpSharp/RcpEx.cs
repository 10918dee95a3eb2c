using System;
using System.Collections.Generic;
using System.Net;

namespace KcpSharp
{
    /// <summary>
    /// The second reliable channel ('R'). Each message travels alone in one datagram and is acknowledged alone:
    /// [conv u64][cmd u8][una u32][sn u32][ts u32][message], little-endian, where una is the next sequence number
    /// the sender of the datagram expects (so it also acknowledges everything before it) and an ack echoes the ts
    /// of the data it answers, which times the round trip. Messages are handed on in order. A message goes again
    /// when its timer runs out; the timers come from ReliableRtoCalc. A close from the peer ends the session.
    /// The output buffer keeps one spare byte after the datagram, where the session writes its packet type.
    /// </summary>
    public class RcpEx
    {
        const byte kCmdData = 1;
        const byte kCmdAck = 2;
        const byte kCmdClose = 3;
        const int kHeader = 21;
        const int kWindow = 128;
        const uint kIdleCheck = 100;

        class Message
        {
            public uint sn;
            public byte[] data;
            public uint rto;
            public uint resendAt;
        }

        public ulong m_convId;
        Action<byte[], int> mOutput;
        EndPoint mRemote;
        ReliableRtoCalc mRtoCalc = new ReliableRtoCalc(30, 5000, 200);
        byte[] mBuffer = new byte[1500];

        Queue<Message> mSndQueue = new Queue<Message>();
        List<Message> mSndBuf = new List<Message>();
        uint mSndNext;

        Dictionary<uint, byte[]> mRcvBuf = new Dictionary<uint, byte[]>();
        Queue<byte[]> mRcvQueue = new Queue<byte[]>();
        uint mRcvNext;
        uint mCurrent;

        public RcpEx(ulong conv, Action<byte[], int> output)
        {
            m_convId = conv;
            mOutput = output;
        }

        public void Init(EndPoint remote)
        {
            mRemote = remote;
        }

        /// <summary>
        /// Queues a copy of the message; it leaves on the next Update. -1 for an empty message.
        /// </summary>
        public int Send(uint time, ArraySegment<byte> seg)
        {
            if (seg.Count == 0)
            {
                return -1;
            }
            Message msg = new Message();
            msg.data = Utils.CloneSegment(seg).Array;
            mSndQueue.Enqueue(msg);
            return 0;
        }

        public int PeekSize()
        {
            return mRcvQueue.Count > 0 ? mRcvQueue.Peek().Length : 0;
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
            Buffer.BlockCopy(mRcvQueue.Dequeue(), 0, buffer.Array, buffer.Offset, size);
            return size;
        }

        /// <summary>
        /// Takes in one datagram of the peer: 0, or below 0 when it is malformed or beyond the window.
        /// </summary>
        public int Input(byte[] data, int offset, int count, Action onPeerClose)
        {
            if (count < kHeader)
            {
                return -1;
            }
            int pos = offset + 8;   // conv: the session manager has routed the datagram by it
            byte cmd = data[pos++];
            uint una = ReadU32(data, ref pos);
            uint sn = ReadU32(data, ref pos);
            uint ts = ReadU32(data, ref pos);
            mSndBuf.RemoveAll(m => Before(m.sn, una));
            if (cmd == kCmdAck)
            {
                int i = mSndBuf.FindIndex(m => m.sn == sn);
                if (i >= 0)
                {
                    mSndBuf.RemoveAt(i);
                    if (!Before(mCurrent, ts))
                    {
                        mRtoCalc.Update(mCurrent - ts);
                    }
                }
            }
            else if (cmd == kCmdData)
            {
                int ahead = (int)(sn - mRcvNext);
                if (ahead >= kWindow)
                {
                    // dropped unacknowledged: the sender tries again
                    return -2;
                }
                if (ahead >= 0 && !mRcvBuf.ContainsKey(sn))
                {
                    byte[] message = new byte[offset + count - pos];
                    Buffer.BlockCopy(data, pos, message, 0, message.Length);
                    mRcvBuf.Add(sn, message);
                }
                byte[] next;
                while (mRcvBuf.TryGetValue(mRcvNext, out next))
                {
                    mRcvBuf.Remove(mRcvNext++);
                    mRcvQueue.Enqueue(next);
                }
                Output(kCmdAck, sn, ts, null);
            }
            else if (cmd == kCmdClose)
            {
                UnityEngine.Debug.LogFormat("rcp closed by peer {0}", mRemote);
                if (onPeerClose != null)
                {
                    onPeerClose();
                }
            }
            else
            {
                return -3;
            }
            return 0;
        }

        /// <summary>
        /// Sends the queued messages the window lets out and the messages whose timer ran out.
        /// </summary>
        public void Update(uint time)
        {
            mCurrent = time;
            uint una = mSndBuf.Count > 0 ? mSndBuf[0].sn : mSndNext;
            while (mSndQueue.Count > 0 && (int)(mSndNext - una) < kWindow)
            {
                Message msg = mSndQueue.Dequeue();
                msg.sn = mSndNext++;
                msg.resendAt = time;
                mSndBuf.Add(msg);
            }
            foreach (Message msg in mSndBuf)
            {
                if (!Before(time, msg.resendAt))
                {
                    // the first send waits the estimate, each later one half of it more
                    msg.rto = mRtoCalc.NextRto(msg.rto);
                    msg.resendAt = time + msg.rto;
                    Output(kCmdData, msg.sn, time, msg.data);
                }
            }
        }

        /// <summary>
        /// When Update is next needed, unless new input or a new message comes first.
        /// </summary>
        public uint Check(uint time)
        {
            uint next = time + kIdleCheck;
            foreach (Message msg in mSndBuf)
            {
                if (Before(msg.resendAt, next))
                {
                    next = msg.resendAt;
                }
            }
            return Before(next, time) ? time : next;
        }

        void Output(byte cmd, uint sn, uint ts, byte[] message)
        {
            int len = kHeader + (message == null ? 0 : message.Length);
            if (mBuffer.Length <= len)
            {
                mBuffer = new byte[len + 1];
            }
            int pos = 0;
            WriteU32(mBuffer, ref pos, (uint)m_convId);
            WriteU32(mBuffer, ref pos, (uint)(m_convId >> 32));
            mBuffer[pos++] = cmd;
            WriteU32(mBuffer, ref pos, mRcvNext);
            WriteU32(mBuffer, ref pos, sn);
            WriteU32(mBuffer, ref pos, ts);
            if (message != null)
            {
                Buffer.BlockCopy(message, 0, mBuffer, pos, message.Length);
            }
            mOutput(mBuffer, len);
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

        static uint ReadU32(byte[] buf, ref int pos)
        {
            uint value = (uint)(buf[pos] | buf[pos + 1] << 8 | buf[pos + 2] << 16 | buf[pos + 3] << 24);
            pos += 4;
            return value;
        }
    }
}
