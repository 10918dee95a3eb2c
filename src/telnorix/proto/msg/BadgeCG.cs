/*
 * A protobuf enum contract that declares no named values at all.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"BadgeCG")]
  public enum BadgeCG
  {
  }

}
