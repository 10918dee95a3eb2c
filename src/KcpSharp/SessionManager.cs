/*
 * Owns every Session created locally or accepted, routes incoming datagrams to them by
 * conversation id, and drives them from Update. A locked dictionary keyed by conv serves lookups
 * from the socket's packet event, while the set Update iterates changes only through actions
 * posted to a switch queue and run at the start of the next Update, so sessions removed during a
 * frame never disturb the foreach. mPostedAction counts queued actions so Finished waits for
 * pending adds and removes. Run and RunUntilFinish loop Update on the calling thread until Stop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.CompilerServices;

namespace KcpSharp
{
    public class SessionManager
    {
        public delegate bool EndpointFilterHandler(SessionManager manager, EndPoint endpoint);
        public delegate void SessionHandler(SessionManager manager, Session session);

        /// <summary>
        /// Minimum gap, in Update time units, between LazyUpdate passes over all sessions.
        /// </summary>
        public const uint kLazyUpdateTime = 1000;

        public EndpointFilterHandler EndpointFilter;

        // sessions in mSessions is create by active or accepted
        Dictionary<ulong, Session> mConcurrentSessions = new Dictionary<ulong, Session>();
        /// <summary>
        /// Changed only by posted actions and read by Update's foreach, both on the updating
        /// thread, so it takes no lock.
        /// </summary>
        HashSet<Session> mSessions = new HashSet<Session>();

        bool mListen;
        uint mLastLazyUpdateTime;
        uint mLastFrameTime;
        bool mClosed;
        /// <summary>
        /// Incremented by Post and decremented after each action runs, read through Interlocked by
        /// Finished.
        /// </summary>
        long mPostedAction;

        public event SessionHandler EventSessionAccepted;
        public event SessionHandler EventSessionAdded;
        public event SessionHandler EventSessionRemoved;

        SwitchQueue<Action> mEventQueue = new SwitchQueue<Action>(2048);

        public SessionManager() : this(false) { }
        public SessionManager(bool listen)
        {
            mListen = listen;
        }

        public int SessionCount { get { return mSessions.Count; } }
        /// <summary>
        /// A session being removed still counts until its posted removal runs, so Finished stays
        /// false until then.
        /// </summary>
        public bool Finished
        {
            get
            {
                return mSessions.Count == 0 && Interlocked.Read(ref mPostedAction) == 0;
            }
        }
        public uint LastFrameTime { get { return mLastFrameTime; } }

        public Session CreateSession(DgramSocket socket, EndPoint endpoint)
        {
            return CreateSession(socket, endpoint, (ulong)Utils.RandomConv());
        }

        /// <summary>
        /// Registers the session and sends a "connect" segment over RcpEx as its first message.
        /// </summary>
        public Session CreateSession(DgramSocket socket, EndPoint endpoint, ulong conv)
        {
            Session session = new Session(this, socket, endpoint, conv);
            AddSession(session);
            var message = Utils.GetSegment("connect");
            session.Send(message, true);
            return session;
        }

        public void Destroy(Session session)
        {
            RemoveSession(session);
        }

        /// <summary>
        /// The first datagram is queued on the new session's KCP channel before it is registered
        /// and announced through EventSessionAccepted.
        /// </summary>
        public Session Accept(DgramSocket socket, EndPoint endpoint, ulong conv, ArraySegment<byte> seg)
        {
            Session session = new Session(this, socket, endpoint, conv);
            session.HandlePacketKCP(seg);
            AddSession(session);
            if (EventSessionAccepted != null)
            {
                EventSessionAccepted(this, session);
            }
            return session;
        }

        public void Attach(DgramSocket socket)
        {
            socket.EventPacketReceived += new DgramSocket.PacketReceivedHandler(HandleSessionPacket);
        }

        /// <summary>
        /// A new delegate for the same method and instance compares equal, so this removes the one
        /// Attach added.
        /// </summary>
        public void Detach(DgramSocket socket)
        {
            socket.EventPacketReceived -= new DgramSocket.PacketReceivedHandler(HandleSessionPacket);
        }

        /// <summary>
        /// Strips the trailing type byte, reads the conv from the payload start and looks it up.
        /// Without an exact match the lower 32 bits are cleared and that key is tried: conv
        /// 0x0000000500000007 finds a session registered as 0x0000000500000000, which is re-keyed
        /// to the full conv before handling the packet. Packets with no match are only logged.
        /// </summary>
        void HandleSessionPacket(DgramSocket socket, EndPoint endpoint, ArraySegment<byte> seg)
        {
            // decode info
            if (seg.Array == null || seg.Count < sizeof(ulong))
            {
                return;
            }
            byte type = Utils.LastOfSegment(seg);
            seg = new ArraySegment<byte>(seg.Array, seg.Offset, seg.Count - 1);
            ulong conv = Session.DecodeConv(type, seg);
            ulong origConv = conv >> 32;

            Session session = GetSession(conv);
            if (session != null)
            {
                session.HandlePacket(type, seg);
            }
            else
            {
                session = GetSession((conv >> 32) << 32);
                if (session != null)
                {
                    ModifySessionConv(session, conv);
                    session.HandlePacket(type, seg);
                    UnityEngine.Debug.LogFormat("udp connected, conv:{0}", conv);
                }
                else
                {
                    UnityEngine.Debug.LogErrorFormat("no session found:{0}", conv);
                }
            }
        }
        
        /// <summary>
        /// Delivers to the KCP channel of a known conv, or, for a manager built with listen true,
        /// accepts a new session from the packet; otherwise drops it.
        /// </summary>
        void HandleUnknownSessionPacket(DgramSocket socket, EndPoint endpoint, ulong conv, ArraySegment<byte> seg)
        {
            Session session = GetSession(conv);
            if (session != null)
            {
                session.HandlePacketKCP(seg);
            }
            else
            {
                if (mListen)
                {
                    // create new tunnel
                    Accept(socket, endpoint, conv, seg);
                }
                else
                {
                    // discard
                }
            }
        }

        /// <summary>
        /// Thread.Sleep(0) only yields the time slice, so this spins until Stop or Finished.
        /// </summary>
        public void RunUntilFinish()
        {
            mClosed = false;
            while (!mClosed && !Finished)
            {
                Update(Utils.TickSinceStartup32());
                Thread.Sleep(0);
            }
        }

        /// <summary>
        /// Sleeps about 1 ms per pass and keeps running until Stop, even with no sessions.
        /// </summary>
        public void Run()
        {
            mClosed = false;
            while (!mClosed)
            {
                Update(Utils.TickSinceStartup32());
                Thread.Sleep(1);
            }
        }

        public void Stop()
        {
            mClosed = true;
        }

        public void Update()
        {
            Update(Utils.TickSinceStartup32());
        }

        /// <summary>
        /// A lazy pass runs when more than kLazyUpdateTime has passed: last at 5000, time 6001
        /// triggers it and 6000 does not. Posted actions run before sessions update, so adds and
        /// removes from the last frame take effect first.
        /// </summary>
        public void Update(uint time)
        {
            mLastFrameTime = time;

            bool lazyUpdate = time - mLastLazyUpdateTime > kLazyUpdateTime;
            if (lazyUpdate)
            {
                mLastLazyUpdateTime = time;
            }

            ProcessEventQueue();
            foreach (Session session in mSessions)
            {
                if (lazyUpdate)
                {
                    session.LazyUpdate(time);
                }
                session.Update(time);
            }
        }

        /// <summary>
        /// The counter is raised before the push so Finished never reports done while an action is
        /// queued but not yet counted.
        /// </summary>
        public void Post(Action action)
        {
            Interlocked.Increment(ref mPostedAction);
            mEventQueue.Push(action);
        }

        void ProcessEventQueue()
        {
            mEventQueue.Switch();
            while (!mEventQueue.Empty())
            {
                Action action = mEventQueue.Pop();
                action();
                Interlocked.Decrement(ref mPostedAction);
            }
        }

        Session GetSession(ulong conv)
        {
            Session session = null;
            lock (mConcurrentSessions)
            {
                mConcurrentSessions.TryGetValue(conv, out session);
            }
            return session;
        }

        /// <summary>
        /// Returns false and posts nothing when the conv is already registered; otherwise the
        /// dictionary changes at once and the update set on the next Update.
        /// </summary>
        bool AddSession(Session session)
        {
            lock (mConcurrentSessions)
            {
                if (!mConcurrentSessions.ContainsKey(session.Conv))
                {
                    mConcurrentSessions.Add(session.Conv, session);
                    Post(delegate () {
                        mSessions.Add(session);
                        if (EventSessionAdded != null)
                        {
                            EventSessionAdded(this, session);
                        }
                    });
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Re-keys under the lock; Dictionary.Add throws if newConv is already a key. Setting Conv
        /// also updates the session's KCP and RcpEx ids.
        /// </summary>
        void ModifySessionConv(Session session, ulong newConv)
        {
            lock (mConcurrentSessions)
            {
                mConcurrentSessions.Remove(session.Conv);
                session.Conv = newConv;
                mConcurrentSessions.Add(newConv, session);
            }
        }

        /// <summary>
        /// Only the first call for a session posts a removal; later calls find the key gone and
        /// return false.
        /// </summary>
        bool RemoveSession(Session session)
        {
            lock(mConcurrentSessions)
            {
                if (mConcurrentSessions.Remove(session.Conv))
                {
                    Post(delegate () {
                        mSessions.Remove(session);
                        if (EventSessionRemoved != null)
                        {
                            EventSessionRemoved(this, session);
                        }
                    });
                    return true;
                }
            }
            return false;
        }
    }
}
