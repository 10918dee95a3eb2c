/*
 * Exposes the static methods of AttrHelper to Lua scripts as a library called "AttrHelper".
 * Register pairs each Lua-visible name with a callback and hands the table to
 * LuaScriptMgr.RegisterLib. Each callback checks the exact argument count, reads arguments from
 * the Lua stack by position, calls the matching AttrHelper method, pushes any results, and returns
 * how many values it pushed. C# out parameters become extra Lua return values after the main
 * result.
 */
using System;
using LuaInterface;

public class AttrHelperWrap
{
	public AttrHelperWrap()
	{
	}

	/// <summary>
	/// Cached Type object that GetClassType hands to Lua on request.
	/// </summary>
	static Type classType = typeof(AttrHelper);

	public static void Register(IntPtr L)
	{
		// The strings are the names Lua scripts call; "New" maps to a callback that only raises an
		// error, so Lua cannot create an AttrHelper instance.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetRoleAttrs", GetRoleAttrs),
			new LuaMethod("CalcFightingCapacity", CalcFightingCapacity),
			new LuaMethod("CalcBaseFighting", CalcBaseFighting),
			new LuaMethod("GetHedgingsLevel", GetHedgingsLevel),
			new LuaMethod("GetAttrValue", GetAttrValue),
			new LuaMethod("FashionPromoteAttr", FashionPromoteAttr),
			new LuaMethod("GetBadgeBookAttrByBookId", GetBadgeBookAttrByBookId),
			new LuaMethod("CalcPromoteAttr", CalcPromoteAttr),
			new LuaMethod("SendFightPowerChange", SendFightPowerChange),
			new LuaMethod("GetEquipmentSuitAttr", GetEquipmentSuitAttr),
			new LuaMethod("GetEquipmentAttr", GetEquipmentAttr),
			new LuaMethod("New", _CreateAttrHelper),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Registers the callbacks under the library name "AttrHelper"; scripts can use these
		// functions only after this has run.
		LuaScriptMgr.RegisterLib(L, "AttrHelper", regs);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAttrHelper(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the following return is
		// never reached at run time.
		LuaDLL.luaL_error(L, "AttrHelper class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// The return value tells Lua how many values were pushed, here the single Type object.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRoleAttrs(IntPtr L)
	{
		// Calls with more or fewer than two arguments raise an error before any argument is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Lua stack positions start at 1; GetNetObject fetches the object at that position and
		// expects it to be the given type.
		telnorix.proto.msg.RoleInfo arg0 = (telnorix.proto.msg.RoleInfo)LuaScriptMgr.GetNetObject(L, 1, typeof(telnorix.proto.msg.RoleInfo));
		telnorix.proto.msg.BadgeBook arg1 = (telnorix.proto.msg.BadgeBook)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.BadgeBook));
		AttrData o = AttrHelper.GetRoleAttrs(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcFightingCapacity(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Lua numbers arrive as doubles and the cast to uint drops any fraction, so 3.7 becomes 3.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		AttrData arg1 = (AttrData)LuaScriptMgr.GetNetObject(L, 2, typeof(AttrData));
		AttrHelper.CalcFightingCapacity(arg0, arg1);
		// Nothing is pushed, so the Lua call gets no return value.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcBaseFighting(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		IM.Number o = AttrHelper.CalcBaseFighting(arg0);
		// The IM.Number result is pushed with PushValue, not PushObject.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHedgingsLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		telnorix.proto.msg.RoleInfo arg0 = (telnorix.proto.msg.RoleInfo)LuaScriptMgr.GetNetObject(L, 1, typeof(telnorix.proto.msg.RoleInfo));
		System.Collections.Generic.List<telnorix.proto.msg.EquipInfo> arg1 = (System.Collections.Generic.List<telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<telnorix.proto.msg.EquipInfo>));
		System.Collections.Generic.List<telnorix.proto.msg.FightRole> arg2 = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<telnorix.proto.msg.FightRole>));
		telnorix.proto.msg.BadgeBook arg3 = (telnorix.proto.msg.BadgeBook)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.BadgeBook));
		// The resulting dictionary goes back to Lua as a single object reference, not as a Lua
		// table.
		System.Collections.Generic.Dictionary<uint,uint> o = AttrHelper.GetHedgingsLevel(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttrValue(IntPtr L)
	{
		// Three arguments are required, yet only positions 1 and 2 are read; the third slot stands
		// for the out parameter and must still be supplied.
		LuaScriptMgr.CheckArgsCount(L, 3);
		telnorix.proto.msg.RoleInfo arg0 = (telnorix.proto.msg.RoleInfo)LuaScriptMgr.GetNetObject(L, 1, typeof(telnorix.proto.msg.RoleInfo));
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		IM.Number arg2;
		// Lua receives two results in this order: the uint return value, then the IM.Number filled
		// through the out parameter.
		uint o = AttrHelper.GetAttrValue(arg0, arg1, out arg2);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.PushValue(L, arg2);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FashionPromoteAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		telnorix.proto.msg.RoleInfo arg0 = (telnorix.proto.msg.RoleInfo)LuaScriptMgr.GetNetObject(L, 1, typeof(telnorix.proto.msg.RoleInfo));
		System.Collections.Generic.Dictionary<uint,uint> arg1 = (System.Collections.Generic.Dictionary<uint,uint>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint,uint>));
		System.Collections.Generic.Dictionary<uint,uint> arg2 = (System.Collections.Generic.Dictionary<uint,uint>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint,uint>));
		// This call pushes nothing, so the Lua caller gets no return value.
		AttrHelper.FashionPromoteAttr(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBadgeBookAttrByBookId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.Dictionary<uint,uint> arg0 = (System.Collections.Generic.Dictionary<uint,uint>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint,uint>));
		telnorix.proto.msg.BadgeBook arg1 = (telnorix.proto.msg.BadgeBook)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.BadgeBook));
		System.Collections.Generic.Dictionary<uint,uint> arg2 = (System.Collections.Generic.Dictionary<uint,uint>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint,uint>));
		AttrHelper.GetBadgeBookAttrByBookId(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcPromoteAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AttrData arg0 = (AttrData)LuaScriptMgr.GetNetObject(L, 1, typeof(AttrData));
		System.Collections.Generic.Dictionary<uint,uint> arg1 = (System.Collections.Generic.Dictionary<uint,uint>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint,uint>));
		System.Collections.Generic.Dictionary<uint,uint> arg2 = (System.Collections.Generic.Dictionary<uint,uint>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint,uint>));
		// Like the other void calls, this returns nothing to Lua.
		AttrHelper.CalcPromoteAttr(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendFightPowerChange(IntPtr L)
	{
		// Takes no arguments; passing any raises an error.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AttrHelper.SendFightPowerChange();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEquipmentSuitAttr(IntPtr L)
	{
		// Six arguments are required, but positions 3 and 4 are never read because they stand for
		// the two out parameters; the lists come from positions 5 and 6.
		LuaScriptMgr.CheckArgsCount(L, 6);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg2;
		uint arg3;
		System.Collections.Generic.List<telnorix.proto.msg.EquipInfo> arg4 = (System.Collections.Generic.List<telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.List<telnorix.proto.msg.EquipInfo>));
		System.Collections.Generic.List<telnorix.proto.msg.FightRole> arg5 = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 6, typeof(System.Collections.Generic.List<telnorix.proto.msg.FightRole>));
		// Lua receives three results in this order: the return value, then arg2, then arg3 from
		// the out parameters.
		uint o = AttrHelper.GetEquipmentSuitAttr(arg0, arg1, out arg2, out arg3, arg4, arg5);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg2);
		LuaScriptMgr.Push(L, arg3);
		return 3;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEquipmentAttr(IntPtr L)
	{
		// All four arguments are read here, since this method has no out parameters.
		LuaScriptMgr.CheckArgsCount(L, 4);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.EquipInfo> arg2 = (System.Collections.Generic.List<telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<telnorix.proto.msg.EquipInfo>));
		System.Collections.Generic.List<telnorix.proto.msg.FightRole> arg3 = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.List<telnorix.proto.msg.FightRole>));
		uint o = AttrHelper.GetEquipmentAttr(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
