/*
 * Holds the tuning values a Session uses: NoDelay, Interval, Resend and NC go to KCP NoDelay, the
 * two windows to KCP WndSize, and the three timeouts are compared with tick differences in the
 * session's lazy checks. Three presets trade responsiveness for traffic; Session applies Fast on
 * creation.
 */
namespace KcpSharp
{
    public struct SessionConfigure
    {
        public int NoDelay;
        public int Interval;
        public int Resend;
        public int NC;
        public uint HeartbeatTimeout;
        public uint ConnectTimeout;
        public int SndWindow;
        public int RcvWindow;
        public uint KeepAliveTime;

        /// <summary>
        /// Slowest preset: NoDelay and Resend off and the longest timeouts.
        /// </summary>
        public static readonly SessionConfigure Default = new SessionConfigure {
            NoDelay = 0,
            Interval = 10,
            Resend = 0,
            NC = 0,
            HeartbeatTimeout = 64000,
            ConnectTimeout = 12000,
            SndWindow = 128,
            RcvWindow = 128,
            KeepAliveTime = 24000,
        };

        public static readonly SessionConfigure Normal = new SessionConfigure
        {
            NoDelay = 0,
            Interval = 10,
            Resend = 0,
            NC = 1,
            HeartbeatTimeout = 32000,
            ConnectTimeout = 8000,
            SndWindow = 128,
            RcvWindow = 128,
            KeepAliveTime = 12000,
        };

        public static readonly SessionConfigure Fast = new SessionConfigure
        {
            NoDelay = 1,
            Interval = 10,
            Resend = 2,
            NC = 1,
            HeartbeatTimeout = 16000,
            ConnectTimeout = 5000,
            SndWindow = 128,
            RcvWindow = 128,
            KeepAliveTime = 8000,
        };
    }
}
