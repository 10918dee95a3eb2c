/*
 * Holds one frame number for the wire as an unsigned varint under tag 1, and leaves it out when it
 * is zero.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyOutSync")]
  public class NotifyOutSync : global::ProtoBuf.IExtensible
  {
    private uint _frameNum = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"frameNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint frameNum
    {
      get { return _frameNum; }
      set { _frameNum = value; }
    }

    /// <summary>
    /// protobuf-net keeps fields it reads but does not know here, and writes them back out. A
    /// sender's extra fields therefore survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
