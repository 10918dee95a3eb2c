/*
 * Reads the "SkillEffect" table into skillEffectItems, one SkillEffectData per row keyed by its
 * id; the constructor registers ReadConfig as the reader for that table.
 */
using System.Collections.Generic;

/// <summary>
/// The effects skills play, by effect id.
/// </summary>
public class SkillConfig : ConfigBase
{
    private string name = "SkillEffect";
    public Dictionary<uint, SkillEffectData> skillEffectItems = new Dictionary<uint, SkillEffectData>();

    public SkillConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        // Cleared first so that a reread replaces the whole table instead of mixing old and new
        // rows.
        skillEffectItems.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            SkillEffectData data = new SkillEffectData();
            data.id = row.UInt("id");
            data.effectRes = row.Str("effect_res");
            data.playBackType = row.UInt("play_back_type");
            data.tagPointOwner = row.UInt("tag_point_owner");
            data.tagPoints = row.Strs("tag_points");
            data.moveWithTagPoint = row.UInt("move_with_tag_point");
            data.startFrame = row.UInt("start_frame");
            data.endFrame = row.UInt("end_frame");
            // Assigning through the indexer rather than Add means a repeated id keeps the last row
            // instead of throwing.
            skillEffectItems[data.id] = data;
        }
    }
}
