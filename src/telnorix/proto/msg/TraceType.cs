/*
 * Names seventeen trace kinds, numbered 1 to 17 with no gaps, for use as a protobuf-net enum
 * field.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"TraceType")]
  public enum TraceType
  {
    /// <summary>
    /// The numbers, not the names, go on the wire. Renumbering a member changes how stored or sent
    /// values read back, and a received number outside 1 to 17 has no member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RandomSeed", Value=1)]
    RandomSeed = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"AccIDSeq", Value=2)]
    AccIDSeq = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"OpeningShowIndex", Value=3)]
    OpeningShowIndex = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"TurnInput", Value=4)]
    TurnInput = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"AccountOffline", Value=5)]
    AccountOffline = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"AccountReconnect", Value=6)]
    AccountReconnect = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"HedgingCalc", Value=7)]
    HedgingCalc = 7,

    [global::ProtoBuf.ProtoEnum(Name=@"DunkRate1", Value=8)]
    DunkRate1 = 8,

    [global::ProtoBuf.ProtoEnum(Name=@"ExitGameResp", Value=9)]
    ExitGameResp = 9,

    [global::ProtoBuf.ProtoEnum(Name=@"BallOwner", Value=10)]
    BallOwner = 10,

    [global::ProtoBuf.ProtoEnum(Name=@"SkillResult", Value=11)]
    SkillResult = 11,

    [global::ProtoBuf.ProtoEnum(Name=@"ShootRate", Value=12)]
    ShootRate = 12,

    [global::ProtoBuf.ProtoEnum(Name=@"SwitchRole", Value=13)]
    SwitchRole = 13,

    [global::ProtoBuf.ProtoEnum(Name=@"RandomValue", Value=14)]
    RandomValue = 14,

    [global::ProtoBuf.ProtoEnum(Name=@"MatchState", Value=15)]
    MatchState = 15,

    [global::ProtoBuf.ProtoEnum(Name=@"PlayerState", Value=16)]
    PlayerState = 16,

    /// <summary>
    /// Goal, at 17, is the highest value, so a new kind needs a number not yet used. No member has
    /// 0, so default(TraceType) is unnamed.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Goal", Value=17)]
    Goal = 17
  }

}
