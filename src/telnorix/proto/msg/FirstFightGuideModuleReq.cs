/*
 * Request carrying one unsigned sub_id under protobuf field 1; at 0 the field is omitted, so an
 * empty body and a sub_id of 0 decode the same way.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstFightGuideModuleReq")]
  public class FirstFightGuideModuleReq : global::ProtoBuf.IExtensible
  {
    private uint _sub_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sub_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sub_id
    {
      get { return _sub_id; }
      set { _sub_id = value; }
    }

    /// <summary>
    /// Fields from a peer that this class does not declare are stored here rather than dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
