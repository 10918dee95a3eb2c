/*
 * Defines one guide entry as a protobuf-net message with twelve optional fields, tags 1 to 12,
 * mixing varint uints and length-delimited strings. first_step, end_step, next_module and
 * restart_step are only stored numbers. No ordering between them, such as first_step not exceeding
 * end_step, is checked here, so any such rule must hold in whatever fills or reads these entries.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GuideConfig")]
  public class GuideConfig : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// All twelve tags are below 16, so each field key costs a single byte on the wire.
    /// </summary>
    private uint _id;
    private string _ui_name = "";
    /// <summary>
    /// type is a string here, not a number. param, link_id and skip_param are also strings whose
    /// format this class does not interpret.
    /// </summary>
    private string _type = "";
    private string _param = "";
    /// <summary>
    /// Step and module numbers start at 0. Because 0 equals the DefaultValue, a stored 0 is omitted
    /// on write and reads back as 0, indistinguishable from an unset step.
    /// </summary>
    private uint _first_step;
    private uint _end_step;
    private string _link_id = "";
    private uint _next_module;
    /// <summary>
    /// skip_condition is numeric while its companion skip_param is text; the two are stored
    /// independently with nothing tying them together.
    /// </summary>
    private uint _skip_condition;
    private string _skip_param = "";
    private uint _award_pack;
    private uint _restart_step;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="ui_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ui_name
    {
      get { return _ui_name; }
      set { _ui_name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param
    {
      get { return _param; }
      set { _param = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="first_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint first_step
    {
      get { return _first_step; }
      set { _first_step = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="end_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_step
    {
      get { return _end_step; }
      set { _end_step = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="link_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string link_id
    {
      get { return _link_id; }
      set { _link_id = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="next_module", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_module
    {
      get { return _next_module; }
      set { _next_module = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="skip_condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skip_condition
    {
      get { return _skip_condition; }
      set { _skip_condition = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="skip_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string skip_param
    {
      get { return _skip_param; }
      set { _skip_param = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="award_pack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint award_pack
    {
      get { return _award_pack; }
      set { _award_pack = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="restart_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint restart_step
    {
      get { return _restart_step; }
      set { _restart_step = value; }
    }
    /// <summary>
    /// Returns the extension store protobuf-net uses for tags outside 1 to 12, creating it only
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
