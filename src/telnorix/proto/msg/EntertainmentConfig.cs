/*
 * Message with one unsigned sequence number under protobuf field 1; 0 equals the declared default
 * and is not written, so a reader sees 0 whether it was sent as 0 or absent.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EntertainmentConfig")]
  public class EntertainmentConfig : global::ProtoBuf.IExtensible
  {
    private uint _sequence = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }

    /// <summary>
    /// Holds unknown fields lazily; GetExtensionObject(false) returns null while nothing has been
    /// stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
