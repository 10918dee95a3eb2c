/*
 * Describes one function condition as a protobuf-net message with six optional fields, tags 1 to
 * 6, each kept in a plain backing field behind a property. The id field here is a length-delimited
 * string rather than a varint number.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="FunctionConditionConfig")]
  public class FunctionConditionConfig : global::ProtoBuf.IExtensible
  {
    
    private string _id = "";
    private string _name = "";
    /// <summary>
    /// type is the only numeric field here; as a varint with DefaultValue 0, it is left out of the
    /// output whenever it is zero.
    /// </summary>
    private uint _type;
    /// <summary>
    /// param, lock_tip and unlock_tip are free text with "" defaults; no parsing or validation
    /// happens in this class.
    /// </summary>
    private string _param = "";
    private string _lock_tip = "";
    private string _unlock_tip = "";
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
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
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="lock_tip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lock_tip
    {
      get { return _lock_tip; }
      set { _lock_tip = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="unlock_tip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string unlock_tip
    {
      get { return _unlock_tip; }
      set { _unlock_tip = value; }
    }
    /// <summary>
    /// Gives protobuf-net the lazily created holder for fields whose tags are not 1 to 6, so such
    /// fields survive a read and rewrite.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
