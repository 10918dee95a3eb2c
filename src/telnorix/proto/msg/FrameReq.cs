/*
 * Request with a single unsigned start_frame under field 1, plus storage for unknown fields.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FrameReq")]
  public class FrameReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// start_frame 0 is omitted on the wire, so asking from frame 0 sends an empty body, while 200
    /// is sent as 0x08 0xC8 0x01.
    /// </summary>
    private uint _start_frame = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint start_frame
    {
      get { return _start_frame; }
      set { _start_frame = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
