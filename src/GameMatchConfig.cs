using System;
using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// 单机比赛配置: the offline matches of "GameMatch" by id: match type (MatchType name), scene,
/// length in seconds, the main role and the NPCs of each side ("npcId&npcId", in slot order).
/// </summary>
public class GameMatchConfig : ConfigBase
{
    public Dictionary<uint, GameMatchData> gameMatchDatas = new Dictionary<uint, GameMatchData>();
    string name = "GameMatch";

    public GameMatchConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        gameMatchDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            GameMatchData data = new GameMatchData();
            data.type = (MatchType)Enum.Parse(typeof(MatchType), row.Str("match_type"));
            data.sceneId = row.UInt("scene");
            data.matchTime = row.Number("time");
            data.mainRole = new GameMatch.Config.TeamMember { team = Team.Side.eHome, id = row.Str("main_role"), pos = 0 };
            AddMembers(data.npcList, row.UInts("home_npcs"), Team.Side.eHome, 1);
            AddMembers(data.npcList, row.UInts("away_npcs"), Team.Side.eAway, 0);
            gameMatchDatas[row.UInt("id")] = data;
        }
    }

    static void AddMembers(List<GameMatch.Config.TeamMember> list, List<uint> ids, Team.Side side, int firstPos)
    {
        for (int i = 0; i < ids.Count; ++i)
        {
            list.Add(new GameMatch.Config.TeamMember { team = side, id = ids[i].ToString(), pos = firstPos + i });
        }
    }
}
