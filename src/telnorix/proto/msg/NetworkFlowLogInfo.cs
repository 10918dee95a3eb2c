/*
 * Carries seven unsigned counters, section1 to section7, as fields 1 to 7, each a varint. Each has
 * IsRequired false and a DefaultValue of 0, so only nonzero sections are written. A message whose
 * seven sections are all 0 encodes to zero bytes, and a reader gets 0 for every missing section.
 * MsgID has a member named NetworkFlowLogInfoID with the value 3.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NetworkFlowLogInfo")]
  public class NetworkFlowLogInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tags follow the section number, so sectionN is field N. A value such as 300 takes two varint
    /// bytes plus a one-byte tag.
    /// </summary>
    private uint _section1 = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"section1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint section1
    {
      get { return _section1; }
      set { _section1 = value; }
    }

    private uint _section2 = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"section2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint section2
    {
      get { return _section2; }
      set { _section2 = value; }
    }

    private uint _section3 = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"section3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint section3
    {
      get { return _section3; }
      set { _section3 = value; }
    }

    private uint _section4 = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"section4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint section4
    {
      get { return _section4; }
      set { _section4 = value; }
    }

    private uint _section5 = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"section5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint section5
    {
      get { return _section5; }
      set { _section5 = value; }
    }

    private uint _section6 = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"section6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint section6
    {
      get { return _section6; }
      set { _section6 = value; }
    }

    /// <summary>
    /// The last of the seven. A uint tops out at 4294967295, which takes five varint bytes plus a
    /// one-byte tag, so without extension fields the largest message is seven times six bytes, 42.
    /// </summary>
    private uint _section7 = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"section7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint section7
    {
      get { return _section7; }
      set { _section7 = value; }
    }

    /// <summary>
    /// Null until the library asks for it with createIfMissing true; it then holds fields the seven
    /// sections do not map to, so they round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
