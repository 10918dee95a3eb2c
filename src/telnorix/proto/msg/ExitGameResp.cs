/*
 * Reply to leaving a match: it echoes the match, league and exit kinds, reports home and away
 * scores with per-player GameData lists, award and assist award lists, assist counters and
 * contribution, and can carry per-mode result sub-messages (career, regular, challenge,
 * qualifying, practice, week). Repeated fields are get-only lists created with the object, so they
 * are never null, and scalar fields read back as their initializer values when absent.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitGameResp")]
  public class ExitGameResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// result is a bare uint with no enum type here; 0 is both the default and never written, so a
    /// reader gets 0 whether it was sent or not.
    /// </summary>
    private uint _result = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// The enum defaults match those in ExitGameReq, so when a request and its reply both hold
    /// MT_NORMAL, LT_CAREER and EMT_END, neither writes these fields.
    /// </summary>
    private MatchType _match_type = MatchType.MT_NORMAL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MatchType.MT_NORMAL)]
    public MatchType match_type
    {
      get { return _match_type; }
      set { _match_type = value; }
    }

    private LeagueType _league_type = LeagueType.LT_CAREER;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LeagueType.LT_CAREER)]
    public LeagueType league_type
    {
      get { return _league_type; }
      set { _league_type = value; }
    }

    private ExitMatchType _exit_type = ExitMatchType.EMT_END;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ExitMatchType.EMT_END)]
    public ExitMatchType exit_type
    {
      get { return _exit_type; }
      set { _exit_type = value; }
    }

    /// <summary>
    /// Scores are unsigned varints: a 3 to 0 result writes home_score as 0x28 0x03 and omits
    /// away_score, because 0 is the default.
    /// </summary>
    private uint _home_score = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"home_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint home_score
    {
      get { return _home_score; }
      set { _home_score = value; }
    }

    private uint _away_score = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"away_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint away_score
    {
      get { return _away_score; }
      set { _away_score = value; }
    }

    /// <summary>
    /// home_data and away_data are separate lists under fields 7 and 8; each GameData goes out as
    /// its own length-prefixed record, so three players on the home side produce three field-7
    /// entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameData> _home_data = new global::System.Collections.Generic.List<GameData>();
    [global::ProtoBuf.ProtoMember(7, Name=@"home_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameData> home_data
    {
      get { return _home_data; }
    }

    private readonly global::System.Collections.Generic.List<GameData> _away_data = new global::System.Collections.Generic.List<GameData>();
    [global::ProtoBuf.ProtoMember(8, Name=@"away_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameData> away_data
    {
      get { return _away_data; }
    }

    /// <summary>
    /// Award lists keep KeyValueData entries in the order they were added; a List does no merging,
    /// so duplicate keys stay as separate entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<KeyValueData> _awards = new global::System.Collections.Generic.List<KeyValueData>();
    [global::ProtoBuf.ProtoMember(9, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<KeyValueData> awards
    {
      get { return _awards; }
    }

    private readonly global::System.Collections.Generic.List<KeyValueData> _assist_awards = new global::System.Collections.Generic.List<KeyValueData>();
    [global::ProtoBuf.ProtoMember(10, Name=@"assist_awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<KeyValueData> assist_awards
    {
      get { return _assist_awards; }
    }

    /// <summary>
    /// assist_first_win_times, assist_num and contribution are independent uints; nothing here ties
    /// them to the award lists or to each other.
    /// </summary>
    private uint _assist_first_win_times = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"assist_first_win_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint assist_first_win_times
    {
      get { return _assist_first_win_times; }
      set { _assist_first_win_times = value; }
    }

    private uint _assist_num = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"assist_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint assist_num
    {
      get { return _assist_num; }
      set { _assist_num = value; }
    }

    private uint _contribution = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint contribution
    {
      get { return _contribution; }
      set { _contribution = value; }
    }

    /// <summary>
    /// Fields 1 to 15 take a single key byte. From field 16 on, keys need two: challenge (16), a
    /// length-prefixed message, has key (16 &lt;&lt; 3) | 2 = 130, written as 0x82 0x01.
    /// </summary>
    private EndCareerResp _career = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndCareerResp career
    {
      get { return _career; }
      set { _career = value; }
    }

    private EndRegularResp _regular = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"regular", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndRegularResp regular
    {
      get { return _regular; }
      set { _regular = value; }
    }

    private EndChallengeResp _challenge = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"challenge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndChallengeResp challenge
    {
      get { return _challenge; }
      set { _challenge = value; }
    }

    private EndQualifyingResp _qualifying = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"qualifying", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndQualifyingResp qualifying
    {
      get { return _qualifying; }
      set { _qualifying = value; }
    }

    private EndPracticeResp _practice = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"practice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndPracticeResp practice
    {
      get { return _practice; }
      set { _practice = value; }
    }

    /// <summary>
    /// week wraps EndWeekMatchResp, whose info can itself be null, so a reader must check both
    /// levels.
    /// </summary>
    private EndWeekMatchResp _week = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"week", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndWeekMatchResp week
    {
      get { return _week; }
      set { _week = value; }
    }

    /// <summary>
    /// Keeps any fields a newer peer sends under tags not declared above, so re-serializing this
    /// object passes them on.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
