/*
 * Carries times, consume_type and consume_value as a protobuf-net message of three optional uint
 * fields, tags 1 to 3, each dropped from the output when zero.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TourBuyTimesConfig")]
  public class TourBuyTimesConfig : global::ProtoBuf.IExtensible
  {
    
    private uint _times;
    private uint _consume_type;
    /// <summary>
    /// A uint varint spends one byte per 7 bits, so consume_value ranges from 0, which is not
    /// written, up to 4294967295, which needs five bytes.
    /// </summary>
    private uint _consume_value;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint times
    {
      get { return _times; }
      set { _times = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="consume_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint consume_type
    {
      get { return _consume_type; }
      set { _consume_type = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="consume_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint consume_value
    {
      get { return _consume_value; }
      set { _consume_value = value; }
    }
    /// <summary>
    /// Returns the holder for tags other than 1 to 3, so unknown fields survive a read and rewrite.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
