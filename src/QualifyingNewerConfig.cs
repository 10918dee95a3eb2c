using System.Collections.Generic;

/// <summary>
/// 排位段位配置: the grades of "QualifyingNewer" (telnorix.proto.config.QualifyingNewerConfig), each
/// a section and sub-section starting at a score, sorted by score.
/// </summary>
public class QualifyingNewerConfig : ConfigBase
{
    List<telnorix.proto.config.QualifyingNewerConfig> grades = new List<telnorix.proto.config.QualifyingNewerConfig>();
    string name = "QualifyingNewer";

    public QualifyingNewerConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    public uint MinSubSection { get; private set; }

    public uint MaxSubSection { get; private set; }

    /// <summary>
    /// The highest grade whose score is not above the given score; the lowest grade below it, null
    /// when there is none.
    /// </summary>
    public telnorix.proto.config.QualifyingNewerConfig GetGrade(uint score)
    {
        var grade = grades.Count > 0 ? grades[0] : null;
        foreach (var item in grades)
        {
            if (item.score <= score)
            {
                grade = item;
            }
        }
        return grade;
    }

    /// <summary>
    /// null for a sub-section no grade has.
    /// </summary>
    public telnorix.proto.config.QualifyingNewerConfig GetGradeBySubSection(uint subSection)
    {
        return grades.Find(x => x.sub_section == subSection);
    }

    void ReadConfig(string text)
    {
        grades.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            var grade = new telnorix.proto.config.QualifyingNewerConfig();
            grade.section = row.UInt("section");
            grade.sub_section = row.UInt("sub_section");
            grade.score = row.UInt("score");
            grades.Add(grade);
        }
        grades.Sort((a, b) => a.score.CompareTo(b.score));
        MinSubSection = grades.Count > 0 ? grades[0].sub_section : 0;
        MaxSubSection = grades.Count > 0 ? grades[grades.Count - 1].sub_section : 0;
    }
}
