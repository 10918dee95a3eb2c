/*
 * Both tables go through ReadAttrData, which turns one row's shared columns into an AttrData.
 * ReadRole groups these under each role id, while ReadRobot wraps each one in a RobotAttrData
 * along with its level range, streak, position and AI id. Each reader clears only its own
 * collection, so the two files load independently of each other.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// 属性配置: the attributes of each role by level ("RoleAttr", one row per role and level) and the
/// computer players picked by level range and winning streak ("RobotAttr"). attrs is
/// "symbol:value&...", skills is "skillId&skillId".
/// </summary>
public class AttrDataConfig : ConfigBase
{
    public Dictionary<uint, RoleAttrData> roleAttrs = new Dictionary<uint, RoleAttrData>();
    public List<RobotAttrData> robotAttrs = new List<RobotAttrData>();

    public AttrDataConfig()
    {
        RegisterFile("RoleAttr", ReadRole);
        RegisterFile("RobotAttr", ReadRobot);
    }

    static AttrData ReadAttrData(TabRow row)
    {
        AttrData data = new AttrData();
        data.level = row.UInt("level");
        data.quality = row.UInt("quality");
        data.bias = row.UInt("bias");
        data.talent = row.UInt("talent");
        data.fightingCapacity = row.Number("fighting_capacity");
        data.skills = row.UInts("skills");
        foreach (string item in row.Strs("attrs"))
        {
            // An entry without a colon, such as "spd", gets the value 0. A value that does not
            // parse as an unsigned number, like "-3", also leaves 0. A repeated symbol keeps its
            // last value.
            string[] kv = item.Split(':');
            uint value = 0;
            if (kv.Length > 1)
            {
                uint.TryParse(kv[1], out value);
            }
            data.attrs[kv[0]] = value;
        }
        return data;
    }

    void ReadRole(string text)
    {
        roleAttrs.Clear();
        foreach (TabRow row in TabRow.Read("RoleAttr", text))
        {
            uint roleId = row.UInt("role_id");
            // A role's levels build up in one list in row order. Nothing sorts or removes
            // duplicates, so two rows with the same level both stay.
            if (!roleAttrs.ContainsKey(roleId))
            {
                roleAttrs.Add(roleId, new RoleAttrData());
            }
            roleAttrs[roleId].roleAttrs.Add(ReadAttrData(row));
        }
    }

    void ReadRobot(string text)
    {
        robotAttrs.Clear();
        foreach (TabRow row in TabRow.Read("RobotAttr", text))
        {
            RobotAttrData data = new RobotAttrData();
            data.min_level = row.UInt("min_level");
            data.max_level = row.UInt("max_level");
            data.winning_streak = row.UInt("winning_streak");
            data.position = (PositionType)row.Int("position");
            data.AIID = row.UInt("AIID");
            data.attrData = ReadAttrData(row);
            robotAttrs.Add(data);
        }
    }
}
