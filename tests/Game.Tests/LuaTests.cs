/*
 * Runs Lua through the game's LuaScriptMgr and checks where C# and Lua meet. It covers types
 * without a wrap bound on demand, C# exceptions turned into Lua errors, tables shared both ways,
 * delegates, out parameters, and reflection objects that reach Lua without members. Lua numbers
 * come back to C# as double, so expected values are written as 2.0 and the like.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LuaTests
    {
        /// <summary>
        /// Starts the engine and returns the shared LuaScriptMgr instance that every test uses.
        /// </summary>
        static LuaScriptMgr Lua()
        {
            Engine.Start();
            return LuaScriptMgr.Instance;
        }

        [Fact]
        public void GameTypeWithoutWrapIsBoundByReflectionWhenLuaNamesIt()
        {
            // GameObject has no wrap, yet Lua can create one and find it again as the same object.
            object[] r = Lua().DoString("local go = GameObject.New('ball') return go.name, GameObject.Find('ball') == go");
            Assert.Equal(new object[] { "ball", true }, r);
        }

        [Fact]
        public void CSharpErrorsInCallbacksBecomeLuaErrorsAndTheVmGoesOn()
        {
            // An out-of-range get_Item and a Lua error raised inside a C# Exists callback are both
            // caught by pcall as error strings.
            object[] r = Lua().DoString(
                "local a, e1 = pcall(function() return EquipInfoList.New():get_Item(0) end) " +
                "local b, e2 = pcall(function() local l = EquipInfoList.New() l:Add(EquipInfo.New()) l:Exists(function(x) error('inner ' .. x.pos) end) end) " +
                "return a, e1, b, e2");
            Assert.Equal(false, r[0]);
            Assert.Contains("ArgumentOutOfRangeException", (string)r[1]);
            Assert.Equal(false, r[2]);
            Assert.Contains("inner 0", (string)r[3]);
            // The VM still runs afterwards, while the same error outside pcall reaches C# as a
            // LuaScriptException.
            Assert.Equal(new object[] { 2.0 }, Lua().DoString("return 1 + 1"));
            Assert.Throws<LuaScriptException>(() => Lua().DoString("EquipInfoList.New():get_Item(0)"));
        }

        [Fact]
        public void CallLuaFunctionCallsScriptFunctionsAndLogsUndefinedOnes()
        {
            LuaScriptMgr lua = Lua();
            lua.DoString("Util = {} function Util.Sum(a, b) return a + b, tostring(b) end");
            // A dotted name reaches a function inside a table, and all its return values come back
            // in order.
            Assert.Equal(new object[] { 5.0, "3" }, lua.CallLuaFunction("Util.Sum", 2, 3));

            // Console output is captured to see the log line and is restored in finally, even if
            // the assertion fails.
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                Assert.Null(lua.CallLuaFunction("Util.Missing", 1));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Error: Lua function Util.Missing", log.ToString());
        }

        [Fact]
        public void LuaTablesAreReadAndWrittenFromBothSides()
        {
            LuaScriptMgr lua = Lua();
            LuaTable t = lua.lua.NewTable();
            t.Set("a", 1);
            // t holds a = 1 and one array element, so #shared is 1.
            t[1] = "x";
            lua.GetLuaTable("_G")["shared"] = t;
            Assert.Equal(new object[] { 2.0, 1.0, "x" }, lua.DoString("return shared.a + 1, #shared, shared[1]"));

            // A field read through a metatable's __index is seen from C#, and a field Lua adds to
            // shared shows up in t, which now has three entries.
            LuaTable obj = (LuaTable)lua.DoString("shared.b = true return setmetatable({}, { __index = { k = 7 } })")[0];
            Assert.Equal(7.0, obj["k"]);
            Assert.Equal(true, t["b"]);
            Assert.Equal(3, t.Values.Count);
        }

        [Fact]
        public void LuaToolTurnsObjectsAndListsIntoTables()
        {
            LuaScriptMgr lua = Lua();
            LuaTable t = lua.GetLuaTable("_G");
            t["obj"] = LuaTool.GetLuaTable(new AnimConfigItem { name = "run", endFrame = 3 });
            t["list"] = new List<string> { "a", "b" }.toLuaTable();
            // An object's fields become table keys and a List keeps 1-based positions, while the
            // enumerable keys its first item by the string '0'.
            t["seq"] = LuaTool.toLuaTable((IEnumerable<int>)new int[] { 7 });
            Assert.Equal(new object[] { 3.0, "run", 2.0, "b", 7.0 }, lua.DoString("return obj.endFrame, obj.name, #list, list[2], seq['0']"));
        }

        [Fact]
        public void UintBooleanListSortsWithALuaComparer()
        {
            LuaScriptMgr lua = Lua();
            lua.GetLuaTable("_G")["pairs3"] = new List<KeyValuePair<uint, bool>>
            {
                new KeyValuePair<uint, bool>(3, true), new KeyValuePair<uint, bool>(1, false), new KeyValuePair<uint, bool>(2, true),
            };
            // Sorting with a Lua comparer that returns the key difference puts 3, 1, 2 in the
            // order 1, 2, 3. The list built from pairs3 is separate, so pairs3 still starts at 3.
            object[] r = lua.DoString("local l = UintBooleanList.New(pairs3) l:Sort(function(a, b) return a.Key - b.Key end) " +
                "return l.Count, l:get_Item(0).Key, l:get_Item(2).Value, pairs3:get_Item(0).Key");
            Assert.Equal(new object[] { 3.0, 1.0, true, 3.0 }, r);
        }

        [Fact]
        public void ALuaFunctionGivenForADelegateIsCalledBack()
        {
            // For an uncached URL, LoadTexture calls the Lua function at once with nil.
            object[] r = Lua().DoString("local got CDNActiveFileManager.Instance:LoadTexture('http://cdn/none.png', function(t) got = tostring(t) end) return got");
            Assert.Equal(new object[] { "nil" }, r);
        }

        [Fact]
        public void OutParametersComeBackAfterTheResult()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "run,0,20,loop,5,Step(L)\nshoot,0,30,once\n");
            LuaScriptMgr lua = Lua();
            lua.GetLuaTable("_G")["actFile"] = file;
            // The out list comes back as a second result after the bool, and passing nil fills its
            // place in the call.
            object[] r = lua.DoString("local ok, acts = PlayerActConfig.Instance:ReadConfig(actFile, nil) return ok, acts.Count, acts:ToArray():GetValue(1).name");
            File.Delete(file);
            Assert.Equal(new object[] { true, 2.0, "shoot" }, r);
        }

        // Through a type's members a line would reach any member, [NoToLua] ones too (a purchase answered paid).
        [Fact]
        public void TypesAndReflectionObjectsReachLuaWithNoMembers()
        {
            object[] r = Lua().DoString(
                "local t = LuaHelper.GetType('AppStore') local f = LuaHelper.Action(function() end) " +
                "local go = GameObject.New('typed') go:AddComponent(LuaHelper.GetType('UILabel')) " +
                "local label = go:GetComponent('UILabel') ~= nil GameObject.Destroy(go) " +
                "return t.GetMethod, t.Name, f.CreateDelegate, f.Method, label");
            // The members of a Type and a Delegate come back nil, yet the type still works as an
            // argument to AddComponent.
            Assert.Equal(new object[] { null, null, null, null, true }, r);
        }

        [Fact]
        public void TypedLuaLineRunsInTheGameVm()
        {
            Lua();
            // A typed lua line sets a global in the same VM that DoString then reads.
            UnityPlayer.Execute("lua fromLine = 40 + 2");
            Assert.Equal(new object[] { 42.0 }, LuaScriptMgr.Instance.DoString("return fromLine"));
        }
    }
}
