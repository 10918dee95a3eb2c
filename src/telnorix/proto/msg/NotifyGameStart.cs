/*
 * Carries a match's MatchDetailData and an unsigned rejoin value as a protobuf-net message under
 * tags 1 and 2. Both fields are optional, and a new instance serializes to no bytes until one of
 * them is set.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyGameStart")]
  public class NotifyGameStart : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null match_data is not written. When tag 1 is present and this field is null, the
    /// serializer constructs the nested object.
    /// </summary>
    private MatchDetailData _match_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"match_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchDetailData match_data
    {
      get { return _match_data; }
      set { _match_data = value; }
    }

    /// <summary>
    /// Zero equals the declared default, so zero is skipped on write and an absent field reads back
    /// as zero. Any other value goes out as a varint.
    /// </summary>
    private uint _rejoin = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rejoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rejoin
    {
      get { return _rejoin; }
      set { _rejoin = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
