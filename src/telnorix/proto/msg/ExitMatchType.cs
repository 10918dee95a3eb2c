/*
 * Protobuf enum listing the ways a match can be left, numbered 1 to 7; it has no 0, so the classes
 * that use it set EMT_END as their default explicitly.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"ExitMatchType")]
  public enum ExitMatchType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"EMT_END", Value=1)]
    EMT_END = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"EMT_OFFLINE_END", Value=2)]
    EMT_OFFLINE_END = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"EMT_BLANK", Value=3)]
    EMT_BLANK = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"EMT_OTHER", Value=4)]
    EMT_OTHER = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"EMT_OFFLINE", Value=5)]
    EMT_OFFLINE = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"EMT_OPTION", Value=6)]
    EMT_OPTION = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"EMT_OVER_TIME_FAUL", Value=7)]
    EMT_OVER_TIME_FAUL = 7
  }

}
