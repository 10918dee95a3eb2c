using System.Collections.Generic;
/// <summary>
/// 等级档位的读取类
/// </summary>
public class TeamLevelData
{
    public uint award_id; //等级奖励id
    public short flag;//策略标志  -1 与1前端当作同一档位（与强化指引冲突）
    public uint exp;//需要经验
    public uint max_hp;//等级最大血量
    public uint add_hp;//血量增加数
    public uint max_role_quality;//角色品阶上限
    public uint max_tattoo;//纹身等级上限
    public uint max_train;//训练解锁上限
    public uint max_passive_skill;//被动抉择点数
    /// <summary>
    /// These lists start empty rather than null, so a level with no unlocks can be looped over
    /// directly.
    /// </summary>
    public List<string> unlock_icon = new List<string>();//解锁功能图标
    public List<string> unlock_describe = new List<string>();//解锁功能描述
    public List<uint> link = new List<uint>();//链接招式显示

    public List<uint> subId = new List<uint>();//处理特殊路标显示

}
