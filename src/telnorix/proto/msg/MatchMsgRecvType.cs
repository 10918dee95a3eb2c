/*
 * Declares no members; its default value is 0, which has no name.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"MatchMsgRecvType")]
  public enum MatchMsgRecvType
  {
  }

}
