/*
 * Enumerates nine animation type codes, 0 through 8. Their protobuf wire values equal their C#
 * values, so a stored number maps straight to a member.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"AnimType")]
  public enum AnimType
  {
    /// <summary>
    /// Value 0 is also the C# default for the enum, so an unset AnimType field holds N_TYPE_0.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_0", Value=0)]
    N_TYPE_0 = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_1", Value=1)]
    N_TYPE_1 = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_2", Value=2)]
    N_TYPE_2 = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_3", Value=3)]
    N_TYPE_3 = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_4", Value=4)]
    N_TYPE_4 = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_5", Value=5)]
    N_TYPE_5 = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_6", Value=6)]
    N_TYPE_6 = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_7", Value=7)]
    N_TYPE_7 = 7,

    [global::ProtoBuf.ProtoEnum(Name=@"N_TYPE_8", Value=8)]
    N_TYPE_8 = 8
  }

}
