/*
 * Three movement states numbered 0 to 2; eMT_Stand is 0, and so is default(MoveType).
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"MoveType")]
  public enum MoveType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"eMT_Stand", Value=0)]
    eMT_Stand = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"eMT_Defense", Value=1)]
    eMT_Defense = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"eMT_Boxout", Value=2)]
    eMT_Boxout = 2
  }

}
