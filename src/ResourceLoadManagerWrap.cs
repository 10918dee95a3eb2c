/// <summary>
/// Exposes ResourceLoadManager to Lua as a library named "ResourceLoadManager", with each private
/// static method acting as a Lua C function that reads its arguments from the Lua stack, calls the
/// manager and pushes any result back. Register must run once against a Lua state before scripts
/// can use these entries. Instance entries expect the manager object at stack index 1, so Lua calls
/// them with colon syntax, while the static entries take no arguments. Lua callback arguments are
/// turned into C# delegates that call back into Lua when the manager invokes them. Overloaded
/// manager methods are chosen by how many arguments Lua passed, and for UnLoadResource also by
/// their types. Each entry returns the number of values it pushed onto the stack.
/// </summary>
public class ResourceLoadManagerWrap {
    public ResourceLoadManagerWrap() {
    }
    /// <summary>
    /// Cached so GetClassType can push the same Type object on every call.
    /// </summary>
    private static System.Type classType = typeof(ResourceLoadManager);
    public static void Register(System.IntPtr L) {
        // These names are the keys Lua scripts index on the library table, so renaming one breaks
        // every script that uses it; "New" maps to the constructor wrapper.
        LuaMethod[] methods = new LuaMethod[]{new LuaMethod("UnloadDependAB", new LuaInterface.LuaCSFunction(UnloadDependAB)), new LuaMethod("LoadSound", new LuaInterface.LuaCSFunction(LoadSound)), new LuaMethod("LoadCharacter", new LuaInterface.LuaCSFunction(LoadCharacter)), new LuaMethod("LoadTextureDefault", new LuaInterface.LuaCSFunction(LoadTextureDefault)), new LuaMethod("LoadPrefab", new LuaInterface.LuaCSFunction(LoadPrefab)), new LuaMethod("GetBitMapFont", new LuaInterface.LuaCSFunction(GetBitMapFont)), new LuaMethod("GetAtlas", new LuaInterface.LuaCSFunction(GetAtlas)), new LuaMethod("SetSpriteName", new LuaInterface.LuaCSFunction(SetSpriteName)), new LuaMethod("GetResources", new LuaInterface.LuaCSFunction(GetResources)), new LuaMethod("GetConfigResource", new LuaInterface.LuaCSFunction(GetConfigResource)), new LuaMethod("GetLuaResource", new LuaInterface.LuaCSFunction(GetLuaResource)), new LuaMethod("UnLoadResource", new LuaInterface.LuaCSFunction(UnLoadResource)), new LuaMethod("UnloadUnusedAssets", new LuaInterface.LuaCSFunction(UnloadUnusedAssets)), new LuaMethod("UnloadUnusedAssetsImmediately", new LuaInterface.LuaCSFunction(UnloadUnusedAssetsImmediately)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateResourceLoadManager)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
        // The setter slot is null, so streamingAssetsPath is read-only from Lua and only its
        // getter is bound.
        LuaField[] fields = new LuaField[]{new LuaField("streamingAssetsPath", new LuaInterface.LuaCSFunction(get_streamingAssetsPath), null)};
        // Singleton<ResourceLoadManager> is handed over as the base type, so members registered
        // for that type are also reachable through this library.
        LuaScriptMgr.RegisterLib(L, "ResourceLoadManager", typeof(ResourceLoadManager), methods, fields, typeof(Singleton<ResourceLoadManager>));
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateResourceLoadManager(System.IntPtr L) {
        // lua_gettop gives the number of arguments Lua passed; New accepts none, so any argument
        // at all raises the Lua error below.
        int count = LuaInterface.LuaDLL.lua_gettop(L);
        if (count == 0) {
            ResourceLoadManager obj = new ResourceLoadManager();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        // luaL_error raises a Lua error rather than returning normally, so the return 0 after it
        // exists only to satisfy the C# compiler.
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: ResourceLoadManager.New");
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L) {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_streamingAssetsPath(System.IntPtr L) {
        // Pushes the static value on each read, so Lua sees whatever the manager holds at that
        // moment.
        LuaScriptMgr.Push(L, ResourceLoadManager.streamingAssetsPath);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int UnloadDependAB(System.IntPtr L) {
        // The single argument is the manager itself, so a dot call with no self fails the count
        // check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        obj.UnloadDependAB();
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int LoadSound(System.IntPtr L) {
        // Expects self, a name, a success callback, a string callback, a flag and a ResourceTag,
        // six stack slots in all.
        LuaScriptMgr.CheckArgsCount(L, 6);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.Action<UnityEngine.Object> arg1 = null;
        LuaInterface.LuaTypes funcType1 = LuaInterface.LuaDLL.lua_type(L, 3);
        // A value that is not a Lua function is read as an existing .NET delegate of the matching
        // type instead of being wrapped.
        if (funcType1 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg1 = (System.Action<UnityEngine.Object>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<UnityEngine.Object>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
            // The closure captures both func and L, so a later call from the manager runs the Lua
            // function on this same state, passing the loaded object as its only argument.
            arg1 = delegate (UnityEngine.Object param0) {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                // The 1 is the number of arguments pushed after BeginPCall, which here is the
                // single loaded object.
                func.PCall(top, 1);
                func.EndPCall(top);
            };
        }
        System.Action<string> arg2 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 4);
        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg2 = (System.Action<string>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Action<string>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
            arg2 = delegate (string param0) {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                func.PCall(top, 1);
                func.EndPCall(top);
            };
        }
        // Read from slot 5; the meaning of this flag is decided by the manager's LoadSound, not
        // here.
        bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
        // Unboxing goes through short, so the boxed value must be a short or an enum stored as
        // short, otherwise the cast throws InvalidCastException.
        ResourceTag arg4 = (ResourceTag)(short)LuaScriptMgr.GetNetObject(L, 6, typeof(ResourceTag));
        obj.LoadSound(arg0, arg1, arg2, arg3, arg4);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int LoadCharacter(System.IntPtr L) {
        // Reads the same six slots as LoadSound, but the success callback receives a GameObject
        // instead of a plain UnityEngine.Object.
        LuaScriptMgr.CheckArgsCount(L, 6);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.Action<UnityEngine.GameObject> arg1 = null;
        LuaInterface.LuaTypes funcType1 = LuaInterface.LuaDLL.lua_type(L, 3);
        if (funcType1 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg1 = (System.Action<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<UnityEngine.GameObject>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
            arg1 = delegate (UnityEngine.GameObject param0) {
                int top = func.BeginPCall();
                // The cast picks the UnityEngine.Object overload of Push, so the GameObject
                // reaches Lua as a Unity object.
                LuaScriptMgr.Push(L, (UnityEngine.Object)param0);
                func.PCall(top, 1);
                func.EndPCall(top);
            };
        }
        System.Action<string> arg2 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 4);
        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg2 = (System.Action<string>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Action<string>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
            arg2 = delegate (string param0) {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                func.PCall(top, 1);
                func.EndPCall(top);
            };
        }
        bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
        ResourceTag arg4 = (ResourceTag)(short)LuaScriptMgr.GetNetObject(L, 6, typeof(ResourceTag));
        obj.LoadCharacter(arg0, arg1, arg2, arg3, arg4);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int LoadTextureDefault(System.IntPtr L) {
        // Expects self and an asset name; the texture comes back synchronously as the single
        // return value.
        LuaScriptMgr.CheckArgsCount(L, 2);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        UnityEngine.Texture result = obj.LoadTextureDefault(arg0);
        // The cast picks the UnityEngine.Object overload of Push for the returned texture.
        LuaScriptMgr.Push(L, (UnityEngine.Object)result);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int LoadPrefab(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        // LoadPrefab returns at once, unlike LoadCharacter, which reports its result through a
        // callback.
        UnityEngine.GameObject result = obj.LoadPrefab(arg0);
        LuaScriptMgr.Push(L, (UnityEngine.Object)result);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetBitMapFont(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        // The UIFont is cast to UnityEngine.Object before pushing, the same as the other asset
        // getters.
        UIFont result = obj.GetBitMapFont(arg0);
        LuaScriptMgr.Push(L, (UnityEngine.Object)result);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetAtlas(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        // The atlas is pushed the same way, as a UnityEngine.Object, and returned as one value.
        UIAtlas result = obj.GetAtlas(arg0);
        LuaScriptMgr.Push(L, (UnityEngine.Object)result);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int SetSpriteName(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 4);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        // The sprite is fetched as a Unity object of type UISprite and cast through object to the
        // UISprite variable.
        UISprite arg0 = (UISprite)(object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UISprite));
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.SetSpriteName(arg0, arg1, arg2);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetResources(System.IntPtr L) {
        // Chooses the GetResources overload by argument count: 2 means self and name, 4 adds a
        // flag and a tag, and 5 adds a System.Type before them; any other count, including 3, ends
        // in the error below.
        int count = LuaInterface.LuaDLL.lua_gettop(L);
        if (count == 2) {
            ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
            string arg0 = LuaScriptMgr.GetLuaString(L, 2);
            UnityEngine.Object result = obj.GetResources(arg0);
            LuaScriptMgr.Push(L, result);
            return 1;
        } else if (count == 4) {
            ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
            string arg0 = LuaScriptMgr.GetLuaString(L, 2);
            bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
            ResourceTag arg2 = (ResourceTag)(short)LuaScriptMgr.GetNetObject(L, 4, typeof(ResourceTag));
            UnityEngine.Object result = obj.GetResources(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, result);
            return 1;
        } else if (count == 5) {
            ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
            string arg0 = LuaScriptMgr.GetLuaString(L, 2);
            // The Type in slot 3 is read before the flag and tag, which moves those to slots 4 and
            // 5 compared with the four-argument form.
            System.Type arg1 = LuaScriptMgr.GetTypeObject(L, 3);
            bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
            ResourceTag arg3 = (ResourceTag)(short)LuaScriptMgr.GetNetObject(L, 5, typeof(ResourceTag));
            UnityEngine.Object result = obj.GetResources(arg0, arg1, arg2, arg3);
            LuaScriptMgr.Push(L, result);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: ResourceLoadManager.GetResources");
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetConfigResource(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        // The callback receives two values, a string and a loaded object, and the TextAsset is
        // also returned at once.
        System.Action<string, UnityEngine.Object> arg1 = null;
        LuaInterface.LuaTypes funcType1 = LuaInterface.LuaDLL.lua_type(L, 3);
        if (funcType1 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg1 = (System.Action<string, UnityEngine.Object>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<string, UnityEngine.Object>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
            // Both parameters are pushed in order, so the Lua function gets the string first and
            // the object second.
            arg1 = delegate (string param0, UnityEngine.Object param1) {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                LuaScriptMgr.Push(L, param1);
                // The 2 matches the two values pushed after BeginPCall.
                func.PCall(top, 2);
                func.EndPCall(top);
            };
        }
        UnityEngine.TextAsset result = obj.GetConfigResource(arg0, arg1);
        LuaScriptMgr.Push(L, (UnityEngine.Object)result);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetLuaResource(System.IntPtr L) {
        // Expects self and a name, and pushes back the TextAsset found for that name.
        LuaScriptMgr.CheckArgsCount(L, 2);
        ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        UnityEngine.TextAsset result = obj.GetLuaResource(arg0);
        LuaScriptMgr.Push(L, (UnityEngine.Object)result);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int UnLoadResource(System.IntPtr L) {
        // A count of 2 unloads by name; a count of 3 is resolved by the type of slot 2, a
        // List<ResourceTag> or a single ResourceTag, each followed by a bool.
        int count = LuaInterface.LuaDLL.lua_gettop(L);
        if (count == 2) {
            ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
            string arg0 = LuaScriptMgr.GetLuaString(L, 2);
            obj.UnLoadResource(arg0);
            return 0;
        } else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(ResourceLoadManager), typeof(System.Collections.Generic.List<ResourceTag>), typeof(bool))) {
            ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
            System.Collections.Generic.List<ResourceTag> arg0 = (System.Collections.Generic.List<ResourceTag>)LuaScriptMgr.GetLuaObject(L, 2);
            // lua_toboolean reads the flag directly, since CheckTypes has already confirmed slot 3
            // holds a bool.
            bool arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
            obj.UnLoadResource(arg0, arg1);
            return 0;
        } else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(ResourceLoadManager), typeof(ResourceTag), typeof(bool))) {
            ResourceLoadManager obj = (ResourceLoadManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceLoadManager");
            // Unboxes through short, the same as the other ResourceTag reads, so the boxed tag
            // must be stored as short.
            ResourceTag arg0 = (ResourceTag)(short)LuaScriptMgr.GetLuaObject(L, 2);
            bool arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
            obj.UnLoadResource(arg0, arg1);
            return 0;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: ResourceLoadManager.UnLoadResource");
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int UnloadUnusedAssets(System.IntPtr L) {
        // A static call that takes no self, so Lua must call it with dot syntax and pass no
        // arguments at all.
        LuaScriptMgr.CheckArgsCount(L, 0);
        ResourceLoadManager.UnloadUnusedAssets();
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int UnloadUnusedAssetsImmediately(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // Also static with no arguments; the difference from UnloadUnusedAssets lies in the
        // manager's implementation, not in this wrapper.
        ResourceLoadManager.UnloadUnusedAssetsImmediately();
        return 0;
    }
}
