/*
 * Holds one matching rule as a protobuf-net message of four uint fields, tags 1 to 4, all encoded
 * as varints and all omitted from the output when zero. score and score_high are independent
 * values; nothing here checks that one is not above the other.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MatchRegularConfig")]
  public class MatchRegularConfig : global::ProtoBuf.IExtensible
  {
    
    private uint _match_type;
    /// <summary>
    /// wait_time is kept as a raw uint with no unit conversion; a value such as 90 fits in one
    /// varint byte, while 200 takes two.
    /// </summary>
    private uint _wait_time;
    private uint _score;
    private uint _score_high;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint match_type
    {
      get { return _match_type; }
      set { _match_type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="wait_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint wait_time
    {
      get { return _wait_time; }
      set { _wait_time = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="score_high", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_high
    {
      get { return _score_high; }
      set { _score_high = value; }
    }
    /// <summary>
    /// Returns the extension store protobuf-net uses for unknown tags, creating it only when asked.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
