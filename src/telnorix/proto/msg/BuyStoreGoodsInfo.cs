/*
 * Describes one purchase line as a pos and a num, both unsigned varints at fields 1 and 2.
 * BuyStoreGoodsResp holds these in a list.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyStoreGoodsInfo")]
  public class BuyStoreGoodsInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Zero is the default, so a pos of 0 is dropped on write and a reader cannot tell it from a
    /// missing pos. The num field behaves the same way.
    /// </summary>
    private uint _pos = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    private uint _num = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
