/*
 * Four area codes, 0 to 3, written on the wire as their numbers. eNear, at 0, is the enum's
 * default value.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"Area")]
  public enum Area
  {
    [global::ProtoBuf.ProtoEnum(Name=@"eNear", Value=0)]
    eNear = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"eMiddle", Value=1)]
    eMiddle = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"eFar", Value=2)]
    eFar = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"eSpecial", Value=3)]
    eSpecial = 3
  }

}
