/*
 * Groups FrameInfo entries under a room_id string, as fields 1 and 2.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchFrameData")]
  public class MatchFrameData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. It starts as "", and an empty room_id is not written.
    /// </summary>
    private string _room_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }

    /// <summary>
    /// Repeated field 2. protobuf-net writes the entries in list order and appends them in wire
    /// order on read, so frame order is kept across a round trip.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FrameInfo> _frames = new global::System.Collections.Generic.List<FrameInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"frames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FrameInfo> frames
    {
      get { return _frames; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
