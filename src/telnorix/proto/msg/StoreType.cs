/*
 * Four store kinds numbered 1 to 4. No member has the value 0, so default(StoreType) is a value
 * with no name.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"StoreType")]
  public enum StoreType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ST_OUTLETS", Value=1)]
    ST_OUTLETS = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"ST_ACTIVITY", Value=2)]
    ST_ACTIVITY = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"ST_GOAL_SHOW", Value=3)]
    ST_GOAL_SHOW = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"ST_FASHION", Value=4)]
    ST_FASHION = 4
  }

}
