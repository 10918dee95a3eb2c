/*
 * Request for leaving a match: it names the account, session and room, states the match kind,
 * league kind and how the match ended, and can carry a client time string plus optional per-mode
 * sub-messages (team_data, career, practice, practice_pve). Scalar fields read back as their
 * initializer values when absent, and unknown fields are kept in extensionObject.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitGameReq")]
  public class ExitGameReq : global::ProtoBuf.IExtensible
  {
    private string _acc_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }

    private string _session_id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string session_id
    {
      get { return _session_id; }
      set { _session_id = value; }
    }

    private string _room_id = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }

    /// <summary>
    /// The initializer makes MT_NORMAL the value both for a new object and for a message without
    /// field 4; because DefaultValue matches it, MT_NORMAL is not written, so a receiver cannot
    /// tell "sent" from "absent".
    /// </summary>
    private MatchType _match_type = MatchType.MT_NORMAL;
    /// <summary>
    /// Enums are written as varints of their integer value, so the peer must share the same
    /// numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MatchType.MT_NORMAL)]
    public MatchType match_type
    {
      get { return _match_type; }
      set { _match_type = value; }
    }

    private LeagueType _league_type = LeagueType.LT_CAREER;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"league_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LeagueType.LT_CAREER)]
    public LeagueType league_type
    {
      get { return _league_type; }
      set { _league_type = value; }
    }

    /// <summary>
    /// EMT_END (1) is the default, so an ordinary end costs no bytes on the wire, while any other
    /// ExitMatchType such as EMT_OFFLINE (5) is written as key 0x30 followed by 0x05.
    /// </summary>
    private ExitMatchType _exit_type = ExitMatchType.EMT_END;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"exit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ExitMatchType.EMT_END)]
    public ExitMatchType exit_type
    {
      get { return _exit_type; }
      set { _exit_type = value; }
    }

    /// <summary>
    /// client_time is a free string; nothing here parses it or checks its format.
    /// </summary>
    private string _client_time = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_time
    {
      get { return _client_time; }
      set { _client_time = value; }
    }

    /// <summary>
    /// Sub-messages default to null and a null member is skipped when writing; nothing here stops
    /// several of them from being set at once.
    /// </summary>
    private TeamMatchData _team_data = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"team_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TeamMatchData team_data
    {
      get { return _team_data; }
      set { _team_data = value; }
    }

    /// <summary>
    /// Reading a message without field 9 leaves career null, so consumers must null-check it before
    /// use.
    /// </summary>
    private EndCareerReq _career = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndCareerReq career
    {
      get { return _career; }
      set { _career = value; }
    }

    private EndPractice _practice = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"practice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndPractice practice
    {
      get { return _practice; }
      set { _practice = value; }
    }

    private EndPracticePve _practice_pve = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"practice_pve", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EndPracticePve practice_pve
    {
      get { return _practice_pve; }
      set { _practice_pve = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
