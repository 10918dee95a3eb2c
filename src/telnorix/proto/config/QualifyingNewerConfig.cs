/*
 * Carries three unsigned numbers as protobuf fields 1 to 3: section, sub_section and score. Each
 * is written as a varint and skipped when it is zero.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QualifyingNewerConfig")]
  public class QualifyingNewerConfig : global::ProtoBuf.IExtensible
  {
    private uint _section = default(uint);
    /// <summary>
    /// The member is optional with a default of zero. A section of 0 is therefore not written, and
    /// it reads back as 0, the same as a section that was never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"section", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint section
    {
      get { return _section; }
      set { _section = value; }
    }

    private uint _sub_section = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sub_section", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sub_section
    {
      get { return _sub_section; }
      set { _sub_section = value; }
    }

    private uint _score = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }

    /// <summary>
    /// Holds fields whose numbers this class does not declare, so they survive a read-then-write
    /// round trip. Extensible.GetExtensionObject creates the store only when createIfMissing is
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
