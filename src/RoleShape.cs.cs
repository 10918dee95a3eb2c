using LuaInterface;

/// <summary>
/// Plain data holder; every id stays zero until assigned.
/// </summary>
public class RoleShape
{
	public uint roleShapeId;
	public uint height;
	
	public uint body_id;        // 身体
	public uint hair_id;        // 发型
	public uint upper_id;       // 上装
	public uint lower_id;       // 下装
	public uint shoes_id;       // 鞋子
	public uint back_id;        //背景
}
