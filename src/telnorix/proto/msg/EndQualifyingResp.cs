/*
 * Collects qualifying results into one protobuf message of fifteen fields: unsigned score and
 * count values, a repeated league_info list, and two nested messages, ScreamScoreInfo and
 * QualifyingStatsInfo. The nested messages stay null unless they are set or read. Scalars are
 * skipped when zero and the list when empty, so a reader gets 0, an empty list or null for
 * anything not sent. Every field number is at most 15, so each tag fits in one byte.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndQualifyingResp")]
  public class EndQualifyingResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Kept alongside normal_score and scream_score; nothing here computes score from those two or
    /// checks that they add up to it.
    /// </summary>
    private uint _score = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }

    private uint _normal_score = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"normal_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint normal_score
    {
      get { return _normal_score; }
      set { _normal_score = value; }
    }

    private uint _scream_score = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scream_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint scream_score
    {
      get { return _scream_score; }
      set { _scream_score = value; }
    }

    /// <summary>
    /// Null by default and omitted when null. After reading a message without field 4 it is still
    /// null, so check it before use.
    /// </summary>
    private ScreamScoreInfo _scream_info = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"scream_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ScreamScoreInfo scream_info
    {
      get { return _scream_info; }
      set { _scream_info = value; }
    }

    /// <summary>
    /// A list of uint written as one varint per element under tag 5. Merging into an existing
    /// object appends to the list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _league_info = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(5, Name=@"league_info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> league_info
    {
      get { return _league_info; }
    }

    private uint _race_times = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"race_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint race_times
    {
      get { return _race_times; }
      set { _race_times = value; }
    }

    private uint _win_times = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"win_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint win_times
    {
      get { return _win_times; }
      set { _win_times = value; }
    }

    private uint _max_winning_streak = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"max_winning_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_winning_streak
    {
      get { return _max_winning_streak; }
      set { _max_winning_streak = value; }
    }

    /// <summary>
    /// An independent unsigned value at field 9, not added into score by this class.
    /// </summary>
    private uint _league_extra_score = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"league_extra_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint league_extra_score
    {
      get { return _league_extra_score; }
      set { _league_extra_score = value; }
    }

    /// <summary>
    /// Here grade_awards is a single uint at field 10, while EndChallengeResp carries a list of
    /// uint under the same name, so the two shapes differ.
    /// </summary>
    private uint _grade_awards = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"grade_awards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade_awards
    {
      get { return _grade_awards; }
      set { _grade_awards = value; }
    }

    /// <summary>
    /// A separate uint at field 11; the class attaches no meaning to its bits or values.
    /// </summary>
    private uint _grade_awards_flag = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"grade_awards_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade_awards_flag
    {
      get { return _grade_awards_flag; }
      set { _grade_awards_flag = value; }
    }

    private uint _combo_win = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"combo_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint combo_win
    {
      get { return _combo_win; }
      set { _combo_win = value; }
    }

    /// <summary>
    /// Stored as sent and not compared with score here; the class does not keep it at or above
    /// score.
    /// </summary>
    private uint _max_history_score = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"max_history_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_history_score
    {
      get { return _max_history_score; }
      set { _max_history_score = value; }
    }

    private uint _mvp_times = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"mvp_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mvp_times
    {
      get { return _mvp_times; }
      set { _mvp_times = value; }
    }

    /// <summary>
    /// Like scream_info, a nested message that stays null when field 15 is absent. As field 15, it
    /// has the highest number that still takes a one-byte tag.
    /// </summary>
    private QualifyingStatsInfo _qualifying_stats_info = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"qualifying_stats_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public QualifyingStatsInfo qualifying_stats_info
    {
      get { return _qualifying_stats_info; }
      set { _qualifying_stats_info = value; }
    }

    /// <summary>
    /// Fields with numbers this class does not declare are kept here, so they survive a
    /// read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
