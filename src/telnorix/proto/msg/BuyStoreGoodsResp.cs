/*
 * Answers a store purchase with three protobuf fields: a store_id (field 1), the purchase lines as
 * BuyStoreGoodsInfo entries (field 2), and a goods_list of StoreGoodsInfo entries (field 3).
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyStoreGoodsResp")]
  public class BuyStoreGoodsResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The default is ST_OUTLETS rather than a zero literal. A store_id equal to ST_OUTLETS is not
    /// written, and a message that lacks field 1 reads back as ST_OUTLETS.
    /// </summary>
    private StoreType _store_id = StoreType.ST_OUTLETS;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"store_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(StoreType.ST_OUTLETS)]
    public StoreType store_id
    {
      get { return _store_id; }
      set { _store_id = value; }
    }

    /// <summary>
    /// Getter-only repeated field; each BuyStoreGoodsInfo is written as its own length-prefixed
    /// entry under tag 2, in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuyStoreGoodsInfo> _info = new global::System.Collections.Generic.List<BuyStoreGoodsInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuyStoreGoodsInfo> info
    {
      get { return _info; }
    }

    /// <summary>
    /// Like info, this list is getter-only and is written element by element under tag 3; an empty
    /// list adds no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StoreGoodsInfo> _goods_list = new global::System.Collections.Generic.List<StoreGoodsInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StoreGoodsInfo> goods_list
    {
      get { return _goods_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
