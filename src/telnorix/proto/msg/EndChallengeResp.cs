/*
 * Bundles challenge results into one protobuf message: score and ranking, race and win counts,
 * current and best winning streaks, and a repeated list of grade_awards numbers. Fields 1 to 6 are
 * optional unsigned varints that are skipped when zero, and field 7 is a list written one element
 * per tag. The class does not check any relation between values, for example that win_times stays
 * at or below race_times.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndChallengeResp")]
  public class EndChallengeResp : global::ProtoBuf.IExtensible
  {
    private uint _score = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }

    /// <summary>
    /// A ranking of 0 equals the default and is omitted, so a reader sees the same 0 whether
    /// ranking was set to 0 or never set.
    /// </summary>
    private uint _ranking = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ranking
    {
      get { return _ranking; }
      set { _ranking = value; }
    }

    private uint _race_times = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"race_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint race_times
    {
      get { return _race_times; }
      set { _race_times = value; }
    }

    private uint _win_times = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"win_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint win_times
    {
      get { return _win_times; }
      set { _win_times = value; }
    }

    private uint _winning_streak = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winning_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winning_streak
    {
      get { return _winning_streak; }
      set { _winning_streak = value; }
    }

    /// <summary>
    /// Stored separately from winning_streak and not derived from it here; setting one leaves the
    /// other unchanged.
    /// </summary>
    private uint _max_winning_streak = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"max_winning_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_winning_streak
    {
      get { return _max_winning_streak; }
      set { _max_winning_streak = value; }
    }

    /// <summary>
    /// This list holds uint values directly. The member is not marked packed, so each value is its
    /// own varint entry with tag 7: three awards of 1, 2 and 3 take six bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _grade_awards = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(7, Name=@"grade_awards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> grade_awards
    {
      get { return _grade_awards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
