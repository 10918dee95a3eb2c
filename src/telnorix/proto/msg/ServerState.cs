/*
 * Declares no named values; only the enum type itself is defined here.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"ServerState")]
  public enum ServerState
  {
  }

}
