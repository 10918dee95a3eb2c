using System;
using System.Net;

namespace KcpSharp
{
    /// <summary>
    /// A datagram waiting in a DgramSocket's send queue.
    /// </summary>
    public struct OutgoingPacket
    {
        public ArraySegment<byte> segment;
        public EndPoint remote;
    }
}
