/*
 * Holds one framed network packet as a header buffer, a body buffer and a 2-byte trailer, and
 * reassembles it from a byte stream. FillPack fills the three parts in order and calls the
 * overridable _ParseHeader once the header is complete, which sets the body length. Deserialize
 * then reads the body as a protobuf object, while Assembly and the encryption hooks are no-ops
 * here, left for derived types to override.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

using ClientGame;

using ProtoBuf;

public class Pack : CDisposable
{
    public uint Src;
    public CBuffer HeaderBuffer;
    public CBuffer BodyBuffer;
    public CBuffer EndBuffer;
    /// <summary>
    /// Read from the two trailer bytes with BitConverter, so the byte order follows the machine.
    /// </summary>
    public ushort CrcValue;

    public Pack()
    {
    }

    public Pack(uint msgID, uint msgLen)
    {
        this.MessageID = msgID;
        this.Length = msgLen;
    }


    /// <summary>
    /// Set by the constructor or by a derived _ParseHeader; Length sizes the body buffer.
    /// </summary>
    public uint MessageID { get; protected set; }
    public uint Length { get; protected set; }

    /// <summary>
    /// The trailer is not part of this test; FillPack's return value is what reports the trailer.
    /// </summary>
    public bool IsFull { get { return this.HeaderBuffer.IsFull && this.BodyBuffer != null && this.BodyBuffer.IsFull; } }


    /// <summary>
    /// HeaderBuffer must already exist. The method consumes bytes from buffer, moves offset forward
    /// and lowers count by what each part took. It returns true only when the trailer is full;
    /// false means the caller must feed more data into the same Pack.
    /// </summary>
    public bool FillPack(byte[] buffer, ref int offset, ref int count)
    {
        if (!this.HeaderBuffer.IsFull)
        {
            int num = this.HeaderBuffer.Fill(buffer, offset, count, true);
            offset += num;
            count -= num;

            if (this.HeaderBuffer.IsFull)
            {
                // The header is parsed before the body buffer is created, because the body size
                // comes from Length.
                this._ParseHeader();

                this.BodyBuffer = CBuffer.Create((int)this.Length);
				this.EndBuffer = CBuffer.Create(2);
            }
            else
            {
                return false;
            }
        }

        if (!this.BodyBuffer.IsFull)
        {
            int num = this.BodyBuffer.Fill(buffer, offset, count, true);
            offset += num;
            count -= num;
        }

		if (!this.EndBuffer.IsFull)
		{
			int num = this.EndBuffer.Fill(buffer, offset, count, true);
			offset += num;
			count -= num;
		}

		if (EndBuffer.IsFull)
		{
			CrcValue = BitConverter.ToUInt16(EndBuffer.Bytes,0);
			return true;
		}

		return false;
    }

    public virtual CBuffer Assembly()
    {
        return null;
    }

    protected override void OnDispose(bool disposing)
    {
        base.OnDispose(disposing);

        if (this.HeaderBuffer != null)
        {
            this.HeaderBuffer.Dispose();
            this.HeaderBuffer = null;
        }

        if (this.BodyBuffer != null)
        {
            this.BodyBuffer.Dispose();
            this.BodyBuffer = null;
        }
    }

    // 反序列化proto结构
    public T Deserialize<T>()
    {
        T ret;
        // The whole allocated body size is read, not the filled length.
        using (MemoryStream ms = new MemoryStream(this.BodyBuffer.Bytes, 0, this.BodyBuffer.BufSize))
        {
            ret = Serializer.Deserialize<T>(ms);
        }

        return ret;
    }

    protected MemoryStream _GetMemoryStream()
    {
        // 保证满包接收
        if (this.BodyBuffer.Length != this.BodyBuffer.BufSize)
        {
            UnityEngine.Debug.LogError("DataBuffer.Length != DataBuffer.BufSize");
        }

        // When the body is short, an error is logged but a stream over the bytes received so far
        // is still returned.
        MemoryStream ms = new MemoryStream(this.BodyBuffer.Bytes, 0, this.BodyBuffer.Length);
        return ms;
    }

    protected virtual void _ParseHeader()
    {

    }

    public virtual void SetEncrypted()
    {
    }

    public virtual void SetDecrypted()
    {
    }

    public virtual bool IsEncrypted()
    {
        return false;
    }
}
