/*
 * Maps tattoo operations to the integer values protobuf-net writes on the wire, numbered from 2
 * upward with nothing at 0 or 1.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"TattooOperationType")]
  public enum TattooOperationType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"TOT_EQUIP", Value=2)]
    TOT_EQUIP = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"TOT_UNEQUIP", Value=3)]
    TOT_UNEQUIP = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"TOT_UPGRADE", Value=4)]
    TOT_UPGRADE = 4
  }

}
