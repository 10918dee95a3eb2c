using System;
using System.Collections.Generic;
using System.Globalization;
using telnorix.proto.msg;

public class GameMode
{
    public uint id;
    public MatchType matchType;
    public LeagueType leagueType;
    public GameMatch.Level level;
    public uint time;
    public string scene;
    // The NPC that plays beside a role of a position, and the pools one NPC each is drawn from.
    public Dictionary<PositionType, uint> mappedNPC = new Dictionary<PositionType, uint>();
    public List<List<uint>> unmappedNPC = new List<List<uint>>();
    // The scores that give one, two and three stars (block storm), and the score that wins (bull fight).
    public List<uint> starScores = new List<uint>();
    public uint winScore;
}

/// <summary>
/// The game modes (match and league type, level, time, scene, NPCs) and the score bonus of
/// combos per match type.
/// </summary>
public class GameModeConfig : ConfigBase
{
    private Dictionary<uint, GameMode> gameModes = new Dictionary<uint, GameMode>();
    // Per match type: combo count -> bonus ratio, in file order.
    private Dictionary<MatchType, List<KeyValuePair<uint, float>>> comboBonus = new Dictionary<MatchType, List<KeyValuePair<uint, float>>>();

    public GameModeConfig()
    {
        RegisterFile("GameMode", ReadGameMode);
        RegisterFile("ComboBonus", ReadComboBonus);
    }

    /// <summary>
    /// mapped_npc is "position:npc&amp;position:npc"; unmapped_npc lists pools split by "|",
    /// each "npc&amp;npc".
    /// </summary>
    void ReadGameMode(string text)
    {
        gameModes.Clear();
        foreach (TabRow row in TabRow.Read("GameMode", text))
        {
            GameMode mode = new GameMode();
            mode.id = row.UInt("ID");
            mode.matchType = (MatchType)Enum.Parse(typeof(MatchType), row.Str("match_type"));
            mode.leagueType = (LeagueType)Enum.Parse(typeof(LeagueType), row.Str("league_type"));
            mode.level = (GameMatch.Level)Enum.Parse(typeof(GameMatch.Level), row.Str("level"));
            mode.time = row.UInt("time");
            mode.scene = row.Str("scene");
            mode.starScores = row.UInts("star_scores");
            mode.winScore = row.UInt("win_score");
            string mapped = row.Str("mapped_npc");
            if (mapped != string.Empty)
            {
                foreach (string item in mapped.Split('&'))
                {
                    string[] kv = item.Split(':');
                    mode.mappedNPC[(PositionType)uint.Parse(kv[0])] = uint.Parse(kv[1]);
                }
            }
            string unmapped = row.Str("unmapped_npc");
            if (unmapped != string.Empty)
            {
                foreach (string pool in unmapped.Split('|'))
                {
                    List<uint> ids = new List<uint>();
                    foreach (string id in pool.Split('&'))
                    {
                        ids.Add(uint.Parse(id));
                    }
                    mode.unmappedNPC.Add(ids);
                }
            }
            gameModes[mode.id] = mode;
        }
    }

    void ReadComboBonus(string text)
    {
        comboBonus.Clear();
        foreach (TabRow row in TabRow.Read("ComboBonus", text))
        {
            MatchType type = (MatchType)Enum.Parse(typeof(MatchType), row.Str("match_type"));
            float bonus;
            float.TryParse(row.Str("bonus"), NumberStyles.Float, CultureInfo.InvariantCulture, out bonus);
            List<KeyValuePair<uint, float>> list;
            if (!comboBonus.TryGetValue(type, out list))
            {
                list = new List<KeyValuePair<uint, float>>();
                comboBonus.Add(type, list);
            }
            list.Add(new KeyValuePair<uint, float>(row.UInt("combo"), bonus));
        }
    }

    /// <summary>
    /// Null for an unknown mode.
    /// </summary>
    public GameMode GetGameMode(uint id)
    {
        GameMode mode;
        gameModes.TryGetValue(id, out mode);
        return mode;
    }

    /// <summary>
    /// The bonus of the largest listed combo count not above combo; 0 below the first.
    /// </summary>
    public float GetComboBonus(MatchType type, long combo)
    {
        float bonus = 0f;
        uint best = 0;
        List<KeyValuePair<uint, float>> list;
        if (comboBonus.TryGetValue(type, out list))
        {
            foreach (KeyValuePair<uint, float> kv in list)
            {
                if (kv.Key <= combo && kv.Key >= best)
                {
                    best = kv.Key;
                    bonus = kv.Value;
                }
            }
        }
        return bonus;
    }
}
