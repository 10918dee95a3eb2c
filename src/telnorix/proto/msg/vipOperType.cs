/*
 * Numbers VIP purchase kinds 1 to 3 for protobuf-net, and the contract Name repeats the lowercase
 * type name exactly.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"vipOperType")]
  public enum vipOperType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"BUY_HP", Value=1)]
    BUY_HP = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"BUY_GOLD", Value=2)]
    BUY_GOLD = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"BUY_GIFT", Value=3)]
    BUY_GIFT = 3
  }

}
