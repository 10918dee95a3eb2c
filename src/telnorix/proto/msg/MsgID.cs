/*
 * Numbers each message kind on the wire: ids 1 to 25 run without a gap, then the numbering jumps
 * to 41 to 43. Request and response ids are not always adjacent: VerifyCDKeyRespID is 2 while
 * VerifyCDKeyReqID is 25, whereas ExitGameReqID and ExitGameRespID are 22 and 23. Several names
 * match message classes, such as LoginPushPopConfigReq, InstructionReq, InstructionBroadcast and
 * NetworkFlowLogInfo. No member is 0, so default(MsgID) has no name.
 */
namespace telnorix.proto.msg
{
  [global::ProtoBuf.ProtoContract(Name=@"MsgID")]
  public enum MsgID
  {
    [global::ProtoBuf.ProtoEnum(Name=@"HeartbeatID", Value=1)]
    HeartbeatID = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"VerifyCDKeyRespID", Value=2)]
    VerifyCDKeyRespID = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"NetworkFlowLogInfoID", Value=3)]
    NetworkFlowLogInfoID = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"LoginPushPopConfigReqID", Value=4)]
    LoginPushPopConfigReqID = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"LoginPushPopConfigRespID", Value=5)]
    LoginPushPopConfigRespID = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"MatchInfoID", Value=6)]
    MatchInfoID = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"SelectFightRoleID", Value=7)]
    SelectFightRoleID = 7,

    [global::ProtoBuf.ProtoEnum(Name=@"NotifyEntryPrepareRespID", Value=8)]
    NotifyEntryPrepareRespID = 8,

    [global::ProtoBuf.ProtoEnum(Name=@"NotifyDestroyRoomID", Value=9)]
    NotifyDestroyRoomID = 9,

    [global::ProtoBuf.ProtoEnum(Name=@"QualifyingGameOverID", Value=10)]
    QualifyingGameOverID = 10,

    [global::ProtoBuf.ProtoEnum(Name=@"NotifyGameStartID", Value=11)]
    NotifyGameStartID = 11,

    [global::ProtoBuf.ProtoEnum(Name=@"EnterGameSrvReqID", Value=12)]
    EnterGameSrvReqID = 12,

    [global::ProtoBuf.ProtoEnum(Name=@"EnterGameSrvRespID", Value=13)]
    EnterGameSrvRespID = 13,

    [global::ProtoBuf.ProtoEnum(Name=@"GameBeginReqID", Value=14)]
    GameBeginReqID = 14,

    [global::ProtoBuf.ProtoEnum(Name=@"GameBeginRespID", Value=15)]
    GameBeginRespID = 15,

    [global::ProtoBuf.ProtoEnum(Name=@"SecMatchStartID", Value=16)]
    SecMatchStartID = 16,

    [global::ProtoBuf.ProtoEnum(Name=@"InstructionReqID", Value=17)]
    InstructionReqID = 17,

    [global::ProtoBuf.ProtoEnum(Name=@"InstructionBroadcastID", Value=18)]
    InstructionBroadcastID = 18,

    [global::ProtoBuf.ProtoEnum(Name=@"NotifyOutSyncID", Value=19)]
    NotifyOutSyncID = 19,

    [global::ProtoBuf.ProtoEnum(Name=@"PVPLoadProgressBroadcastID", Value=20)]
    PVPLoadProgressBroadcastID = 20,

    [global::ProtoBuf.ProtoEnum(Name=@"FirstFightGuideModuleReqID", Value=21)]
    FirstFightGuideModuleReqID = 21,

    [global::ProtoBuf.ProtoEnum(Name=@"ExitGameReqID", Value=22)]
    ExitGameReqID = 22,

    [global::ProtoBuf.ProtoEnum(Name=@"ExitGameRespID", Value=23)]
    ExitGameRespID = 23,

    [global::ProtoBuf.ProtoEnum(Name=@"SecurityEndGameID", Value=24)]
    SecurityEndGameID = 24,

    /// <summary>
    /// VerifyCDKeyReqID is 25, far from its response at 2, so the response id is not always the
    /// request id plus one.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"VerifyCDKeyReqID", Value=25)]
    VerifyCDKeyReqID = 25,

    /// <summary>
    /// Ids 26 to 40 are unused. FrameReqID, FrameInfoID and PlayerInputReqID start at 41, so a
    /// table indexed directly by id needs 44 slots, 0 to 43.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FrameReqID", Value=41)]
    FrameReqID = 41,

    [global::ProtoBuf.ProtoEnum(Name=@"FrameInfoID", Value=42)]
    FrameInfoID = 42,

    [global::ProtoBuf.ProtoEnum(Name=@"PlayerInputReqID", Value=43)]
    PlayerInputReqID = 43
  }

}
