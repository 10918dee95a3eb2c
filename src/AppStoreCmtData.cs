using System.Collections.Generic;

/// <summary>
/// valueList starts null, so readers must allow for it being unset.
/// </summary>
public class AppStoreCmtData
{
	/// <summary>
	/// 玩家自增ID类型
	/// </summary>
	public uint id = 0;

	/// <summary>
	/// 应用商城评论弹窗类型
	/// </summary>
	public uint triggerType = 0;

	/// <summary>
	/// 应用商城评论弹窗闭值
	/// </summary>
	public List<uint> valueList;

	/// <summary>
	/// 应用商城评论弹窗显示内容
	/// </summary>
	public string content;
}
