/*
 * Bundles the trace of one match: a version string, the match's MatchDetailData, the exit request
 * and response, and three repeated lists of role attributes, player info and trace entries. The
 * nested messages at fields 2 to 4 are null until set and left out when null. The lists at fields
 * 5 to 7 are readonly, appended to on read and written in list order.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchTraceData")]
  public class MatchTraceData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 is a string that starts as "" and is left out when empty, so a reader cannot tell an
    /// empty version from a missing one.
    /// </summary>
    private string _version = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }

    /// <summary>
    /// The same MatchDetailData type that MatchReplayData embeds, here under tag 2 instead of 1.
    /// </summary>
    private MatchDetailData _detail_data = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"detail_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchDetailData detail_data
    {
      get { return _detail_data; }
      set { _detail_data = value; }
    }

    /// <summary>
    /// exit_game and exit_game_resp are separate fields 3 and 4, so a trace can hold the request,
    /// the response, both or neither.
    /// </summary>
    private ExitGameReq _exit_game = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exit_game", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ExitGameReq exit_game
    {
      get { return _exit_game; }
      set { _exit_game = value; }
    }

    private ExitGameResp _exit_game_resp = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exit_game_resp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ExitGameResp exit_game_resp
    {
      get { return _exit_game_resp; }
      set { _exit_game_resp = value; }
    }

    /// <summary>
    /// Repeated field 5. Each RoleAttrs is its own nested message with its own tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RoleAttrs> _attr_data = new global::System.Collections.Generic.List<RoleAttrs>();
    [global::ProtoBuf.ProtoMember(5, Name=@"attr_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoleAttrs> attr_data
    {
      get { return _attr_data; }
    }

    /// <summary>
    /// Each entry carries its own index field, which is kept apart from its position in this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MatchTracePlayerInfo> _players = new global::System.Collections.Generic.List<MatchTracePlayerInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchTracePlayerInfo> players
    {
      get { return _players; }
    }

    /// <summary>
    /// trace_data is repeated field 7. Entries are written one by one, each as its own nested
    /// message preceded by a field 7 tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MatchTraceEntry> _trace_data = new global::System.Collections.Generic.List<MatchTraceEntry>();
    [global::ProtoBuf.ProtoMember(7, Name=@"trace_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchTraceEntry> trace_data
    {
      get { return _trace_data; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
