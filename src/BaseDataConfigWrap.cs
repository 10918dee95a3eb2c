/*
 * Exposes BaseDataConfig to Lua scripts through the LuaInterface binding layer. Register builds a
 * table of Lua-visible method names and one field (roleBaseDatas), then hands both to
 * LuaScriptMgr.RegisterLib under the name "BaseDataConfig" with ConfigBase as the parent type.
 * Each callback follows the Lua C-function convention: it reads the instance from stack slot 1 and
 * arguments from slot 2 upward, converts them to CLR types, calls the matching BaseDataConfig
 * member, pushes any result and returns the number of values pushed. Register must run before Lua
 * code can reach any of these callbacks.
 */
using System;
using LuaInterface;

public class BaseDataConfigWrap
{
	public BaseDataConfigWrap()
	{
	}

	/// <summary>
	/// Cached once per process and pushed unchanged by GetClassType, so Lua receives the same Type
	/// object on every call.
	/// </summary>
	private static Type classType = typeof(BaseDataConfig);

	/// <summary>
	/// L is the native lua_State pointer. Adding a BaseDataConfig member to Lua needs both a
	/// wrapper method below and an entry in these arrays, because only names listed here are
	/// reachable from scripts.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The string is the name scripts use and the delegate is the static callback that serves
		// it. "New" is routed to _CreateBaseDataConfig rather than to a method of the same name.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetAttrValue", GetAttrValue),
			new LuaMethod("GetRoleIdList", GetRoleIdList),
			new LuaMethod("GetRecruitIdByID", GetRecruitIdByID),
			new LuaMethod("GetRecruitValueByID", GetRecruitValueByID),
			new LuaMethod("GetConfigData", GetConfigData),
			new LuaMethod("GetConfigDataAppraisalServer", GetConfigDataAppraisalServer),
			new LuaMethod("GetTalent", GetTalent),
			new LuaMethod("GetIntTalent", GetIntTalent),
			new LuaMethod("GetConfig", GetConfig),
			new LuaMethod("GetIconList", GetIconList),
			new LuaMethod("GetIcon", GetIcon),
			new LuaMethod("GetIDByIcon", GetIDByIcon),
			new LuaMethod("GetPosition", GetPosition),
			new LuaMethod("GetIntro", GetIntro),
			new LuaMethod("GetPlayerMvpAnimation", GetPlayerMvpAnimation),
			new LuaMethod("GetPlayerSoundByID", GetPlayerSoundByID),
			new LuaMethod("GetOriginalValueByName", GetOriginalValueByName),
			new LuaMethod("GetPlayerEffectByID", GetPlayerEffectByID),
			new LuaMethod("GetPlayerSpecilTalnetAttr", GetPlayerSpecilTalnetAttr),
			new LuaMethod("CheckShowStrategyEffect", CheckShowStrategyEffect),
			new LuaMethod("AddNewRoleData", AddNewRoleData),
			new LuaMethod("RemoveRoleData", RemoveRoleData),
			new LuaMethod("CheckRoleData", CheckRoleData),
			new LuaMethod("New", _CreateBaseDataConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Property-style access: reading obj.roleBaseDatas in Lua runs the getter, and assigning
		// it runs the setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("roleBaseDatas", get_roleBaseDatas, set_roleBaseDatas),
		};

