/*
 * Plain data for one match: its type, scene id, time, main role, and two lists of NPC and remote
 * team members that start empty.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

public class GameMatchData
{
    public MatchType type;

    public uint sceneId;

    public IM.Number matchTime;

    public GameMatch.Config.TeamMember mainRole;

    public List<GameMatch.Config.TeamMember> npcList = new List<GameMatch.Config.TeamMember>();

    public List<GameMatch.Config.TeamMember> remoteList = new List<GameMatch.Config.TeamMember>();
}
