/*
 * Carries one role's match statistics as a protobuf-net message: an id plus nine unsigned
 * counters, each a plain property over a private field that ProtoBuf.Serializer reads and writes
 * by its tag number. Every field is optional and defaults to zero. A zero value is left off the
 * wire, so a reader cannot tell an explicit zero from a field never sent.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleMatchData")]
  public class RoleMatchData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tag 1 is written as a varint: a role_id of 300 goes out as the key byte 0x08 followed by
    /// 0xAC 0x02, three bytes in all.
    /// </summary>
    private uint _role_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }

    /// <summary>
    /// The class does not tie score_total to score_near, score_middle or score_far; nothing here
    /// keeps them in step, so whoever fills the message must set each one.
    /// </summary>
    private uint _score_total = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_total
    {
      get { return _score_total; }
      set { _score_total = value; }
    }

    private uint _score_near = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score_near", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_near
    {
      get { return _score_near; }
      set { _score_near = value; }
    }

    private uint _score_middle = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score_middle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_middle
    {
      get { return _score_middle; }
      set { _score_middle = value; }
    }

    private uint _score_far = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score_far", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_far
    {
      get { return _score_far; }
      set { _score_far = value; }
    }

    /// <summary>
    /// Tags 6 to 10 each fit a one-byte field key, as any tag up to 15 does; a tag of 16 or more
    /// would take two bytes.
    /// </summary>
    private uint _rebound = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rebound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rebound
    {
      get { return _rebound; }
      set { _rebound = value; }
    }

    private uint _block = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"block", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint block
    {
      get { return _block; }
      set { _block = value; }
    }

    private uint _assist = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"assist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint assist
    {
      get { return _assist; }
      set { _assist = value; }
    }

    private uint _steal = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"steal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint steal
    {
      get { return _steal; }
      set { _steal = value; }
    }

    private uint _skill_use = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"skill_use", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill_use
    {
      get { return _skill_use; }
      set { _skill_use = value; }
    }

    /// <summary>
    /// Holds fields whose tags this class does not declare, so they are kept when a message is read
    /// and written again. protobuf-net creates the store only when asked with createIfMissing set
    /// to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
