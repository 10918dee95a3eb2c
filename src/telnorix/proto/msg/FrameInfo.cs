/*
 * One frame's worth of data: a frame number under field 1 and two repeated lists, player inputs
 * (field 2) and client states (field 3), with each item written as a separate length-prefixed
 * record.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FrameInfo")]
  public class FrameInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Frame 0 equals the default and is not written, so a reader cannot tell it apart from a
    /// missing frameNum.
    /// </summary>
    private uint _frameNum = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"frameNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint frameNum
    {
      get { return _frameNum; }
      set { _frameNum = value; }
    }

    /// <summary>
    /// Both lists are readonly and created with the object, so they are never null; an empty list
    /// adds nothing to the message, and items keep the order in which they were added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerInput> _inputs = new global::System.Collections.Generic.List<PlayerInput>();
    [global::ProtoBuf.ProtoMember(2, Name=@"inputs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerInput> inputs
    {
      get { return _inputs; }
    }

    private readonly global::System.Collections.Generic.List<ClientState> _client_states = new global::System.Collections.Generic.List<ClientState>();
    [global::ProtoBuf.ProtoMember(3, Name=@"client_states", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClientState> client_states
    {
      get { return _client_states; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
