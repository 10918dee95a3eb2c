/*
 * ArticleStrengthConfig builds the strength table from the text passed to ReadConfig, which the
 * constructor registers under the file name. Each load clears the map before refilling it, so a
 * reload replaces the sections rather than adding to them.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// 体力阶段配置: the strength sections of "ArticleStrength" by position, in file order; each row is
/// one section ending at end_time.
/// </summary>
public class ArticleStrengthConfig : ConfigBase
{
    public Dictionary<PositionType, ArticleStrength> strengths = new Dictionary<PositionType, ArticleStrength>();
    string name = "ArticleStrength";

    public ArticleStrengthConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        strengths.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            PositionType position = (PositionType)row.Int("position");
            ArticleStrength strength;
            // Rows of one position need not be grouped. The first row of a position creates its
            // entry, and every later row of that position appends one more section in file order.
            if (!strengths.TryGetValue(position, out strength))
            {
                strength = new ArticleStrength { position = position };
                strengths.Add(position, strength);
            }
            ArticleStrength.Section section = new ArticleStrength.Section();
            section.section = row.UInt("section");
            section.end_time = row.Number("end_time");
            section.value = row.Number("value");
            section.tip_icon = row.Str("tip_icon");
            strength.sections.Add(section);
        }
    }
}
