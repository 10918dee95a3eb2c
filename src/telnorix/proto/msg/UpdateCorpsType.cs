/*
 * Gives protobuf-net the wire values 1 and 2 for the two refusal outcomes of a corps update.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"UpdateCorpsType")]
  public enum UpdateCorpsType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"UCT_REFUSED", Value=1)]
    UCT_REFUSED = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"UCT_INVITE_REFUSED", Value=2)]
    UCT_INVITE_REFUSED = 2
  }

}
