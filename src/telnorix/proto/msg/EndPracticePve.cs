/*
 * Holds the same first three fields as EndCareerReq: main_role_side, score_home and score_away at
 * numbers 1 to 3. Each is an optional unsigned varint, omitted when zero. Because the numbers
 * match, bytes from an EndCareerReq parse as this type, with its fields 4 to 7 kept in the
 * extension store.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndPracticePve")]
  public class EndPracticePve : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Any uint value round-trips; no set of allowed side codes is enforced here.
    /// </summary>
    private uint _main_role_side = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"main_role_side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint main_role_side
    {
      get { return _main_role_side; }
      set { _main_role_side = value; }
    }

    /// <summary>
    /// A home score of 7 is written as one tag byte and one value byte, while 0 writes nothing.
    /// </summary>
    private uint _score_home = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score_home", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_home
    {
      get { return _score_home; }
      set { _score_home = value; }
    }

    private uint _score_away = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score_away", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_away
    {
      get { return _score_away; }
      set { _score_away = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
