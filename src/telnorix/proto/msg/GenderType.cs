/*
 * Protobuf enum with a single member, GT_MALE, valued 1.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"GenderType")]
  public enum GenderType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"GT_MALE", Value=1)]
    GT_MALE = 1
  }

}
