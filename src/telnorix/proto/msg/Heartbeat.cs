/*
 * Periodic message carrying one unsigned server_time under protobuf field 1, plus storage for
 * unknown fields.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Heartbeat")]
  public class Heartbeat : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No unit or epoch is set here; the value cannot exceed uint.MaxValue (4294967295), and 0 is
    /// omitted on the wire.
    /// </summary>
    private uint _server_time = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint server_time
    {
      get { return _server_time; }
      set { _server_time = value; }
    }

    /// <summary>
    /// GetExtensionObject(false) returns null until an unknown field has been read into this
    /// object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
