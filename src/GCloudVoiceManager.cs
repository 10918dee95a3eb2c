/*
 * Holds static voice-chat state and works out which voice room a player joins. Only a normal match
 * in a room league keeps the base id, so both sides share one room; every other league or match
 * type gets separate Home and Away rooms.
 */
using FairyGUI;
using telnorix.proto.config;
using telnorix.proto.msg;
using telnorix.proto.vsdata;
using System.Collections.Generic;
using UnityEngine;

public class GCloudVoiceManager
{
    public static bool isJoinedVoice { get; private set; }
    public static bool MicEnable { get { return true; } set { } }
    public static bool SpeakerEnable { get { return true; } set { } }

    public static int JoinRoom(string voideId, int msTimeout = 15000)
    {
        return 0;
    }
    public static int QuitRoom()
    {
        return 0;
    }
    public static int JoinRoom(List<string> userAccountIds, int msTimeout = 15000)
    {
        return 0;
    }
    public static void Init(string openId, bool enableLog = false)
    {

    }

    public static void JoinRoomByCachedName(string roomId)
    {
       
    }
    static void OnJoinRoomComplete()
    {

    }


    static void OnQuitRoomComplete()
    {

    }
    public static string GetVoiceRoomId(string baseRoomId, bool isHome, LeagueType ltype, MatchType mType)
    {
        // Both conditions must hold for the shared room; a normal match in any other league still
        // splits by side.
        if (ltype == LeagueType.LT_ROOM && mType == MatchType.MT_NORMAL)
            return baseRoomId;
        string dir  = isHome ? "Home" : "Away";
        // The side is appended with no separator, so base "R1" with isHome false gives "R1Away".
        string voiceRoomId = baseRoomId + dir;
        return voiceRoomId;
    }
    static void SyncCloudVoiceState()
    {
        
    }

    private static void OnSyncCloudVoiceState(Pack pack)
    {
        
    }
}
