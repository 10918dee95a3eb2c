using System.Collections.Generic;

/// <summary>
/// Plain activity record. level lists the levels that can claim the reward and starts empty rather
/// than null.
/// </summary>
public class ActivityData
{
    /// <summary>
    /// 活动类型
    /// </summary>
    public uint type = 0;

    /// <summary>
    /// 活动id
    /// </summary>
    public uint id = 0;
    /// <summary>
    /// 活动描述
    /// </summary>
    public uint activity = 0;
    /// <summary>
    /// 获取奖励内容描述
    /// </summary>
    public uint awards = 0;
    /// <summary>
    /// 活动icon
    /// </summary>
    public string icon;
    /// <summary>
    /// 可领取活动等级
    /// </summary>
    public List<uint> level = new List<uint>();
}
