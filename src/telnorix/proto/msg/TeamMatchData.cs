/*
 * Carries one match's team totals, home_score and away_score, together with a repeated list of
 * PlayerMatchData entries, as a protobuf-net message.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamMatchData")]
  public class TeamMatchData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both scores are unsigned and default to zero, and a zero score is not sent; a home score of
    /// 0 and a missing one read back the same.
    /// </summary>
    private uint _home_score = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"home_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint home_score
    {
      get { return _home_score; }
      set { _home_score = value; }
    }

    private uint _away_score = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"away_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint away_score
    {
      get { return _away_score; }
      set { _away_score = value; }
    }

    /// <summary>
    /// A read-only list filled in place. Each entry is written as its own length-prefixed tag-3
    /// field, so an empty list writes nothing and reads back empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerMatchData> _player_data = new global::System.Collections.Generic.List<PlayerMatchData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerMatchData> player_data
    {
      get { return _player_data; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
