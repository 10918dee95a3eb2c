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
        skillEffectItems.Clear();
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows(name, text))
        {
            SkillEffectData data = new SkillEffectData();
            data.id = CommonFunction.GetUInt(row, "id");
            data.effectRes = CommonFunction.GetText(row, "effect_res");
            data.playBackType = CommonFunction.GetUInt(row, "play_back_type");
            data.tagPointOwner = CommonFunction.GetUInt(row, "tag_point_owner");
            string points = CommonFunction.GetText(row, "tag_points");
            if (points != string.Empty)
                data.tagPoints.AddRange(points.Split('&'));
            data.moveWithTagPoint = CommonFunction.GetUInt(row, "move_with_tag_point");
            data.startFrame = CommonFunction.GetUInt(row, "start_frame");
            data.endFrame = CommonFunction.GetUInt(row, "end_frame");
            skillEffectItems[data.id] = data;
        }
    }
}
