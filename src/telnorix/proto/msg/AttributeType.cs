/*
 * Four attribute kinds numbered from 1, not 0. As a result default(AttributeType) is 0 and matches
 * no named member.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"AttributeType")]
  public enum AttributeType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"BASIC", Value=1)]
    BASIC = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"HEDGING", Value=2)]
    HEDGING = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"HEDGINGLEVEL", Value=3)]
    HEDGINGLEVEL = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"HEDGINGMULT", Value=4)]
    HEDGINGMULT = 4
  }

}
