/*
 * Message with a single unsigned goods_id under protobuf field 1, plus storage for unknown fields
 * so they are passed on when the object is serialized again.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FashionSlotProto")]
  public class FashionSlotProto : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A goods_id of 0 equals the default and is not written.
    /// </summary>
    private uint _goods_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
