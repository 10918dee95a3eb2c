/*
 * Exposes YouMeVoiceMgr to Lua: Register builds one table of method bindings and one of field
 * accessors and hands both to LuaScriptMgr.RegisterLib under the Lua name "YouMeVoiceMgr". Each
 * binding is a static LuaCSFunction that reads its arguments from the Lua stack of L, with the
 * target instance in slot 1. It calls the matching instance member, pushes any result and returns
 * how many values it pushed. Field getters and setters first resolve slot 1 and raise a Lua error
 * naming the field when no YouMeVoiceMgr is found there. Delegate setters accept either a .NET
 * delegate or a Lua function, and wrap a Lua function in a closure that C# code can invoke later.
 */
using System;
using LuaInterface;

public class YouMeVoiceMgrWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to a static binding below; "New" maps to
		// _CreateYouMeVoiceMgr, so Lua constructs an instance with YouMeVoiceMgr.New(), and
		// "GetClassType" hands back the System.Type itself.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("JoinChannelSingleMode", JoinChannelSingleMode),
			new LuaMethod("LeaveChannelAll", LeaveChannelAll),
			new LuaMethod("SetSpeakerMute", SetSpeakerMute),
			new LuaMethod("SetAutoSendStatus", SetAutoSendStatus),
			new LuaMethod("GetSpeakerMute", GetSpeakerMute),
			new LuaMethod("SetMicrophoneMute", SetMicrophoneMute),
			new LuaMethod("GetMicrophoneMute", GetMicrophoneMute),
			new LuaMethod("SetVolume", SetVolume),
			new LuaMethod("GetVolume", GetVolume),
			new LuaMethod("SetUseMobileNetworkEnabled", SetUseMobileNetworkEnabled),
			new LuaMethod("GetUseMobileNetworkEnabled", GetUseMobileNetworkEnabled),
			new LuaMethod("PauseChannel", PauseChannel),
			new LuaMethod("ResumeChannel", ResumeChannel),
			new LuaMethod("UnInit", UnInit),
			new LuaMethod("SendChannelUserListReq", SendChannelUserListReq),
			new LuaMethod("GetVoicePlayers", GetVoicePlayers),
			new LuaMethod("GetVoiceRoomId", GetVoiceRoomId),
			new LuaMethod("New", _CreateYouMeVoiceMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter; both take the instance from stack slot 1, and
		// the setters read the assigned value from slot 3.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isInit", get_isInit, set_isInit),
			new LuaField("listInfo", get_listInfo, set_listInfo),
			new LuaField("onVoicePlayersGetHandler", get_onVoicePlayersGetHandler, set_onVoicePlayersGetHandler),
			new LuaField("onJoin", get_onJoin, set_onJoin),
			new LuaField("onOut", get_onOut, set_onOut),
			new LuaField("onSleepVoice", get_onSleepVoice, set_onSleepVoice),
			new LuaField("onOtherMicStateChange", get_onOtherMicStateChange, set_onOtherMicStateChange),
			new LuaField("onOtherSoundStateChange", get_onOtherSoundStateChange, set_onOtherSoundStateChange),
		};

		// The methods, the fields and the extra type Singleton<YouMeVoiceMgr> are passed together
		// in this one call under the same library name.
		LuaScriptMgr.RegisterLib(L, "YouMeVoiceMgr", typeof(YouMeVoiceMgr), regs, fields, typeof(Singleton<YouMeVoiceMgr>));
	}
	/// <summary>
	/// Held once and pushed by GetClassType on every call.
	/// </summary>
	static Type classType = typeof(YouMeVoiceMgr);

	/// <summary>
	/// Builds a new YouMeVoiceMgr only when there are no arguments: lua_gettop gives the number of
	/// values on the stack, so YouMeVoiceMgr.New() sees 0 and pushes one object, while New(x) sees
	/// 1 and raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateYouMeVoiceMgr(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			YouMeVoiceMgr obj = new YouMeVoiceMgr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: YouMeVoiceMgr.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for isInit. When slot 1 does not resolve to an instance, the error message depends on
	/// the Lua type found there: a plain table gets "unknown member name", and anything else, such
	/// as nil, gets "attempt to index ... on a nil value".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInit(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isInit");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index isInit on a nil value");
			}
		}
		// Pushes the bool and returns 1, the count of values left for Lua.
		LuaScriptMgr.Push(L, o.isInit);
		return 1;
	}

	/// <summary>
	/// Same slot-1 check as get_isInit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listInfo(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listInfo");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index listInfo on a nil value");
			}
		}
		// listInfo is pushed with PushObject, so Lua receives a reference to the .NET dictionary
		// instead of going through the Push overloads the other getters use.
		LuaScriptMgr.PushObject(L, o.listInfo);
		return 1;
	}

	/// <summary>
	/// Same slot-1 check as get_isInit; the stored delegate is pushed as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onVoicePlayersGetHandler(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onVoicePlayersGetHandler");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onVoicePlayersGetHandler on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.onVoicePlayersGetHandler);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_onVoicePlayersGetHandler, for the bool-taking onJoin delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onJoin(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onJoin");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onJoin on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.onJoin);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_onVoicePlayersGetHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onOut(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onOut");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onOut on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.onOut);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_onVoicePlayersGetHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSleepVoice(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSleepVoice");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onSleepVoice on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.onSleepVoice);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_onVoicePlayersGetHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onOtherMicStateChange(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onOtherMicStateChange");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onOtherMicStateChange on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.onOtherMicStateChange);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_onVoicePlayersGetHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onOtherSoundStateChange(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onOtherSoundStateChange");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onOtherSoundStateChange on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.onOtherSoundStateChange);
		return 1;
	}

	/// <summary>
	/// Setter for isInit: after the same slot-1 check as the getters, the new value comes from slot
	/// 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInit(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isInit");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index isInit on a nil value");
			}
		}
		o.isInit = LuaScriptMgr.GetBoolean(L, 3);
		// Returns 0 because an assignment leaves no results for Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listInfo(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listInfo");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index listInfo on a nil value");
			}
		}
		// The value in slot 3 is fetched as a .NET object of type Dictionary<string,YouMeStates>
		// and cast to that type before being stored.
		o.listInfo = (System.Collections.Generic.Dictionary<string,YouMeStates>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string,YouMeStates>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onVoicePlayersGetHandler(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onVoicePlayersGetHandler");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onVoicePlayersGetHandler on a nil value");
			}
		}

		// The Lua type of the assigned value decides how it is stored: anything other than a
		// function goes through GetNetObject and is cast to Action, while a Lua function is
		// wrapped in a closure.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			o.onVoicePlayersGetHandler = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
		}
		else
		{
			// The closure captures func, so each later invocation of onVoicePlayersGetHandler
			// calls that Lua function with no arguments.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			o.onVoicePlayersGetHandler = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onJoin(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onJoin");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onJoin on a nil value");
			}
		}

		// onJoin takes a bool, so a Lua function needs a wrapper that passes the argument; any
		// other value is cast to Action<bool> instead.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			o.onJoin = (Action<bool>)LuaScriptMgr.GetNetObject(L, 3, typeof(Action<bool>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			o.onJoin = (bool param0) =>
			{
				// BeginPCall returns a stack mark; the bool is pushed, PCall(top, 1) runs the
				// function with that one argument, and EndPCall(top) uses the same mark to clean
				// up. For example, onJoin(true) calls the Lua function with the single argument
				// true. The lambda also captures L from this setter call, so it pushes onto that
				// same state whenever it runs.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onOut(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onOut");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onOut on a nil value");
			}
		}

		// Same choice as set_onVoicePlayersGetHandler: a non-function is cast to Action, and a Lua
		// function is wrapped in a parameterless closure.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			o.onOut = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			o.onOut = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSleepVoice(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSleepVoice");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onSleepVoice on a nil value");
			}
		}

		// Same choice as set_onVoicePlayersGetHandler for onSleepVoice.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			o.onSleepVoice = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			o.onSleepVoice = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onOtherMicStateChange(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onOtherMicStateChange");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onOtherMicStateChange on a nil value");
			}
		}

		// Same choice as set_onVoicePlayersGetHandler for onOtherMicStateChange.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			o.onOtherMicStateChange = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			o.onOtherMicStateChange = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onOtherSoundStateChange(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		YouMeVoiceMgr o = (YouMeVoiceMgr)obj;
		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

		    if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onOtherSoundStateChange");
			}
			else
			{                
				LuaDLL.luaL_error(L, "attempt to index onOtherSoundStateChange on a nil value");
			}
		}

		// Same choice as set_onVoicePlayersGetHandler for onOtherSoundStateChange.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			o.onOtherSoundStateChange = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			o.onOtherSoundStateChange = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Lua calls this as obj:JoinChannelSingleMode(a, b), so the stack holds exactly 3 values: the
	/// instance in slot 1 and the two strings in slots 2 and 3. CheckArgsCount rejects any other
	/// count before anything is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinChannelSingleMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		YouMe.YouMeErrorCode o = obj.JoinChannelSingleMode(arg0,arg1);
		// The YouMeErrorCode result is pushed as the single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Only the instance is expected, so the required count is 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveChannelAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		YouMe.YouMeErrorCode o = obj.LeaveChannelAll();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Two slots, the instance and a bool; nothing is pushed, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetSpeakerMute(arg0);
		return 0;
	}

	/// <summary>
	/// Same shape as SetSpeakerMute: the instance plus one bool, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoSendStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetAutoSendStatus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.Boolean o = obj.GetSpeakerMute();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as SetSpeakerMute.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMicrophoneMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetMicrophoneMute(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMicrophoneMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.Boolean o = obj.GetMicrophoneMute();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		// GetNumber yields a double that is cast to UInt32, which drops the fraction: a Lua value
		// of 50.7 becomes 50.
		System.UInt32 arg0 = (System.UInt32)LuaScriptMgr.GetNumber(L, 2);
		obj.SetVolume(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.Int32 o = obj.GetVolume();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as SetSpeakerMute.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUseMobileNetworkEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetUseMobileNetworkEnabled(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUseMobileNetworkEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.Boolean o = obj.GetUseMobileNetworkEnabled();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only the instance and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		obj.PauseChannel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		obj.ResumeChannel();
		return 0;
	}

	/// <summary>
	/// Pushes the error code returned by UnInit; this binding does not itself change the isInit
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		YouMe.YouMeErrorCode o = obj.UnInit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendChannelUserListReq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The second argument is a Lua number cast to Int32, so a value of 10.9 arrives as 10.
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		YouMe.YouMeErrorCode o = obj.SendChannelUserListReq(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVoicePlayers(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		// GetVoicePlayers already returns a LuaTable, which is pushed back unchanged.
		LuaTable o = obj.GetVoicePlayers();
		LuaScriptMgr.Push(L,o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVoiceRoomId(IntPtr L)
	{
		// Five slots are required: the instance, a string, a bool, then two enum values.
		LuaScriptMgr.CheckArgsCount(L, 5);
		YouMeVoiceMgr obj = (YouMeVoiceMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMeVoiceMgr");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		// Both enum arguments are read with GetNetObject against their exact enum types and then
		// cast, not read through GetNumber.
		telnorix.proto.msg.LeagueType arg2 = (telnorix.proto.msg.LeagueType)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.LeagueType));
		telnorix.proto.msg.MatchType arg3 = (telnorix.proto.msg.MatchType)LuaScriptMgr.GetNetObject(L, 5, typeof(telnorix.proto.msg.MatchType));
		System.String o = obj.GetVoiceRoomId(arg0,arg1,arg2,arg3);
		// The room id string is pushed as the one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