		// Passing ConfigBase as the base type lets members registered for ConfigBase be looked up
		// from BaseDataConfig as well.
		LuaScriptMgr.RegisterLib(L, "BaseDataConfig", typeof(BaseDataConfig), methods, fields, typeof(ConfigBase));
	}

	/// <summary>
	/// This attribute lets a static method be handed to native code as a callback under
	/// ahead-of-time compiled Mono builds. Every callback in this class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBaseDataConfig(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only an empty argument list is accepted. BaseDataConfig.New() gives count 0, but
		// BaseDataConfig:New() passes the library table as an argument, so count is 1 and the call
		// fails.
		if (count == 0)
		{
			BaseDataConfig obj = new BaseDataConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the trailing return 0
			// is not reached on this path.
			LuaDLL.luaL_error(L, "invalid arguments to method: BaseDataConfig.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roleBaseDatas(IntPtr L)
	{
		// For a getter, slot 1 holds the indexed object. A missing or non-BaseDataConfig value
		// leaves obj null, and the branch below picks an error message from the Lua type instead.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		var obj = (BaseDataConfig)o;

		if (obj == null)
		{
			// A table in slot 1 means the field was looked up on the library table itself rather
			// than on an instance, hence the "unknown member" wording. Any other type is reported
			// as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roleBaseDatas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roleBaseDatas on a nil value");
			}
		}

		// The dictionary is pushed through PushObject rather than being converted into a Lua
		// table.
		LuaScriptMgr.PushObject(L, obj.roleBaseDatas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roleBaseDatas(IntPtr L)
	{
		// Assignment arrives with the same layout as Lua's __newindex: object in slot 1, key name
		// in slot 2, new value in slot 3. That is why the value is read from slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		var obj = (BaseDataConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roleBaseDatas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roleBaseDatas on a nil value");
			}
		}
		// GetNetObject is asked for a Dictionary<uint, RoleBaseData>, so the Lua value must
		// already wrap that CLR type; a plain Lua table is not converted here.
		obj.roleBaseDatas = (System.Collections.Generic.Dictionary<uint, RoleBaseData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, RoleBaseData>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAttrValue(IntPtr L)
	{
		// The count includes the instance. obj:GetAttrValue(a, b) in Lua puts obj, a and b on the
		// stack, giving 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		// Lua numbers are doubles, and this cast drops any fraction, so 7.9 becomes 7. Negative or
		// oversized values have no defined result in unchecked code.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		uint o = obj.GetAttrValue(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRoleIdList(IntPtr L)
	{
		// Only the instance is expected, so obj:GetRoleIdList() passes exactly one value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		System.Collections.Generic.List<uint> o = obj.GetRoleIdList();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRecruitIdByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint o = obj.GetRecruitIdByID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRecruitValueByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint o = obj.GetRecruitValueByID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetConfigData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// The returned RoleBaseData goes back as an object reference. A lookup that yields null is
		// pushed without any check here.
		RoleBaseData o = obj.GetConfigData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetConfigDataAppraisalServer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		RoleBaseData o = obj.GetConfigDataAppraisalServer(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTalent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// This result is pushed with PushValue, unlike the uint and string results elsewhere,
		// which use Push.
		IM.Number o = obj.GetTalent(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIntTalent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// Same slot layout as GetTalent, but the int result is pushed as a plain Lua number.
		int o = obj.GetIntTalent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		System.Collections.Generic.List<RoleBaseData> o = obj.GetConfig();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIconList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		System.Collections.Generic.List<string> o = obj.GetIconList();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIDByIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		// This is the reverse of GetIcon: an icon string goes in and a uint id comes back.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		uint o = obj.GetIDByIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.PositionType o = obj.GetPosition(arg0);
		// The cast boxes the protocol enum as System.Enum so the Enum overload of Push is chosen.
		LuaScriptMgr.Push(L, (Enum)o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIntro(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetIntro(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerMvpAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// The list of KeyValuePair entries is handed over whole as one object; the pairs are not
		// unpacked into Lua tables here.
		System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>>> o = obj.GetPlayerMvpAnimation(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerSoundByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.List<string> o = obj.GetPlayerSoundByID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOriginalValueByName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// Mixed arguments: slot 2 is read as a number and slot 3 as a string, so argument order in
		// the Lua call matters.
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		uint o = obj.GetOriginalValueByName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerEffectByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetPlayerEffectByID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerSpecilTalnetAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint o = obj.GetPlayerSpecilTalnetAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckShowStrategyEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		// The argument is read with GetBoolean, so callers should pass true or false rather than a
		// number.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool o = obj.CheckShowStrategyEffect(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddNewRoleData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// Nothing is pushed, so the Lua call evaluates to no values.
		obj.AddNewRoleData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveRoleData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// Unlike AddNewRoleData, removal reports a bool back to Lua.
		bool o = obj.RemoveRoleData(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckRoleData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataConfig obj = (BaseDataConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataConfig");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// Uses the same one-id argument shape as RemoveRoleData and likewise returns one bool.
		bool o = obj.CheckRoleData(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
