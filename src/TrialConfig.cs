/*
 * Parses the "Trial" table into TrialData entries. The constructor registers ReadConfig for the
 * file, and each call to ReadConfig rebuilds trialDatas from the text, one entry per row in order.
 */
using System.Collections.Generic;

/// <summary>
/// 试炼配置: the rows of "Trial" in file order.
/// </summary>
public class TrialConfig : ConfigBase
{
    public List<TrialData> trialDatas = new List<TrialData>();
    string name = "Trial";

    public TrialConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        // Cleared first, so reading the file again replaces the rows instead of adding to them.
        trialDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            TrialData data = new TrialData();
            data.index = row.UInt("index");
            data.id = row.UInt("id");
            data.icon = row.Str("icon");
            data.activity = row.Str("activity");
            data.title = row.Str("title");
            data.score = row.UInt("score");
            data.link = row.UInts("link");
            data.award_id = row.UInt("award_id");
            // An empty showProgress cell leaves the field at its default instead of being parsed
            // as a number.
            if (row.Str("showProgress") != string.Empty)
            {
                data.showProgress = (short)row.Int("showProgress");
            }
            trialDatas.Add(data);
        }
    }
}
