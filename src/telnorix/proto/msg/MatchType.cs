/*
 * Lists match kinds numbered 1 to 14 with no gaps, each ProtoEnum Value equal to its C# value.
 * MT_NORMAL (1) is the start value and DefaultValue of MatchDetailData.match_type, so it is the
 * kind a reader gets when field 4 is missing.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"MatchType")]
  public enum MatchType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MT_NORMAL", Value=1)]
    MT_NORMAL = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_1V1PLUS", Value=2)]
    MT_1V1PLUS = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_BLOCK_STORM", Value=3)]
    MT_BLOCK_STORM = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_REBOUND_STORM", Value=4)]
    MT_REBOUND_STORM = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_MASSBALL", Value=5)]
    MT_MASSBALL = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_GRABZONE", Value=6)]
    MT_GRABZONE = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_GRABPOINT", Value=7)]
    MT_GRABPOINT = 7,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_BULLFIGHT", Value=8)]
    MT_BULLFIGHT = 8,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_NEWPLAYER", Value=9)]
    MT_NEWPLAYER = 9,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_SPECALTRIN", Value=10)]
    MT_SPECALTRIN = 10,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_SKILLGUIDE", Value=11)]
    MT_SKILLGUIDE = 11,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_GAMEGUIDE1ON1", Value=12)]
    MT_GAMEGUIDE1ON1 = 12,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_FREEPRACTICE", Value=13)]
    MT_FREEPRACTICE = 13,

    /// <summary>
    /// The last member is 14; unlike LeagueType, this enum has no trailing MAX member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MT_ULTIMATE21", Value=14)]
    MT_ULTIMATE21 = 14
  }

}
