/*
 * Protobuf enum of numbered error codes, grouped by prefix into login, account, match and cheat
 * cases, with values running from 1 to 17 without gaps.
 */
namespace telnorix.proto.msg
{
  /// <summary>
  /// No member has the value 0, so default(ErrorID), or 0 cast to ErrorID, is not a named member
  /// and needs handling as an unknown code.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ErrorID")]
  public enum ErrorID
  {
    /// <summary>
    /// Each ProtoEnum Value equals its C# constant, so the wire integer and the enum's numeric
    /// value match; changing one without the other would misread messages from peers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_SERVER_CLOSED", Value=1)]
    LOGIN_SERVER_CLOSED = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESOURCE_VERSION_ERROR", Value=2)]
    LOGIN_RESOURCE_VERSION_ERROR = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_SERVER_BUSY", Value=3)]
    LOGIN_SERVER_BUSY = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_ACCESS_TOKEN_FAILED", Value=4)]
    LOGIN_ACCESS_TOKEN_FAILED = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_QUEUE", Value=5)]
    LOGIN_QUEUE = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_SERVER_REPEAT", Value=6)]
    LOGIN_SERVER_REPEAT = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_EMPTY_CDKEY", Value=7)]
    LOGIN_EMPTY_CDKEY = 7,

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_LOADING", Value=8)]
    LOGIN_LOADING = 8,

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_GAME_OVER", Value=9)]
    LOGIN_GAME_OVER = 9,

    [global::ProtoBuf.ProtoEnum(Name=@"ACCOUNT_PROTECT", Value=10)]
    ACCOUNT_PROTECT = 10,

    [global::ProtoBuf.ProtoEnum(Name=@"ACCOUNT_FROZEN", Value=11)]
    ACCOUNT_FROZEN = 11,

    [global::ProtoBuf.ProtoEnum(Name=@"MATCH_CHECK_DATA_INVALID", Value=12)]
    MATCH_CHECK_DATA_INVALID = 12,

    [global::ProtoBuf.ProtoEnum(Name=@"MATCH_CLIENT_VERSION_INVALID", Value=13)]
    MATCH_CLIENT_VERSION_INVALID = 13,

    [global::ProtoBuf.ProtoEnum(Name=@"MATCH_TIMEOUT", Value=14)]
    MATCH_TIMEOUT = 14,

    [global::ProtoBuf.ProtoEnum(Name=@"MATCH_LOSE", Value=15)]
    MATCH_LOSE = 15,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_CHEAT_KICK", Value=16)]
    ERR_CHEAT_KICK = 16,

    /// <summary>
    /// Last member: a new code would take the next free value, 18, and existing numbers must stay
    /// unchanged so peers still decode them the same way.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ERR_CHEAT_OTHER_PLAYER", Value=17)]
    ERR_CHEAT_OTHER_PLAYER = 17
  }

}
