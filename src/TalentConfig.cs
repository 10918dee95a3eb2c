/*
 * Loads talent settings from either XML or tab-separated text, chosen by a global flag when the
 * object is built, into a map of TalentItem keyed by id. Lookups go through GetConfigData, which
 * logs and returns null for unknown ids. GetTalentSpecialAttr builds on that lookup, turning an
 * item's special_parameter string into SkillSpec entries and caching the result per talent id.
 */
using System.Collections.Generic;
using UnityEngine;

public class TalentConfig : ConfigBase
{
    private Dictionary<uint, TalentItem> TalentItems = new Dictionary<uint, TalentItem>();

    public TalentConfig()
    {

        if (!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile("Talent", ParseFile);
        }
        else
        {
            RegisterFile("Talent", ParseFileTxt);
        }
      
    }

    [NoToLua]
    void ParseFileTxt(string text)
    {
        // Rows are split on CRLF only, and the first row supplies the column names that later rows
        // are matched against by position.
        var lines = text.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
        if (lines.Length < 1)
        {
            Debug.LogError("[TalentConfig] PaeseFileTxt出错 -> Null Infomation");
            return;
        }
        string[] separator = new string[] { "\t" };
        string[] keys = lines[0].Split(separator, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 1; i < lines.Length; ++i)
        {
            // Blank rows are skipped so they never produce an item.
            if (lines[i]==string.Empty)
            {
                continue;
            }
            TalentItem item = new TalentItem();
            uint id = 0;
            string[] values = lines[i].Split(separator, System.StringSplitOptions.None);
            bool bSuccessParse = true;
            // Bounding by both arrays means extra cells are ignored and missing trailing cells
            // leave the item's defaults in place.
            for (int j = 0; j < values.Length && j < keys.Length; ++j)
            {
                string value = values[j];
                string key = keys[j];
                // A row whose switch column holds "#" is dropped entirely, even if its ID was
                // already read.
                if (key == "switch" && value == "#")
                {
                    bSuccessParse = false;
                    break;
                }
                if (key == "ID")
                {
                    // A failed parse leaves id at 0, which the check below rejects.
                    uint.TryParse(value, out id);
                }
                else if (key == "name")
                {
                    item.name = value;
                }
                else if (key == "icon")
                {
                    item.icon = value;
                }
                else if (key == "desc")
                {
                    item.desc = value;
                }
                else if (key == "attr_desc")
                {
                    item.attr_desc = value;
                }
                else if (key == "use_desc")
                {
                    item.use_desc = value;
                }
                else if (key == "special_parameter")
                {
                    item.special_parameter = value;
                }
                else if (key == "disable_condition")
                {
                    string str = value;
                    if (!string.IsNullOrEmpty(str))
                    {
                        item.disableCondition = ParseConditions(str);
                    }
                }
            }

            // Rows with id 0 are discarded, and a later row with the same id overwrites the
            // earlier one.
            if (bSuccessParse && id != 0)
            {
                    TalentItems[id] = item;
               
            }
        }
    }

    /// <summary>
    /// Splits on '&amp;', parses each part as a TalentCondition name and ORs the values into one
    /// bitmask. For example, two names whose values are 1 and 4 give 5. Enum.Parse throws on a name
    /// that is not a member.
    /// </summary>
    int ParseConditions(string element)
    {
        int disableCondition = 0;
        string[] arr = element.Split('&');
        foreach (string e in arr)
        {
            TalentCondition ta = (TalentCondition)System.Enum.Parse(TalentCondition.None.GetType(), e);
            disableCondition |= (int)ta;
        }
        return disableCondition;
    }

    void ParseFile(string text)
    {
        TalentItems = XMLUtility.LoadXml<TalentItem>("Talent", text);
    }

    /// <summary>
    /// Returns null, after logging, when the id is absent.
    /// </summary>
    public TalentItem GetConfigData(uint id)
    {
        CheckState();
        if (TalentItems == null)
            return null;

        if (TalentItems.ContainsKey(id))
            return TalentItems[id];

        Debug.LogErrorFormat("没有找到id : {0}对应的Talent信息, 配置文件[Talent]", id);
        return null;
    }

    /// <summary>
    /// Caches parsed special parameters per talent id. Only non-empty strings are cached, so an
    /// empty one is checked again on each call.
    /// </summary>
    Dictionary<uint, Dictionary<uint, SkillSpec>> talentSpecs = new Dictionary<uint, Dictionary<uint, SkillSpec>>();
    public Dictionary<uint, SkillSpec> GetTalentSpecialAttr(uint id)
    {
        TalentItem item = GetConfigData(id);
        if (item == null)
        {
            return null;
        }

        if (talentSpecs.ContainsKey(id))
        {
            return talentSpecs[id];
        }

        if (!string.IsNullOrEmpty(item.special_parameter))
        {
            // A string such as "3:10&7:5%" yields param 3 added by 10 and param 7 multiplied by 5.
            // Entries without exactly one colon are skipped. A param id that fails to parse
            // becomes 0. A repeated param id makes Add throw.
            string[] skillSpecSplit = item.special_parameter.Split('&');
            var skillSpecs = new Dictionary<uint, SkillSpec>();
            foreach (var attrSpecStr in skillSpecSplit)
            {
                string[] attrData = attrSpecStr.Split(':');
                if (attrData.Length == 2)
                {
                    SkillSpec skillSpec = new SkillSpec();
                    skillSpec.paramOp = SkillSpecParamOp.eAdd;
                    uint.TryParse(attrData[0], out skillSpec.paramId);
                    if (!attrData[1].Contains("%"))
                    {
                        skillSpec.value = IM.Number.Parse(attrData[1]);
                    }
                    else
                    {
                        attrData[1].Remove(attrData[1].Length - 1);
                        skillSpec.paramOp = SkillSpecParamOp.eMulti;
                        // The number before '%' is stored as written and is not divided by 100.
                        string percent = attrData[1].TrimEnd('%');

                        skillSpec.value = IM.Number.Parse(percent);
                    }
                    
                    skillSpecs.Add(skillSpec.paramId, skillSpec);
                }
            }
            talentSpecs.Add(id, skillSpecs);
            return talentSpecs[id];
        }

        return null;
    }

}
