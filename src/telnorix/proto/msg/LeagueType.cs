/*
 * Enumerates league kinds with wire numbers 1 to 12 and no gaps, and each ProtoEnum Value equals
 * the C# value, so the number written is the number stored. No member is 0, so default(LeagueType)
 * is not a named member, and MatchDetailData sets its field to LT_CAREER explicitly.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"LeagueType")]
  public enum LeagueType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"LT_CAREER", Value=1)]
    LT_CAREER = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_CHALLENGE", Value=2)]
    LT_CHALLENGE = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_PRACTISE", Value=3)]
    LT_PRACTISE = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_REGULAR", Value=4)]
    LT_REGULAR = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_QUALIFYING", Value=5)]
    LT_QUALIFYING = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_ROOM", Value=6)]
    LT_ROOM = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_ENTERTAINMENT", Value=7)]
    LT_ENTERTAINMENT = 7,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_CLONEFIGHT", Value=8)]
    LT_CLONEFIGHT = 8,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_WEEKMATCH", Value=9)]
    LT_WEEKMATCH = 9,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_MONTHMATCH", Value=10)]
    LT_MONTHMATCH = 10,

    [global::ProtoBuf.ProtoEnum(Name=@"LT_TEMPMATCH", Value=11)]
    LT_TEMPMATCH = 11,

    /// <summary>
    /// LT_MAX is one above the last other member, 11, so it can bound a loop or array over the
    /// values 1 to 11.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"LT_MAX", Value=12)]
    LT_MAX = 12
  }

}
