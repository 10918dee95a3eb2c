/*
 * Lists position codes PT_NONE through PT_C as 0 to 5 for the protobuf wire, where each is sent as
 * its integer value.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"PositionType")]
  public enum PositionType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"PT_NONE", Value=0)]
    PT_NONE = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"PT_PG", Value=1)]
    PT_PG = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"PT_SG", Value=2)]
    PT_SG = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"PT_SF", Value=3)]
    PT_SF = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"PT_PF", Value=4)]
    PT_PF = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"PT_C", Value=5)]
    PT_C = 5,

    /// <summary>
    /// PT_TOTAL's value of 6 equals the number of members declared before it, so it can bound loops
    /// or arrays over PT_NONE to PT_C.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PT_TOTAL", Value=6)]
    PT_TOTAL = 6
  }

}
