/*
 * Describes one tour entry as a protobuf-net message with seventeen optional fields. Three
 * parallel groups of strings, npc1/quality1/quality_star1 and the same for 2 and 3, are separate
 * fields rather than a repeated list. Adding a fourth group therefore means new properties with
 * new tags. challenge_consume, win_awards, fail_awards and game_mode_id are plain uints, and the
 * class does not resolve them against any other table.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TourConfig")]
  public class TourConfig : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// id and level are varints that default to 0 and are dropped from the output at that value.
    /// </summary>
    private uint _id;
    private uint _level;
    /// <summary>
    /// attr_upper_limit and attr_lower_limit are strings, so no numeric comparison between them
    /// happens here; their content passes through unchanged.
    /// </summary>
    private string _attr_upper_limit = "";
    private string _attr_lower_limit = "";
    /// <summary>
    /// The npc and quality fields interleave their tags: npc1 is 5, quality1 is 6, npc2 7, quality2
    /// 8, npc3 9, quality3 10.
    /// </summary>
    private string _npc1 = "";
    private string _quality1 = "";
    private string _npc2 = "";
    private string _quality2 = "";
    private string _npc3 = "";
    private string _quality3 = "";
    /// <summary>
    /// challenge_consume through game_mode_id take tags 11 to 14, which still fit in one-byte keys.
    /// </summary>
    private uint _challenge_consume;
    private uint _win_awards;
    private uint _fail_awards;
    private uint _game_mode_id;
    /// <summary>
    /// The quality_star strings come last at tags 15 to 17. quality_star1 keeps a one-byte key (15
    /// &lt;&lt; 3 | 2 = 122), while quality_star2 and quality_star3 need two bytes (16 &lt;&lt; 3 |
    /// 2 = 130 and 17 &lt;&lt; 3 | 2 = 138).
    /// </summary>
    private string _quality_star1 = "";
    private string _quality_star2 = "";
    private string _quality_star3 = "";
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="attr_upper_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attr_upper_limit
    {
      get { return _attr_upper_limit; }
      set { _attr_upper_limit = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="attr_lower_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attr_lower_limit
    {
      get { return _attr_lower_limit; }
      set { _attr_lower_limit = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="npc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc1
    {
      get { return _npc1; }
      set { _npc1 = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="quality1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string quality1
    {
      get { return _quality1; }
      set { _quality1 = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="npc2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc2
    {
      get { return _npc2; }
      set { _npc2 = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="quality2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string quality2
    {
      get { return _quality2; }
      set { _quality2 = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="npc3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc3
    {
      get { return _npc3; }
      set { _npc3 = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="quality3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string quality3
    {
      get { return _quality3; }
      set { _quality3 = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="challenge_consume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint challenge_consume
    {
      get { return _challenge_consume; }
      set { _challenge_consume = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="win_awards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint win_awards
    {
      get { return _win_awards; }
      set { _win_awards = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="fail_awards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fail_awards
    {
      get { return _fail_awards; }
      set { _fail_awards = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="game_mode_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint game_mode_id
    {
      get { return _game_mode_id; }
      set { _game_mode_id = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="quality_star1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string quality_star1
    {
      get { return _quality_star1; }
      set { _quality_star1 = value; }
    }
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="quality_star2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string quality_star2
    {
      get { return _quality_star2; }
      set { _quality_star2 = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="quality_star3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string quality_star3
    {
      get { return _quality_star3; }
      set { _quality_star3 = value; }
    }
    /// <summary>
    /// Returns the holder for tags outside 1 to 17, created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
