using System;

/// <summary>
/// A byte buffer of fixed size, filled in pieces as bytes arrive: the first Length of BufSize bytes
/// hold data.
/// </summary>
public class CBuffer : CDisposable
{
    public byte[] Bytes { get; private set; }
    public int BufSize { get; private set; }
    public int Length { get; private set; }

    public bool IsFull
    {
        get { return Length == BufSize; }
    }

    public static CBuffer Create(int size)
    {
        CBuffer buf = new CBuffer();
        buf.Bytes = new byte[size];
        buf.BufSize = size;
        return buf;
    }

    /// <summary>
    /// Copies from src at offset and returns the number of bytes taken. With partial, as many as
    /// still fit; otherwise all count bytes or none.
    /// </summary>
    public int Fill(byte[] src, int offset, int count, bool partial)
    {
        int num = Math.Min(count, BufSize - Length);
        if (num <= 0 || (!partial && num < count))
        {
            return 0;
        }
        Buffer.BlockCopy(src, offset, Bytes, Length, num);
        Length += num;
        return num;
    }

    // The data bytes, as handed to Lua.
    public byte[] GetLuaBuffer()
    {
        byte[] data = new byte[Length];
        Buffer.BlockCopy(Bytes, 0, data, 0, Length);
        return data;
    }

    protected override void OnDispose(bool disposing)
    {
        base.OnDispose(disposing);
        Bytes = null;
        BufSize = 0;
        Length = 0;
    }
}
