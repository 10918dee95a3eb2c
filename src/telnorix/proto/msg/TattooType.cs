/*
 * Lists tattoo slot kinds as protobuf-net enum values 1 through 6, with each Name matching its
 * member so the proto schema names line up.
 */
namespace telnorix.proto.msg
{
  /// <summary>
  /// Only the integer crosses the wire, so changing a Value changes what peers decode.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TattooType")]
  public enum TattooType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"TT_NECK", Value=1)]
    TT_NECK = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"TT_CHEST", Value=2)]
    TT_CHEST = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"TT_ARM", Value=3)]
    TT_ARM = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"TT_BACK", Value=4)]
    TT_BACK = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"TT_PIECE", Value=5)]
    TT_PIECE = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"TT_ALL", Value=6)]
    TT_ALL = 6
  }

}
