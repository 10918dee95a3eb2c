/*
 * Marks a side as home (0) or away (1) in protobuf-net messages, and 0 is also default(TeamType).
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"TeamType")]
  public enum TeamType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"TT_HOME", Value=0)]
    TT_HOME = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"TT_AWAY", Value=1)]
    TT_AWAY = 1
  }

}
