/*
 * Static helpers for clocks, random IDs, endpoints and byte segments. Millisecond clocks count
 * either from the Unix epoch or from when Utils is initialized. Each copy helper allocates a new
 * array, so a returned segment never shares storage with its input.
 */
using System;
using System.Net;
using System.Text;

namespace KcpSharp
{
    public class Utils
    {
        private static readonly DateTime s_UTCTime = new DateTime(1970, 1, 1);
        /// <summary>
        /// Captured once when Utils is statically initialized; this is the zero point for the
        /// TickSinceStartup methods.
        /// </summary>
        private static readonly DateTime s_StartupTime = DateTime.UtcNow;

        private static readonly Random s_Random = new Random();

        public static long CurrentTick64()
        {
            return Convert.ToInt64(DateTime.UtcNow.Subtract(s_UTCTime).TotalMilliseconds);
        }

        public static uint CurrentTick32()
        {
            // Keeps only the low 32 bits, so the value wraps to 0 every 2^32 ms (about 49.7 days),
            // and callers comparing ticks must allow for the wrap.
            return (uint) (CurrentTick64() & 0xFFFFFFFF);
        }

        public static long TickSinceStartup64()
        {
            return Convert.ToInt64(DateTime.UtcNow.Subtract(s_StartupTime).TotalMilliseconds);
        }

        public static uint TickSinceStartup32()
        {
            return (uint) TickSinceStartup64();
        }

        public static EndPoint GetEndPoint(string ip, int port)
        {
            return new IPEndPoint(IPAddress.Parse(ip), port);
        }

        public static uint RandomConv()
        {
            // Random.Next returns 0 to int.MaxValue - 1, so the top bit of the result is never
            // set.
            return (uint) s_Random.Next();
        }

        public static ArraySegment<byte> GetSegment(string s)
        {
            var temp = Encoding.UTF8.GetBytes(s);
            return new ArraySegment<byte>(temp, 0, temp.Length);
        }

        public static string GetString(ArraySegment<byte> seg)
        {
            return Encoding.UTF8.GetString(seg.Array, seg.Offset, seg.Count);
        }

        public static ArraySegment<byte> CloneSegment(ArraySegment<byte> seg, int length)
        {
            // A length above Count is clamped to Count, e.g. length 10 on a 4-byte segment copies
            // 4 bytes.
            var temp = new byte[Math.Min(length, seg.Count)];
            Array.Copy(seg.Array, seg.Offset, temp, 0, Math.Min(length, seg.Count));
            return new ArraySegment<byte>(temp);
        }

        public static ArraySegment<byte> CloneSegment(ArraySegment<byte> seg)
        {
            var temp = new byte[seg.Count];
            Array.Copy(seg.Array, seg.Offset, temp, 0, seg.Count);
            return new ArraySegment<byte>(temp);
        }

        public static ArraySegment<byte> CloneSegment(ArraySegment<byte> prx, ArraySegment<byte> seg)
        {
            // prx comes first, e.g. 2 prefix bytes plus 3 bytes give a 5-byte array with seg
            // starting at index 2.
            var temp = new byte[seg.Count + prx.Count];
            Array.Copy(prx.Array, prx.Offset, temp, 0, prx.Count);
            Array.Copy(seg.Array, seg.Offset, temp, prx.Count, seg.Count);
            return new ArraySegment<byte>(temp);
        }

        public static byte LastOfSegment(ArraySegment<byte> seg)
        {
            // Needs a non-empty segment: with Count 0 this reads the byte before the segment, or
            // throws when Offset is also 0.
            return seg.Array[seg.Offset + seg.Count - 1];
        }
    }
}
