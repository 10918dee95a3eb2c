/*
 * Holds one role row as plain public data with no logic of its own; its collections start empty
 * rather than null, and goal_pose has a default pair of pose names.
 */
using System.Collections.Generic;

/// <summary>
/// One role of the RoleBase table.
/// </summary>
public class RoleBaseData
{
    public int id;
    public int display;
    public int bias;
    public int position;
    public string icon;
    public string icon_bust;
    public string icon_bg;
    public int shape;
    public string name;
    public string intro;
    public int gender;
    public int bodyType;
    public int proficiency;
    public string goodAt;
    public int init_star;
    public int authorised;
    public string specialityInfo;
    // Seconds from which the role is shown; 0 for always, -1 for a malformed time.
    public long startTime;
    public int talent;
    public IM.Number talent_value;
    /// <summary>
    /// These lists start empty, not null, so code reading a role that was given none can still
    /// iterate them safely.
    /// </summary>
    public List<uint> training_slots = new List<uint>();
    public List<uint> training_skill_show = new List<uint>();
    public List<uint> training_skill_all = new List<uint>();
    public List<uint> hiding_skills = new List<uint>();
    public uint special_skill;
    public string normal_fashion;
    public string recruit_consume_string;
    public Dictionary<uint, uint> recruit_consume = new Dictionary<uint, uint>();
    public uint recruit_output_id;
    public uint recruit_output_value;
    public string access_way;
    // Shoot rates by shot kind 1 to 4.
    public Dictionary<int, IM.Number> open_shoot_rate = new Dictionary<int, IM.Number>();
    public Dictionary<uint, uint> attrs = new Dictionary<uint, uint>();
    public Dictionary<string, uint> attrs_symbol = new Dictionary<string, uint>();
    /// <summary>
    /// These are kept as ordered lists of key and string-list pairs rather than dictionaries, so
    /// entries keep their order and one key may appear more than once.
    /// </summary>
    public List<KeyValuePair<string, List<string>>> displayAnimation = new List<KeyValuePair<string, List<string>>>();
    public List<KeyValuePair<string, List<string>>> mvpAnimation = new List<KeyValuePair<string, List<string>>>();
    public uint special_attr;
    public List<string> player_sound = new List<string>();
    public List<uint> match_msg_ids = new List<uint>();
    public string display_effect;
    public string ShareAtlas;
    public string SharePic;
    public string StrategyLink;
    /// <summary>
    /// This pair of pose names is used unless something replaces the array; the initializer builds
    /// a fresh array for each instance, so changing one role's array leaves the others untouched.
    /// </summary>
    public string[] goal_pose = { "posGoal", "UIidle" };
    public uint open_appraisal;
}
