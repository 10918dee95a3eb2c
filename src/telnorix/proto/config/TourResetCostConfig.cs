/*
 * Holds reset_time, id and value as a protobuf-net message of three optional uint varints, tags 1
 * to 3, each omitted from the output when zero.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TourResetCostConfig")]
  public class TourResetCostConfig : global::ProtoBuf.IExtensible
  {
    
    private uint _reset_time;
    private uint _id;
    private uint _value;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="reset_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reset_time
    {
      get { return _reset_time; }
      set { _reset_time = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint value
    {
      get { return _value; }
      // Inside this setter the name value means the implicit setter parameter, not the property.
      // The line therefore stores the incoming number in _value rather than calling the property
      // again.
      set { _value = value; }
    }
    /// <summary>
    /// Returns the extension store for unknown tags, created only when asked.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
