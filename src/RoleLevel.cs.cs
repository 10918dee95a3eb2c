using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// 角色等级
/// </summary>
public class RoleLevel
{
	/// <summary>
	/// Fields start at zero; skill_limit starts as an empty list, never null.
	/// </summary>
	public uint level;              // 等级
	public uint exp;                // 升级需要的经验
	public float factor;            // 角色等级系数
	public uint role_quality_limit; // 角色资质上限
	/// <summary>
	/// Limit On Each Skills on Level Of This
	/// </summary>
	public List<uint> skill_limit = new List<uint>();
}
