/*
 * Builds the match sounds table from the "MatchSound" file, keyed by sound event. The constructor
 * registers ReadConfig, which rebuilds the whole table on each read. Each row's sound cells become
 * items that pair a sound id with an optional delay.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// 比赛音效配置: the sounds of each match sound event of "MatchSound". match_types lists the
/// MatchType values it plays in ("1&4"), sounds and narrator_sounds are "soundId:delay&..." with
/// the delay in seconds.
/// </summary>
public class MatchSoundConfig : ConfigBase
{
    public Dictionary<int, MatchSound> matchSounds = new Dictionary<int, MatchSound>();
    string name = "MatchSound";

    public MatchSoundConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        // Clearing first means a reread drops events that are no longer in the file.
        matchSounds.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            MatchSound sound = new MatchSound();
            sound.soundEvent = row.Int("sound_event");
            sound.priority = row.UInt("priority");
            foreach (uint type in row.UInts("match_types"))
            {
                sound.matchTypes.Add((MatchType)type);
            }
            sound.sounds = ReadItems(row.Strs("sounds"));
            sound.narrator_sounds = ReadItems(row.Strs("narrator_sounds"));
            // A later row with the same event replaces the earlier one.
            matchSounds[sound.soundEvent] = sound;
        }
    }

    static List<MatchSound.Item> ReadItems(List<string> cells)
    {
        List<MatchSound.Item> items = new List<MatchSound.Item>();
        foreach (string cell in cells)
        {
            string[] parts = cell.Split(':');
            MatchSound.Item item = new MatchSound.Item { soundId = parts[0] };
            // A cell with no colon keeps the item's default delay. For example, "7:2" gives sound
            // id "7" with a delay parsed from "2".
            if (parts.Length > 1)
            {
                IM.Number.TryParse(parts[1], out item.fLag);
            }
            items.Add(item);
        }
        return items;
    }
}
