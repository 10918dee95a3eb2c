/*
 * Plain data: an NPC's position, level and attributes, and a property modifier.
 */
using telnorix.proto.msg;

public class NPCproperty
{
	public uint position;
	public uint level;     // 该怪兽等级
	public AttrData attrs;
}

 public class PropertyModify
{
	public uint basic;     // 基础值加成比例
	public float hedging;	 // 整体修正
}
