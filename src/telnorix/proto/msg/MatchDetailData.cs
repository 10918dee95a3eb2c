/*
 * Describes one match as nineteen protobuf fields: identifying strings, league and match kinds,
 * numeric settings, a server address, two player lists and an optional nested diffData.
 * MatchReplayData and MatchTraceData each embed one as a nested message, so changing a tag or type
 * here changes what both of them read and write. Single values are skipped on write when they
 * equal their DefaultValue. Lists are appended to in place on read, and unknown fields are held in
 * the extension object.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchDetailData")]
  public class MatchDetailData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. session_id and room_id are both strings that default to "", so an unset id and an
    /// empty id look the same after a round trip.
    /// </summary>
    private string _session_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string session_id
    {
      get { return _session_id; }
      set { _session_id = value; }
    }

    private string _room_id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }

    /// <summary>
    /// Starts at LT_CAREER rather than default(LeagueType), which would be 0 and not a LeagueType
    /// member. Because LT_CAREER is also the DefaultValue, a career league is never written, and it
    /// is what a reader gets when field 3 is missing.
    /// </summary>
    private LeagueType _league_type = LeagueType.LT_CAREER;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LeagueType.LT_CAREER)]
    public LeagueType league_type
    {
      get { return _league_type; }
      set { _league_type = value; }
    }

    /// <summary>
    /// Follows the same pattern as league_type: MT_NORMAL (1) is both the start value and the
    /// DefaultValue, so normal matches omit field 4.
    /// </summary>
    private MatchType _match_type = MatchType.MT_NORMAL;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MatchType.MT_NORMAL)]
    public MatchType match_type
    {
      get { return _match_type; }
      set { _match_type = value; }
    }

    /// <summary>
    /// Fields 5 to 11 are uints encoded as varints. A value under 128 takes one byte, and 0 takes
    /// none because it is skipped.
    /// </summary>
    private uint _game_mode_id = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"game_mode_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint game_mode_id
    {
      get { return _game_mode_id; }
      set { _game_mode_id = value; }
    }

    private uint _scene_id = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint scene_id
    {
      get { return _scene_id; }
      set { _scene_id = value; }
    }

    /// <summary>
    /// match_time has no unit stated in this code; like its neighbours, it is left out when 0.
    /// </summary>
    private uint _match_time = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"match_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint match_time
    {
      get { return _match_time; }
      set { _match_time = value; }
    }

    /// <summary>
    /// update_interval of 0 is indistinguishable from a missing field; both read back as 0.
    /// </summary>
    private uint _update_interval = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"update_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint update_interval
    {
      get { return _update_interval; }
      set { _update_interval = value; }
    }

    /// <summary>
    /// A seed of 0 is not written, yet it reads back as 0 because of the field initializer, so
    /// every value from 0 to 4294967295 survives a round trip.
    /// </summary>
    private uint _random_seed = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"random_seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint random_seed
    {
      get { return _random_seed; }
      set { _random_seed = value; }
    }

    /// <summary>
    /// isPvP and enable_trace are uints, not bools, so any nonzero value survives the round trip
    /// unchanged. The code here gives no meaning to values above 1.
    /// </summary>
    private uint _isPvP = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isPvP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint isPvP
    {
      get { return _isPvP; }
      set { _isPvP = value; }
    }

    private uint _enable_trace = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"enable_trace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint enable_trace
    {
      get { return _enable_trace; }
      set { _enable_trace = value; }
    }

    /// <summary>
    /// Fields 12 to 14 are separate. game_ip is text, while game_port and game_protocol are uints,
    /// so a port such as 7000 is encoded as a two-byte varint, and nothing here limits it to 65535.
    /// </summary>
    private string _game_ip = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"game_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string game_ip
    {
      get { return _game_ip; }
      set { _game_ip = value; }
    }

    private uint _game_port = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"game_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint game_port
    {
      get { return _game_port; }
      set { _game_port = value; }
    }

    private uint _game_protocol = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"game_protocol", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint game_protocol
    {
      get { return _game_protocol; }
      set { _game_protocol = value; }
    }

    /// <summary>
    /// The only ulong field. As a varint it takes up to ten bytes; for example, a relay_id of 2^63
    /// or more needs all ten.
    /// </summary>
    private ulong _relay_id = default(ulong);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"relay_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong relay_id
    {
      get { return _relay_id; }
      set { _relay_id = value; }
    }

    /// <summary>
    /// Field 16 is a plain string and is encoded like every other string here. It is included
    /// whenever it is not empty, including when this message is nested in replay or trace data.
    /// </summary>
    private string _secret_key = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"secret_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string secret_key
    {
      get { return _secret_key; }
      set { _secret_key = value; }
    }

    /// <summary>
    /// Repeated field 17 holds PlayerData entries as nested messages. The list is readonly and
    /// getter-only, so reading appends to it, and merging into an instance that already has players
    /// adds to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerData> _role_players = new global::System.Collections.Generic.List<PlayerData>();
    [global::ProtoBuf.ProtoMember(17, Name=@"role_players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerData> role_players
    {
      get { return _role_players; }
    }

    /// <summary>
    /// Repeated field 18 is held separately from role_players, so the two lists keep their own
    /// order and counts.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NpcPlayerData> _npc_players = new global::System.Collections.Generic.List<NpcPlayerData>();
    [global::ProtoBuf.ProtoMember(18, Name=@"npc_players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NpcPlayerData> npc_players
    {
      get { return _npc_players; }
    }

    /// <summary>
    /// Null by default, and with a DefaultValue of null it is left out when unset, so a reader sees
    /// null for a missing field 19. An instance that is set is written as an empty nested message,
    /// even though MatchDiffDetailData has no members.
    /// </summary>
    private MatchDiffDetailData _diffData = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"diffData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchDiffDetailData diffData
    {
      get { return _diffData; }
      set { _diffData = value; }
    }

    /// <summary>
    /// Holds fields the nineteen members do not map to, so they are carried along when this message
    /// is written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
