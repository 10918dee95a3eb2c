using System;
using System.Collections.Generic;

/// <summary>
/// The frame the client and its servers exchange: a 12-byte header (message id, body length, source
/// type; uint each, little-endian), the protobuf body, then the 2-byte CRC-16 of the body.
/// </summary>
public class NetPack : Pack
{
    public const int HEADER_SIZE = 12;

    /// <summary>
    /// An empty pack that FillPack fills from received bytes.
    /// </summary>
    public NetPack()
    {
        HeaderBuffer = CBuffer.Create(HEADER_SIZE);
    }

    /// <summary>
    /// A full pack holding count bytes of body.
    /// </summary>
    public NetPack(uint msgID, uint src, byte[] body, int count)
        : base(msgID, (uint)count)
    {
        Src = src;
        HeaderBuffer = CBuffer.Create(HEADER_SIZE);
        byte[] header = new byte[HEADER_SIZE];
        BitConverter.GetBytes(msgID).CopyTo(header, 0);
        BitConverter.GetBytes((uint)count).CopyTo(header, 4);
        BitConverter.GetBytes(src).CopyTo(header, 8);
        HeaderBuffer.Fill(header, 0, HEADER_SIZE, false);
        BodyBuffer = CBuffer.Create(count);
        BodyBuffer.Fill(body, 0, count, false);
        CrcValue = Crc16(body, count);
        EndBuffer = CBuffer.Create(2);
        EndBuffer.Fill(BitConverter.GetBytes(CrcValue), 0, 2, false);
    }

    protected override void _ParseHeader()
    {
        byte[] header = HeaderBuffer.Bytes;
        MessageID = BitConverter.ToUInt32(header, 0);
        Length = BitConverter.ToUInt32(header, 4);
        Src = BitConverter.ToUInt32(header, 8);
    }

    /// <summary>
    /// The whole frame, ready to send.
    /// </summary>
    public override CBuffer Assembly()
    {
        CBuffer frame = CBuffer.Create(HEADER_SIZE + (int)Length + 2);
        frame.Fill(HeaderBuffer.Bytes, 0, HEADER_SIZE, false);
        frame.Fill(BodyBuffer.Bytes, 0, (int)Length, false);
        frame.Fill(EndBuffer.Bytes, 0, 2, false);
        return frame;
    }

    /// <summary>
    /// Cuts received bytes into whole packs. A frame cut off at the end stays in partial and the next
    /// call finishes it.
    /// </summary>
    public static List<Pack> Decode(ref Pack partial, byte[] buffer, int size)
    {
        List<Pack> packs = new List<Pack>();
        int offset = 0;
        int count = size;
        while (count > 0)
        {
            if (partial == null)
            {
                partial = new NetPack();
            }
            if (!partial.FillPack(buffer, ref offset, ref count))
            {
                break;
            }
            packs.Add(partial);
            partial = null;
        }
        return packs;
    }

    // CRC-16/CCITT (polynomial 0x1021, start 0xFFFF).
    static ushort Crc16(byte[] data, int count)
    {
        ushort crc = 0xFFFF;
        for (int i = 0; i < count; i++)
        {
            crc ^= (ushort)(data[i] << 8);
            for (int bit = 0; bit < 8; bit++)
            {
                crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
        }
        return crc;
    }
}
