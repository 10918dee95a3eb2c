/*
 * Pairs level with max_concurrent as a protobuf-net message with two optional uint fields, tags 1
 * and 2.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TrainingMaxConfig")]
  public class TrainingMaxConfig : global::ProtoBuf.IExtensible
  {
    
    private uint _level;
    /// <summary>
    /// A max_concurrent of 0 equals the default and is not serialized, so a reader sees 0 both for
    /// an explicit zero and for a missing value.
    /// </summary>
    private uint _max_concurrent;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="max_concurrent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_concurrent
    {
      get { return _max_concurrent; }
      set { _max_concurrent = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
