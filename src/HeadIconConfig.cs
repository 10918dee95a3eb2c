/*
 * Loads the tab-separated "HeadIcon" table into HeadIconData records keyed by ID, and decides per
 * record whether it may be shown. The constructor registers the parser only when text configs are
 * enabled; otherwise it just logs an error. The parser reads column names from the header row and
 * matches each row's cells to them by position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeadIconData
{
    public uint ID;
    public uint Weight;
    public uint GoodsID;
    public uint Type;
    public uint ShowCondition;
    public uint OpenAppraisal;
    public uint canused;

    /// <summary>
    /// True only when both tests pass. It must be open on the appraisal server or the server must
    /// not be one, and ShowCondition must be 0 (any area) or equal the current SDK area id.
    /// </summary>
    public bool IsShow
    {
        get
        {
            if(OpenAppraisal == 1 || !CommonFunction.IsAppraisalServer) 
            {
                if(ShowCondition == 0 || ShowCondition == SDKStaticManager.GetAreaId() || ShowCondition == SDKStaticManager.GetAreaId())
                {
                    return true;
                }
            }
            return false;
        }
    }
}

public class HeadIconConfig : ConfigBase
{
    public Dictionary<uint, HeadIconData> HeadIconDatas = new Dictionary<uint, HeadIconData>();

    public HeadIconConfig()
    {
        if (GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile("HeadIcon", ParseHeadIconConfigTxt);
        }
        else
        {
            Debug.LogError("NO XML PARSER");
        }
    }

    private void ParseHeadIconConfigTxt(string text)
    {
        // Clearing first means a re-parse replaces the table rather than merging into it.
        HeadIconDatas.Clear();
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (lines.Length < 1)
        {
            Debug.LogError("[CareerConfig]  ParseChapterConfigTxt出错 -> Null Infomation");
            return;
        }

        string[] splitCharForKey = new string[] { "\t" };
        // RemoveEmptyEntries on the header but not on data rows means an empty header cell shifts
        // later column names left against the data cells.
        string[] attributes = lines[0].Split(splitCharForKey, StringSplitOptions.RemoveEmptyEntries);

        for (int textIndex = 1; textIndex < lines.Length; textIndex++)
        {
            if (lines[textIndex] == string.Empty)
            {
                continue;
            }

            HeadIconData tmpData = new HeadIconData();
            string[] contents = lines[textIndex].Split(splitCharForKey, StringSplitOptions.None);

            bool isUserd = true;
            // Cells beyond the header's column count are ignored, and a short row leaves the
            // remaining fields at 0.
            for (int i = 0; i < contents.Length && i < attributes.Length; i++)
            {
                string val = (contents[i]);
                string key = attributes[i];

                // A "#" in the switch column drops the whole row, even if fields before it were
                // already filled.
                if(key == "switch" && val == "#")
                {
                    isUserd = false;
                    break;
                }

                uint value;
                if (key == "ID")
                {
                    // A cell that fails to parse leaves value at 0, so bad or blank cells become 0
                    // with no error.
                    uint.TryParse(val, out value);
                    tmpData.ID = value;
                }
                else if (key == "Weight")
                {
                    uint.TryParse(val, out value);
                    tmpData.Weight = value;
                }
                else if (key == "GoodsID")
                {
                    uint.TryParse(val, out value);
                    tmpData.GoodsID = value;
                }
                else if (key == "Type")
                {
                    uint.TryParse(val, out value);
                    tmpData.Type = value;
                }
                else if (key == "ShowCondition")
                {
                    uint.TryParse(val, out value);
                    tmpData.ShowCondition = value;
                }
                else if (key == "OpenAppraisal")
                {
                    uint.TryParse(val, out value);
                    tmpData.OpenAppraisal = value;
                }                
            }

            if (isUserd)
            {
                // Indexer assignment lets a later row with the same ID replace an earlier one, and
                // rows with no parsable ID land under key 0.
                HeadIconDatas[tmpData.ID] = tmpData;
            }
        }
    }
}
