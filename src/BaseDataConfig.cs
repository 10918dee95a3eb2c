/*
 * Loads role base data from the RoleBase config into a dictionary keyed by role id and answers
 * lookups on it. A global flag picks whether the config is read as tab-separated text or as XML.
 * Both readers reload the red-dot id set, reset the loss counter and clear the dictionary, then
 * turn each row into a RoleBaseData, keeping the first row for each id and skipping rows whose
 * switch is '#'. Most getters call CheckState, then read the dictionary and fall back to 0, 1,
 * null or a default for unknown ids, often with an error log; several also hide roles with
 * open_appraisal 0 on an appraisal server. A separate set of role ids marked for red-dot hints is
 * saved to PlayerPrefs under a per-account key whenever an add or remove changes it, and a loss
 * streak counter decides when a strategy hint should show.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using telnorix.proto.msg;
using System.Text;
using System.Xml.Serialization;

public class BaseDataConfig : ConfigBase
{
    /// <summary>
    /// Keyed by each row's ID cast to uint and filled only by the two readers, which clear it
    /// first. It is public, so callers can also read it directly without going through CheckState.
    /// </summary>
    public Dictionary<uint, RoleBaseData> roleBaseDatas = new Dictionary<uint, RoleBaseData>();

    /// <summary>
    /// Role ids marked for a red-dot hint. SaveNewRoleData mirrors it to PlayerPrefs, and
    /// InitNewRoleData reloads it from there on every config read.
    /// </summary>
    private HashSet<uint> newRoleIds = new HashSet<uint>();
    /// <summary>
    /// Set once, when the instance is constructed, from the account id at that moment, so each
    /// account keeps its own stored list. Nothing reassigns it later.
    /// </summary>
    private string NEW_ROLE_DATA_KEY = MainPlayer.Instance.AccountID + "_NEW_ROLE_DATA_KEY";

    /// <summary>
    /// Number of consecutive losses counted by CheckShowStrategyEffect. A win resets it to 0, and
    /// so does every config reload through InitNewRoleData.
    /// </summary>
    private int loseTime;

    /// <summary>
    /// Registers one of the two readers for the RoleBase file. Both rebuild roleBaseDatas from
    /// scratch, so the flag only decides whether the text is parsed as tab-separated rows or as
    /// XML.
    /// </summary>
    public BaseDataConfig()
    {
        if (!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile("RoleBase", ReadConfig);
        }
        else
        {
            RegisterFile("RoleBase", ReadConfigTxt);
        }
    }

    /// <summary>
    /// Returns the configured value of one attribute of one role. An unknown role logs an error and
    /// gives 0. A missing attribute also gives 0: silently when it is the all-hedging id or an
    /// attribute AttrNameConfig reports as a factor, otherwise after an error log.
    /// </summary>
    public uint GetAttrValue(uint roleId, uint attrid)
    {
        CheckState();
        RoleBaseData data = null;
        if (!roleBaseDatas.TryGetValue(roleId, out data))
        {
            Debug.LogErrorFormat("No base data for role id:{0}", roleId);
            return 0;
        }

        uint value;
        if (!data.attrs.TryGetValue(attrid, out value))
        {
            if (GlobalConst.ALL_HEDGING_ID == attrid)
            {
                return 0;
            }

            if (MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().IsFactor(attrid))
            {
                return 0;
            }

            Debug.LogErrorFormat("No attr: {0} role ID: {1}", attrid, roleId);
        }

        // Reached both on success and after the error log above, where TryGetValue has left value
        // at the default 0.
        return value;
    }

    [NoToLua]
    private void ReadConfigTxt(string text)
    {
        // Reloads the red-dot set and resets loseTime before the role data is rebuilt.
        InitNewRoleData();
        roleBaseDatas.Clear();
        string[] Config = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (Config.Length < 1)
        {
            Debug.LogError("[BaseDataConfig] ReadConfigTxt出错 -> Null Infomation");
            return;
        }
        string[] splitger = {"\t"};
        // Empty header cells are dropped here, while data cells keep their empty entries below, so
        // the j-th cell of a row is paired with the j-th non-empty header name.
        string[] infos = Config[0].Split(splitger, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 1; i < Config.Length; i++)
        {
            // Blank lines, such as the one after a final CRLF, are skipped.
            if (Config[i] == string.Empty)
            {
                continue;
            }
            RoleBaseData RoleData = new RoleBaseData();

            string[] configs = Config[i].Split(splitger, StringSplitOptions.None);
            bool isEffect = true;
            // Stops at the shorter of row and header. Extra cells past the last header name are
            // ignored, and missing trailing cells leave the RoleBaseData defaults.
            for (int j = 0; j < configs.Length && j < infos.Length; j++)
            {
                string value = configs[j];
                string column = infos[j];
                // A '#' in the switch column stops parsing the row, and isEffect then keeps the
                // row out of the dictionary.
                if (column == "switch" && value == "#")
                {
                    isEffect = false;
                    break;
                }
                // ID and display are tested with plain ifs. The else-if chain that starts at bias
                // still runs for every column, and it has no branch for those two names.
                if (column == "ID")
                {
                    // TryParse writes 0 on failure, so an empty or non-numeric ID becomes 0 rather
                    // than raising an error. The same holds for every int field parsed this way.
                    int.TryParse(value, out RoleData.id);
                }
                if (column == "display")
                {
                    int.TryParse(value, out RoleData.display);
                }
                if (column == "bias")
                {
                    int.TryParse(value, out RoleData.bias);
                }
                else if (column == "position")
                {
                    int.TryParse(value, out RoleData.position);
                }
                else if (column == "icon")
                {
                    RoleData.icon = value;
                }
                else if (column == "icon_bust")
                {
                    RoleData.icon_bust = value;
                }
                else if (column == "icon_bg")
                {
                    RoleData.icon_bg = value;
                }
                else if (column == "shape")
                {
                    int.TryParse(value, out RoleData.shape);
                }
                else if (column == "name")
                {
                    RoleData.name = value;
                }
                else if (column == "intro")
                {
                    RoleData.intro = value;
                }
                else if (column == "gender")
                {
                    int.TryParse(value, out RoleData.gender);
                }
                else if (column == "somatotype")
                {
                    int.TryParse(value, out RoleData.bodyType);
                }
                else if (column == "proficiency")
                {
                    int.TryParse(value, out RoleData.proficiency);
                }
                else if (column == "goodAt") RoleData.goodAt = value;
                else if (column == "init_star")
                {
                    int.TryParse(value, out RoleData.init_star);
                }
                else if (column == "is_authorised")
                {
                    int.TryParse(value, out RoleData.authorised);
                }
                else if (column == "specialityInfo")
                {
                    RoleData.specialityInfo = value;
                }
                else if (column == "start_time")
                {
                    string resTime = value;
                    // Empty, "0" or any one-character value means no start time (0). An
                    // unparseable value is logged and stored as -1. GetRoleIdList lists a role
                    // only once startTime is at or below GameSystem.mTime.
                    if (string.IsNullOrEmpty(resTime) || resTime == "0" || resTime.Length <= 1)
                    {
                        RoleData.startTime = 0;
                    }
                    else
                    {
                        DateTime tempDateTime;
                        if (DateTime.TryParse(resTime, out tempDateTime))
                        {
                            DateTime startDateTime = DateTime.Parse("1970-1-1");//一定要从1970-1-1开始
                            // Gives seconds from the startDateTime base. A time exactly at the
                            // base gives 0, and 60 s after it gives 60. Neither value is
                            // converted between time zones.
                            TimeSpan ts = new TimeSpan(tempDateTime.Ticks - startDateTime.Ticks);
                            RoleData.startTime = (long)ts.TotalSeconds;
                        }
                        else
                        {
                            Debug.LogException(new Exception(string.Format("球员配置的开始时间不对，当前为：{0}，正确配置格式应该为：YYYY-MM-DD hh:mm:ss", resTime)));
                            RoleData.startTime = -1;
                        }
                    }
                }
                else if (column == "talent")
                {
                    // Format is "level:value"; for example, "3:1.2" sets talent to 3 and
                    // talent_value to IM.Number's parse of "1.2". An empty cell leaves both fields
                    // at their defaults.
                    if (value != string.Empty)
                    {
                        string[] talents = value.Split(new char[] { ':' });
                        int temp1;
                        int.TryParse(talents[0], out temp1);
                        IM.Number temp2;
                        IM.Number.TryParse(talents[1], out temp2);
                        RoleData.talent = temp1;
                        RoleData.talent_value = temp2;
                    }
                }
                else if (column == "training_slots")
                {
                    // Skill ids joined by '&', added in order; "11&12" adds 11 then 12. Each piece
                    // is added even when it fails to parse, as 0, so an empty cell adds a single
                    // 0.
                    string[] tempSlot = value.Split(new char[] { '&' });
                    foreach (var item in tempSlot)
                    {
                        uint tempSkillID;
                        uint.TryParse(item, out tempSkillID);
                        RoleData.training_slots.Add(tempSkillID);
                    }
                }
                else if (column == "training_skill")
                {
                    // Entries are "skillId:show" joined by '&'. Every id goes into
                    // training_skill_all, and only ids whose show flag is 1 also go into
                    // training_skill_show. For example, "300:1&301:0" gives show [300] and all
                    // [300, 301].
                    if (value.Length != 0)
                    {
                        string[] tempSkill = value.Split(new char[] { '&' });
                        foreach (var item in tempSkill)
                        {
                            string[] temp2 = item.Split(new char[] { ':' });
                            uint IsShow = 0;
                            uint SkillID = 0;
                            uint.TryParse(temp2[0], out SkillID);
                            uint.TryParse(temp2[1], out IsShow);
                            if (IsShow == 1)
                            {
                                RoleData.training_skill_show.Add(SkillID);
                            }
                            RoleData.training_skill_all.Add(SkillID);
                        }
                    }
                }
                else if (column == "hiding_skill")
                {

                    // Unlike training_slots, pieces that fail to parse are dropped, so "5&&6"
                    // yields [5, 6].
                    if (value.Length != 0)
                    {
                        string[] tempSkill = value.Split(new char[] { '&' });

                        foreach (var item in tempSkill)
                        {
                            uint SkillID = 0;

                            if (uint.TryParse(item, out SkillID))
                            {
                                RoleData.hiding_skills.Add(SkillID);
                            }
                        }
                    }
                }
                else if (column == "special_skill")
                {
                    uint.TryParse(value, out RoleData.special_skill);
                }
                else if (column == "normal_fashion")
                {
                    RoleData.normal_fashion = value;
                }
                else if (column == "recruit_consume")
                {
                    // A leading '@' stores the rest as a raw string in recruit_consume_string and
                    // fills no pairs. Otherwise "itemId:count" pairs joined by '&' fill
                    // recruit_consume; "101:5&102:3" maps 101 to 5 and 102 to 3. Pieces without
                    // exactly one ':' are skipped.
                    if (value.StartsWith("@"))
                    {
                        RoleData.recruit_consume_string = value.Substring(1);
                    }
                    else
                    {
                        string[] tempSlot = value.Split(new char[] { '&' });
                        foreach (var item in tempSlot)
                        {
                            string[] temp2 = item.Split(new char[] { ':' });
                            if (temp2.Length == 2)
                            {
                                uint temp3;
                                uint.TryParse(temp2[0], out temp3);
                                uint temp4;
                                uint.TryParse(temp2[1], out temp4);
                                RoleData.recruit_consume.Add(temp3, temp4);
                            }
                        }
                    }
                }
                else if (column == "recruit_output")
                {
                    // A single "id:value" pair, read back by GetRecruitIdByID and
                    // GetRecruitValueByID. A value that does not split into exactly two parts
                    // leaves both fields untouched.
                    string[] temp = value.Split(new char[] { ':' });
                    if (temp.Length == 2)
                    {
                        uint temp2;
                        uint.TryParse(temp[0],out temp2);
                        uint temp3;
                        uint.TryParse(temp[1],out temp3);
                        RoleData.recruit_output_id = temp2;
                        RoleData.recruit_output_value = temp3;
                    }  
                }
                else if (column == "access_way")
                {
                    RoleData.access_way = value;
                }
                else if (column == "open_shoot_rate")
                {
                    // Pairs "slot:rate" joined by '&'. Only slots 1 to 4 are stored, so
                    // "2:0.5&7:1" sets slot 2 and ignores 7. A slot that fails to parse becomes 0
                    // and is dropped by the range check.
                    if (!string.IsNullOrEmpty(value))
                    {
                        string[] temp = value.Split(new char[] { '&' });
                        foreach (string t in temp)
                        {
                            if (!string.IsNullOrEmpty(t))
                            {
                                string[] temp2 = t.Split(new char[] { ':' });
                                if (temp2.Length == 2)
                                {
                                    int temp3;
                                    int.TryParse(temp2[0], out temp3);
                                    IM.Number temp4;
                                    IM.Number.TryParse(temp2[1], out temp4);
                                    if (temp3 > 0 && temp3 < 5)
                                    {
                                        RoleData.open_shoot_rate[temp3] = temp4;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (column == "attrs")
                {
                    // Pairs "attrId:value" joined by '&' fill two maps. attrs is keyed by id,
                    // which GetAttrValue reads. attrs_symbol is keyed by the symbol AttrNameConfig
                    // gives for that id, which GetOriginalValueByName reads. "1:80&2:65" maps 1 to
                    // 80 and 2 to 65 under both kinds of key.
                    string[] tempattrs = value.Split(new char[] { '&' });
                    foreach (var item in tempattrs)
                    {
                        string[] temp = item.Split(new char[] { ':' });
                        if (temp.Length == 2)
                        {
                            uint key, attrValue;
                            uint.TryParse(temp[0], out key);
                            uint.TryParse(temp[1], out attrValue);
                            RoleData.attrs.Add(key, attrValue);
                            var attrName = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().GetAttrSymbol(key);
                            RoleData.attrs_symbol.Add(attrName, attrValue);
                        }
                    }
                }
                else if (column == "display_action" && !string.IsNullOrEmpty(value))
                {
                    // Sequences are separated by ':' and each is "name&anim1&anim2...". The first
                    // part keys the pair and the rest fill its list; "idle&a&b:run&c" gives
                    // [(idle, [a, b]), (run, [c])]. A sequence without '&' is logged and skipped.
                    string[] animationSquence = value.Split(new char[] { ':' });
                    foreach (string squence in animationSquence)
                    {
                        string[] animations = squence.Split(new char[] { '&' });
                        if (animations != null && animations.Length > 1)
                        {
                            List<string> animationList = new List<string>();
                            // The pair is added before its list is filled. It holds the same List
                            // object, so the animations added below still appear in
                            // displayAnimation.
                            KeyValuePair<string, List<string>> pair = new KeyValuePair<string, List<string>>(animations[0], animationList);
                            RoleData.displayAnimation.Add(pair);
                            for (int m = 1; m < animations.Length; ++m)
                            {
                                animationList.Add(animations[m]);
                            }

                        }
                        else
                        {
                            Debug.LogError("Error Animation Sequence : " + squence);
                        }
                    }
                }
                else if (column == "special_attr")
                {
                    uint.TryParse(value, out RoleData.special_attr);
                }
                else if (column == "sound")
                {
                    //vc:播放关键词
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The whole cell is appended as one entry, without splitting.
                        // GetPlayerSoundByID returns this list.
                        RoleData.player_sound.Add(value);
                    }
                }
                else if (column == "match_msg_id")
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Message ids joined by '&', appended in order.
                        string[] msg = value.Split(new char[] { '&' });
                        foreach (string m in msg)
                        {
                            RoleData.match_msg_ids.Add(UInt32.Parse(m));
                        }
                    }
                }
                else if (column == "display_effect")
                {
                    //球员有无大招特效
                    if (!String.IsNullOrEmpty(value))
                    {
                        // An empty cell leaves display_effect unset, and GetPlayerEffectByID
                        // returns null for an empty value.
                        RoleData.display_effect = value;
                    }

                }
                else if (column == "mvp_action" && !string.IsNullOrEmpty(value))
                {
                    // Same sequence format as display_action, but it fills mvpAnimation, which
                    // GetPlayerMvpAnimation returns.
                    string[] animationSquence = value.Split(new char[] { ':' });
                    foreach (string squence in animationSquence)
                    {
                        string[] animations = squence.Split(new char[] { '&' });
                        if (animations != null && animations.Length > 1)
                        {
                            List<string> animationList = new List<string>();
                            KeyValuePair<string, List<string>> pair = new KeyValuePair<string, List<string>>(animations[0], animationList);
                            RoleData.mvpAnimation.Add(pair);
                            for (int m = 1; m < animations.Length; ++m)
                            {
                                animationList.Add(animations[m]);
                            }

                        }
                        else
                        {
                            Debug.LogError("Error Animation Sequence : " + squence);
                        }
                    }
                }
                else if (column == "sharepic")
                {
                    //sharepic = LableAtlas/UIJiaoxue_button
                    var temp = value.Split('/');
                    // Expects "atlas/sprite". Any other number of '/' parts leaves ShareAtlas and
                    // SharePic unset.
                    if (temp.Length == 2)
                    {
                        RoleData.ShareAtlas = temp[0];
                        RoleData.SharePic = temp[1];
                    }
                }
                else if (column == "goal_pose")
                {
                    // A non-empty cell is split on ':' and kept even when it has fewer than two
                    // parts, after an error log. An empty cell gets the default pair posGoal,
                    // UIidle.
                    if (!String.IsNullOrEmpty(value))
                    {
                        RoleData.goal_pose = value.Split(':');
                        if (RoleData.goal_pose.Length < 2)
                        {
                            Debug.LogErrorFormat("此进球秀动作缺少对接动作：ID是{0}", RoleData.id);
                        }
                    }
                    else
                    {
                        string[] temp = { "posGoal", "UIidle" };
                        RoleData.goal_pose = temp;
                    }
                }
                else if (column == "open_appraisal")
                {
                    uint.TryParse(value, out RoleData.open_appraisal);
                }
                else if (column == "StrategyLink")
                {
                    RoleData.StrategyLink = value;
                }
            }
            // A row is stored only when it is not switched off and its id is not yet taken, so the
            // first row with a given ID wins. On an appraisal server, rows with open_appraisal 0
            // are also dropped here, so data from this reader never reaches the getters' appraisal
            // checks.
            if (isEffect && !roleBaseDatas.ContainsKey((uint)RoleData.id))
            {
                if (!CommonFunction.IsAppraisalServer || RoleData.open_appraisal != 0)
                {
                    this.roleBaseDatas[(uint)RoleData.id] = RoleData;
                }
            }
        }
    }


    /// <summary>
    /// XML counterpart of ReadConfigTxt. Each child of the Data root is one role, and each of its
    /// child elements is one column, matched by element name. Its column branches are a subset of
    /// the text reader's and include no open_appraisal branch. Rows are not filtered by appraisal
    /// here, so on an appraisal server the hiding is done by the getters.
    /// </summary>
    private void ReadConfig(string text)
    {
        InitNewRoleData();
        this.roleBaseDatas.Clear();

        XmlDocument xmlDoc = CommonFunction.LoadXmlConfig("RoleBase", text);

        // Without a Data root nothing is loaded, and the dictionary stays empty because it was
        // cleared above.
        XmlNode resource = xmlDoc.SelectSingleNode("Data");
        if (resource == null)
        {
            Debug.LogError("[BaseDataConfig]Node Data is null");
            return;
        }

        XmlNodeList xnlist = resource.ChildNodes;
        foreach (XmlElement xn in xnlist)
        {
            // The switch element is checked up front, so a '#' row is skipped before any of its
            // columns are parsed.
            var switchEle = xn.SelectSingleNode("switch");
            if (switchEle != null && switchEle.InnerText == "#")
            {
                continue;
            }

            RoleBaseData RoleData = new RoleBaseData();

            foreach (XmlElement node in xn)
            {

                // As in the text reader, ID and display sit outside the else-if chain that starts
                // at bias.
                if (node.Name == "ID")
                {
                    int.TryParse(node.InnerText, out RoleData.id);
                }
                if (node.Name == "display")
                {
                    int.TryParse(node.InnerText, out RoleData.display);
                }
                if (node.Name == "bias")
                {
                    int.TryParse(node.InnerText, out RoleData.bias);
                }
                else if (node.Name == "position")
                {
                    int.TryParse(node.InnerText, out RoleData.position);
                }
                else if (node.Name == "icon")
                {
                    RoleData.icon = node.InnerText;
                }
                else if (node.Name == "icon_bust")
                {
                    RoleData.icon_bust = node.InnerText;
                }
                else if (node.Name == "icon_bg")
                {
                    RoleData.icon_bg = node.InnerText;
                }
                else if (node.Name == "shape")
                {
                    int.TryParse(node.InnerText, out RoleData.shape);
                }
                else if (node.Name == "name")
                {
                    RoleData.name = node.InnerText;
                }
                else if (node.Name == "intro")
                {
                    RoleData.intro = node.InnerText;
                }
                else if (node.Name == "gender")
                {
                    int.TryParse(node.InnerText, out RoleData.gender);
                }
                else if (node.Name == "somatotype")
                {
                    int.TryParse(node.InnerText, out RoleData.bodyType);
                }
                else if (node.Name == "goodAt") RoleData.goodAt = node.InnerText;
                else if (node.Name == "init_star")
                {
                    int.TryParse(node.InnerText, out RoleData.init_star);
                }
                else if (node.Name == "specialityInfo")
                {
                    RoleData.specialityInfo = node.InnerText;
                }
                else if (node.Name == "talent")
                {
                    // Same "level:value" format as the text reader's talent column.
                    string[] talents = node.InnerText.Split(new char[] { ':' });
                    int temp1;
                    int.TryParse(talents[0], out temp1);
                    IM.Number temp2;
                    IM.Number.TryParse(talents[1], out temp2);
                    RoleData.talent = temp1;
                    RoleData.talent_value = temp2;
                }
                else if (node.Name == "training_slots")
                {
                    // Same as the text reader: each piece is added, and one that fails to parse is
                    // added as 0.
                    string[] tempSlot = node.InnerText.Split(new char[] { '&' });
                    foreach (var item in tempSlot)
                    {
                        uint tempSkillID;
                        uint.TryParse(item, out tempSkillID);
                        RoleData.training_slots.Add(tempSkillID);
                    }
                }
                else if (node.Name == "training_skill")
                {
                    // "skillId:show" pairs; ids with show equal to 1 also go into
                    // training_skill_show.
                    if (node.InnerText.Length != 0)
                    {
                        string[] tempSkill = node.InnerText.Split(new char[] { '&' });
                        foreach (string item in tempSkill)
                        {
                            string[] temp2 = item.Split(new char[] { ':' });
                            uint IsShow = 0;
                            uint SkillID = 0;
                            uint.TryParse(temp2[0], out SkillID);
                            uint.TryParse(temp2[1], out IsShow);
                            if (IsShow == 1)
                            {
                                RoleData.training_skill_show.Add(SkillID);
                            }

                            RoleData.training_skill_all.Add(SkillID);
                        }
                    }
                }
                else if (node.Name == "hiding_skill")
                {

                    if (node.InnerText.Length != 0)
                    {
                        string[] tempSkill = node.InnerText.Split(new char[] { '&' });

                        foreach (var item in tempSkill)
                        {
                            uint SkillID = 0;

                            if (uint.TryParse(item, out SkillID))
                            {
                                RoleData.hiding_skills.Add(SkillID);
                            }
                        }
                    }
                }
                else if (node.Name == "special_skill")
                {
                    uint.TryParse(node.InnerText, out RoleData.special_skill);
                }
                else if (node.Name == "recruit_consume")
                {
                    // '@' prefix keeps a raw string; otherwise "itemId:count" pairs joined by '&'.
                    if (node.InnerText.StartsWith("@"))
                    {
                        RoleData.recruit_consume_string = node.InnerText.Substring(1);
                    }
                    else
                    {
                        string[] tempSlot = node.InnerText.Split(new char[] { '&' });
                        foreach (var item in tempSlot)
                        {
                            string[] temp2 = item.Split(new char[] { ':' });
                            if (temp2.Length == 2)
                            { 
                                uint temp3;
                                uint.TryParse(temp2[0], out temp3);
                                uint temp4;
                                uint.TryParse(temp2[1], out temp4);
                                RoleData.recruit_consume.Add(temp3, temp4);
                            }
                        }
                    }
                }
                else if (node.Name == "recruit_output")
                {
                    string[] temp = node.InnerText.Split(new char[] { ':' });
                    if (temp.Length == 2)
                    {
                        uint temp2;
                        uint.TryParse(temp[0], out temp2);
                        uint temp3;
                        uint.TryParse(temp[1], out temp3);
                        RoleData.recruit_output_id = temp2;
                        RoleData.recruit_output_value = temp3;
                    }  
                }
                else if (node.Name == "access_way")
                {
                    RoleData.access_way = node.InnerText;
                }
                else if (node.Name == "open_shoot_rate")
                {
                    // Only slots 1 to 4 are kept, as in the text reader.
                    if (!string.IsNullOrEmpty(node.InnerText))
                    {
                        string[] temp = node.InnerText.Split(new char[] { '&' });
                        foreach (string t in temp)
                        {
                            if (!string.IsNullOrEmpty(t))
                            {
                                string[] temp2 = t.Split(new char[] { ':' });
                                if (temp2.Length == 2)
                                {
                                    int temp3;
                                    int.TryParse(temp2[0], out temp3);
                                    IM.Number temp4;
                                    IM.Number.TryParse(temp2[1], out temp4);
                                    if (temp3 > 0 && temp3 < 5)
                                    {
                                        RoleData.open_shoot_rate[temp3] = temp4;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (node.Name == "attrs")
                {
                    // Fills attrs by id and attrs_symbol by the AttrNameConfig symbol, as in the
                    // text reader.
                    string[] tempattrs = node.InnerText.Split(new char[] { '&' });
                    foreach (var item in tempattrs)
                    {
                        string[] temp = item.Split(new char[] { ':' });
                        if (temp.Length == 2)
                        {
                            uint key, attrValue;
                            uint.TryParse(temp[0], out key);
                            uint.TryParse(temp[1], out attrValue);
                            RoleData.attrs.Add(key, attrValue);
                            var attrName = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().GetAttrSymbol(key);
                            RoleData.attrs_symbol.Add(attrName, attrValue);
                        }
                    }
                }
                else if (node.Name == "display_action" && !string.IsNullOrEmpty(node.InnerText))
                {
                    // Sequences split on ':', each "name&anim...", with the first part as the key.
                    string[] animationSquence = node.InnerText.Split(new char[] { ':' });
                    foreach (string squence in animationSquence)
                    {
                        string[] animations = squence.Split(new char[] { '&' });
                        if (animations != null && animations.Length > 1)
                        {
                            List<string> animationList = new List<string>();
                            KeyValuePair<string, List<string>> pair = new KeyValuePair<string, List<string>>(animations[0], animationList);
                            RoleData.displayAnimation.Add(pair);
                            for (int m = 1; m < animations.Length; ++m)
                            {
                                animationList.Add(animations[m]);
                            }

                        }
                        else
                        {
                            Debug.LogError("Error Animation Sequence : " + squence);
                        }
                    }
                }
                else if (node.Name == "special_attr")
                {
                    uint.TryParse(node.InnerText, out RoleData.special_attr);
                }
                else if (node.Name == "sound")
                {
                    //vc:播放关键词
                    if (!String.IsNullOrEmpty(node.InnerText))
                    {
                        RoleData.player_sound.Add(node.InnerText);
                    }
                }
                else if (node.Name == "match_msg_id")
                {
                    if (!string.IsNullOrEmpty(node.InnerText))
                    {
                        string[] msg = node.InnerText.Split(new char[] { '&' });
                        foreach (string m in msg)
                        {
                            RoleData.match_msg_ids.Add(UInt32.Parse(m));
                        }
                    }
                }
                else if (node.Name == "display_effect")
                {
                    //球员有无大招特效
                    if (!String.IsNullOrEmpty(node.InnerText))
                    {
                        RoleData.display_effect = node.InnerText;
                    }

                }
                else if (node.Name == "mvp_action" && !string.IsNullOrEmpty(node.InnerText))
                {
                    string[] animationSquence = node.InnerText.Split(new char[] { ':' });
                    foreach (string squence in animationSquence)
                    {
                        string[] animations = squence.Split(new char[] { '&' });
                        if (animations.Length > 1)
                        {
                            List<string> animationList = new List<string>();
                            KeyValuePair<string, List<string>> pair = new KeyValuePair<string, List<string>>(animations[0], animationList);
                            RoleData.mvpAnimation.Add(pair);
                            for (int m = 1; m < animations.Length; ++m)
                            {
                                animationList.Add(animations[m]);
                            }

                        }
                        else
                        {
                            Debug.LogError("Error Animation Sequence : " + squence);
                        }
                    }
                }
                else if (node.Name == "sharepic")
                {
                    //sharepic = LableAtlas/UIJiaoxue_button
                    var temp = node.InnerText.Split('/');
                    if (temp.Length == 2)
                    {
                        RoleData.ShareAtlas = temp[0];
                        RoleData.SharePic = temp[1];
                    }
                }
                else if (node.Name == "StrategyLink")
                {
                    RoleData.StrategyLink = node.InnerText;
                }
            }
            // The first element with a given ID wins, and later duplicates are ignored.
            if (!this.roleBaseDatas.ContainsKey((uint)RoleData.id))
            {
                this.roleBaseDatas[(uint)RoleData.id] = RoleData;
            }
        }
    }


    /// <summary>
    /// Lists the ids of roles with display 1 whose startTime is at or below GameSystem.mTime. Start
    /// times of 0 or -1 pass whenever mTime is not negative. The order follows dictionary
    /// enumeration, no appraisal filter is applied, and an empty result is logged but still
    /// returned.
    /// </summary>
    public List<uint> GetRoleIdList()
    {
        List<uint> idList = new List<uint>();

        uint id;
        foreach (var key in roleBaseDatas.Keys)
        {
            id = (uint)key;
            if (roleBaseDatas[id].display == 1 && roleBaseDatas[id].startTime <= GameSystem.mTime)
            {
                idList.Add(id);
            }
        }
        if (idList.Count == 0)
        {
            Debug.LogError("获取到的idList中没有元素, from 配置文件[RoleBase]");
        }
        return idList;
    }

    /// <summary>
    /// Recruit output id of a role, or 0 after an error log for an unknown role.
    /// </summary>
    public uint GetRecruitIdByID(uint roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].recruit_output_id;
        }
        else
        {
            Debug.LogErrorFormat("不存在ID：{0}对应的角色, from 配置文件[RoleBase]", roleID);
        }

        return 0;
    }

    /// <summary>
    /// Same lookup as GetRecruitIdByID, for recruit_output_value.
    /// </summary>
    public uint GetRecruitValueByID(uint roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].recruit_output_value;
        }
        else
        {
            Debug.LogErrorFormat("不存在ID：{0}对应的角色,  from 配置文件[RoleBase]", roleID);
        }

        return 0;
    }

    /// <summary>
    /// Returns the stored RoleBaseData itself, or null when the id is unknown or when, on an
    /// appraisal server, the role has open_appraisal 0. It does not log on a miss.
    /// </summary>
    public RoleBaseData GetConfigData(uint roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            if (CommonFunction.IsAppraisalServer && roleBaseDatas[roleID].open_appraisal == 0)
            {
                return null;
            }
            return roleBaseDatas[roleID];
        }

        return null;
    }

    /// <summary>
    /// Returns what GetConfigData returns; its extra condition is the same test GetConfigData
    /// already applies.
    /// </summary>
    public RoleBaseData GetConfigDataAppraisalServer(uint roleID)
    {
        var data = GetConfigData(roleID);
        if (data != null && CommonFunction.IsAppraisalServer && roleBaseDatas[roleID].open_appraisal == 0)
        {
            return null;
        }
        return data;
    }

    /// <summary>
    /// An unknown role logs an error and gives IM.Number.one, not zero.
    /// </summary>
    public IM.Number GetTalent(UInt32 roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].talent_value;
        }
        else
        {
            Debug.LogErrorFormat("不存在ID：{0}对应的角色, from 配置文件[RoleBase]", roleID);
        }

        return IM.Number.one;
    }

    /// <summary>
    /// Integer talent level; an unknown role logs an error and gives 1.
    /// </summary>
    public int GetIntTalent(uint roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].talent;
        }
        else
        {
            Debug.LogErrorFormat("不存在ID：{0}对应的角色, from 配置文件[RoleBase]", roleID);
        }

        return 1;
    }

    /// <summary>
    /// Collects every role visible on this server: all of them normally, and only those with
    /// open_appraisal not 0 on an appraisal server. The list is new, but its entries are the stored
    /// objects.
    /// </summary>
    public List<RoleBaseData> GetConfig()
    {
        CheckState();
        List<RoleBaseData> tempList = new List<RoleBaseData>();
        foreach (RoleBaseData value in roleBaseDatas.Values)
        {
            if (!CommonFunction.IsAppraisalServer || value.open_appraisal != 0)
            {
                tempList.Add(value);
            }
        }
        if (tempList.Count == 0)
        {
            Debug.LogError("获取到的tempList中没有元素, from 配置文件[RoleBase]");
        }
        return tempList;
    }
    /// <summary>
    /// Same filter as GetConfig, returning icon names; duplicate and null icons are kept as they
    /// are.
    /// </summary>
    public List<string> GetIconList()
    {
        CheckState();
        List<string> tempList = new List<string>();
        foreach (RoleBaseData value in roleBaseDatas.Values)
        {
            if (!CommonFunction.IsAppraisalServer || value.open_appraisal != 0)
            {
                tempList.Add(value.icon);
            }
        }
        if (tempList.Count == 0)
        {
            Debug.LogError("获取到的tempList中没有元素, from 配置文件[RoleBase]");
        }
        return tempList;
    }

    /// <summary>
    /// Icon of a role, or null after an error log.
    /// </summary>
    public string GetIcon(uint roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].icon;
        }
        else
        {
            Debug.LogErrorFormat("不存在ID：{0}对应的角色, from 配置文件[RoleBase]", roleID);
        }

        return null;
    }

    /// <summary>
    /// Reverse lookup by exact icon string. It returns the id of the first match in dictionary
    /// enumeration order, or 0 when none matches, with no appraisal filter.
    /// </summary>
    public uint GetIDByIcon(string icon)
    {
        CheckState();
        foreach (RoleBaseData value in roleBaseDatas.Values)
        {
            if (value.icon == icon)
            {
                return (uint)value.id;
            }
        }

        return 0;
    }

    /// <summary>
    /// Casts the stored int position to PositionType. An unknown role gives PT_NONE without a log.
    /// </summary>
    public PositionType GetPosition(uint roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return (PositionType)roleBaseDatas[roleID].position;
        }
        return PositionType.PT_NONE;
    }

    /// <summary>
    /// Intro text, or null for an unknown role without a log.
    /// </summary>
    public string GetIntro(uint roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].intro;
        }

        return null;
    }

    /// <summary>
    /// Returns the stored list itself, so changes made by the caller alter the config data. It does
    /// not call CheckState.
    /// </summary>
    public List<KeyValuePair<string, List<string>>> GetPlayerMvpAnimation(uint roleID)
    {
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].mvpAnimation;
        }
        else
        {
            Debug.LogErrorFormat("Not Role In BaseData : {0},  from 配置文件[RoleBase]", roleID);
        }
        return null;
    }

    [NoToLua]
    public List<KeyValuePair<string, List<string>>> GetPlayerDisplayAnimation(uint roleID)
    {
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].displayAnimation;
        }
        else
        {
            Debug.LogErrorFormat("Not Role In BaseData : {0} , from 配置文件[RoleBase]", roleID);
        }

        return null;
    }

    /// <summary>
    /// Logs for an unknown role, then returns null both for an unknown role and for a role with no
    /// sound entries, so callers never receive an empty list.
    /// </summary>
    public List<string> GetPlayerSoundByID(uint roleID)
    {
        CheckState();
        if (!roleBaseDatas.ContainsKey(roleID))
        {
            Debug.LogErrorFormat("不存在roleID：{0}对应的角色或该角色或角色数据错误, from 配置文件[RoleBase]", roleID);
        }

        if (roleBaseDatas.ContainsKey(roleID) && roleBaseDatas[roleID].player_sound.Count > 0)
        {
            return roleBaseDatas[roleID].player_sound;
        }

        return null;
    }

    /// <summary>
    /// Looks up a base attribute by the symbol the readers stored in attrs_symbol. It gives 0 for
    /// an unknown role or symbol, without a log or CheckState.
    /// </summary>
    public uint GetOriginalValueByName(uint _role_id, string name)
    {
        if (roleBaseDatas.ContainsKey(_role_id))
        {
            RoleBaseData rb = roleBaseDatas[_role_id];
            if (rb.attrs_symbol.ContainsKey(name))
            {
                return rb.attrs_symbol[name];
            }

            return 0;
        }
        return 0;
    }

    /// <summary>
    /// Returns null for a role without an effect; only an unknown role is logged.
    /// </summary>
    public string GetPlayerEffectByID(uint roleID)
    {
        CheckState();
        if (roleBaseDatas.ContainsKey(roleID))
        {
            string display = roleBaseDatas[roleID].display_effect;
            if (!String.IsNullOrEmpty(display))
            {
                return display;
            }
        }
        else
        {
            Debug.LogErrorFormat("不存在roleID：{0}对应的角色或角色数据错误, from 配置文件[RoleBase]", roleID);
        }

        return null;
    }

    /// <summary>
    /// special_attr of the role, or 0 for an unknown role.
    /// </summary>
    public uint GetPlayerSpecilTalnetAttr(uint roleID)
    {
        if (roleBaseDatas.ContainsKey(roleID))
        {
            return roleBaseDatas[roleID].special_attr;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Tracks consecutive losses in qualifying, regular and clone-fight leagues. It returns true on
    /// a loss once the streak reaches StrategyLoseTrigger while the player's level is below
    /// StrategyLevelTrigger. With a trigger of 3, the first two losses return false and the third
    /// and each later loss return true, and a win resets the count. Other league types, or no
    /// current match, leave loseTime unchanged and return false.
    /// </summary>
    public bool CheckShowStrategyEffect(bool win)
    {
        GameMatch curMatch = GameSystem.Instance.mClient.mCurMatch;
        if (curMatch != null)
        {
            if (curMatch.leagueType == LeagueType.LT_QUALIFYING || curMatch.leagueType == LeagueType.LT_REGULAR || curMatch.leagueType == LeagueType.LT_CLONEFIGHT)
            {
                // Updated before the threshold test so this match's result counts toward the
                // streak.
                loseTime = win ? 0 : loseTime + 1;
                var TriggerTime = (int)GameSystem.Instance.CommonConfig.GetUInt("StrategyLoseTrigger");
                var ToplimitLevel = GameSystem.Instance.CommonConfig.GetUInt("StrategyLevelTrigger");
                if (!win && loseTime >= TriggerTime && MainPlayer.Instance.Level < ToplimitLevel)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 数据初始化
    /// </summary>
    private void InitNewRoleData()
    {
        // Both readers call this, so a config reload restores the set from PlayerPrefs and clears
        // loseTime. The stored text ends with a comma, as in "5,9,"; the empty last piece fails
        // TryParse and is skipped.
        newRoleIds.Clear();
        loseTime = 0;
        string ids = PlayerPrefs.GetString(NEW_ROLE_DATA_KEY, string.Empty);
        if (!string.IsNullOrEmpty(ids))
        {
            string[] rids = ids.Split(new char[] {','});
            for (int i = 0; i < rids.Length; i++)
            {
                uint id = 0;
                if (uint.TryParse(rids[i], out id))
                {
                    newRoleIds.Add(id);
                }
            }
        }
    }

    /// <summary>
    /// 添加红点提示球员
    /// </summary>
    public void AddNewRoleData(uint player)
    {
        // HashSet.Add returns false for an id already present, so PlayerPrefs are written only
        // when the set actually changes.
        bool ret = newRoleIds.Add(player);
        if (ret == true)
        {
            SaveNewRoleData();
        }
    }

    /// <summary>
    /// 通过球员ID取消红点提示
    /// </summary>
    public bool RemoveRoleData(uint player)
    {
        // Saves only when the id was present. The return value tells the caller whether a hint was
        // cleared.
        bool result = newRoleIds.Remove(player);
        if (result)
        {
            SaveNewRoleData();
        }

        return result;
    }

    /// <summary>
    /// 检查红点提示ID是否在缓存中
    /// </summary>
    public bool CheckRoleData(uint player)
    {
        // Reads only the in-memory set; PlayerPrefs are read again only on the next reload.
        return newRoleIds.Contains(player);
    }

    /// <summary>
    /// 保存红点提示ID
    /// </summary>
    private void SaveNewRoleData()
    {
        // Writes every id followed by a comma, in HashSet enumeration order, so {5, 9} becomes
        // "5,9,", then flushes with Save. An empty set deletes the key instead of storing an empty
        // string.
        if (newRoleIds.Count > 0)
        {
            var sb = new StringBuilder();
            foreach (uint nid in newRoleIds)
            {
                sb.Append(nid + ",");
            }

            PlayerPrefs.SetString(NEW_ROLE_DATA_KEY, sb.ToString());
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.DeleteKey(NEW_ROLE_DATA_KEY);
        }
    }
}
