/*
 * Runs Lua chunks through the game's script manager and checks what the generated wraps hand back
 * to Lua. Lua() starts the engine and returns the singleton manager. LuaWithConfigs() also steps
 * frames until the config manager has no files pending, so tests that read config tables go
 * through it. Results cross back as Lua values: numbers arrive as doubles, nil as null and
 * booleans as bool, which is why expected arrays hold 3.0 rather than 3. Some tests first put a C#
 * object into Lua's global table so the chunk can reach it by name.
 */
using System;
using LuaInterface;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The game's generated wraps, used from Lua as the game's scripts use them.
    public class LuaWrapTests
    {
        /// <summary>
        /// Engine.Start runs on every call, and every test that needs Lua comes through here or
        /// through LuaWithConfigs.
        /// </summary>
        static LuaScriptMgr Lua()
        {
            Engine.Start();
            return LuaScriptMgr.Instance;
        }

        // The game with its config tables parsed.
        static LuaScriptMgr LuaWithConfigs()
        {
            LuaScriptMgr lua = Lua();
            // Config files finish loading over frames, so this steps one frame at a time until
            // pendingFileCount is zero; when nothing is pending, no frame runs. GetConfig calls
            // after this see parsed tables.
            while (MonoSingleton<ConfigManager>.Instance.pendingFileCount > 0)
                UnityPlayer.RunFrames(1);
            return lua;
        }

        [Fact]
        public void ProtoListWrapAddsIndexesCountsSortsWithALuaComparerAndRemoves()
        {
            // Positions 3, 1 and 2 are added, and the Lua comparer returns a.pos - b.pos, so Sort
            // leaves 1, 2, 3. first is pos 1 and item 2 is pos 3. The return list is evaluated
            // left to right, so Count reads 3 before Remove(first) returns true and 2 after it,
            // and item 0 is then pos 2.
            object[] r = Lua().DoString(
                "local l = EquipInfoList.New() " +
                "for _, p in ipairs({ 3, 1, 2 }) do local e = EquipInfo.New() e.pos = p l:Add(e) end " +
                "l:Sort(function(a, b) return a.pos - b.pos end) " +
                "local first = l:get_Item(0) " +
                "return l.Count, first.pos, l:get_Item(2).pos, l:Remove(first), l.Count, l:get_Item(0).pos");
            Assert.Equal(new object[] { 3.0, 1.0, 3.0, true, 2.0, 2.0 }, r);
        }

        [Fact]
        public void DictionaryWrapLooksUpTheSignInConfigsDays()
        {
            LuaScriptMgr lua = LuaWithConfigs();
            NewComerSignConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<NewComerSignConfig>();
            // Setting a key on _G makes the dictionary a Lua global named signs for the chunk
            // below.
            lua.GetLuaTable("_G")["signs"] = config.signDatas;
            // The out parameter of TryGetValue comes back as a second Lua result, with nil passed
            // in its place. Count is read after set_Item(40, ...) and so sees 4, while Remove(40)
            // comes last in the return list.
            object[] r = lua.DoString(
                "local found, day2 = signs:TryGetValue(2, nil) " +
                "local extra = NewComerSignData.New() extra.award_id = 9 signs:set_Item(40, extra) " +
                "return signs.Count, signs:get_Item(1).award_id, found, day2.award_id, signs:ContainsKey(99), signs:Remove(40)");
            Assert.Equal(new object[] { 4.0, 101.0, true, 102.0, false, true }, r);
            // The chunk added key 40 and removed it again, so the config's dictionary ends with 3
            // entries.
            Assert.Equal(3, config.signDatas.Count);
        }

        [Fact]
        public void BaseDataWrapLooksUpRolesInTheRoleTable()
        {
            // tostring turns the position enum returned by GetPosition into its name, which is
            // what is compared here.
            object[] r = LuaWithConfigs().DoString(
                "local c = GameSystem.Instance.RoleBaseConfigData2 " +
                "return c:GetConfigData(1).name, c:GetIcon(2), c:GetIDByIcon('head_sf'), tostring(c:GetPosition(1)), c:GetAttrValue(1, 3), c:GetRecruitIdByID(1)");
            Assert.Equal(new object[] { "疾风", "head_c", 3.0, "PT_PG", 58.0, 3001.0 }, r);
        }

        [Fact]
        public void AttrHelperWrapGivesARolesAttributesAndFighting()
        {
            LuaScriptMgr lua = LuaWithConfigs();
            RoleInfo role = new RoleInfo { id = 1 };
            lua.GetLuaTable("_G")["role"] = role;
            // multi is the out parameter, returned as a second Lua result. IM.Number values are
            // not Lua numbers, so multi and the fighting value are turned into strings with
            // tostring.
            object[] r = lua.DoString(
                "local value, multi = AttrHelper.GetAttrValue(role, 1, nil) " +
                "return value, tostring(multi), AttrHelper.GetRoleAttrs(role, nil), tostring(AttrHelper.CalcBaseFighting(1))");
            IM.Number multi;
            // The same call is made from C# on the same role, so the test compares against
            // whatever the tables give rather than fixed numbers.
            Assert.Equal((double)AttrHelper.GetAttrValue(role, 1, out multi), r[0]);
            Assert.Equal(multi.ToString(), r[1]);
            Assert.IsType<AttrData>(r[2]);
            Assert.Equal(AttrHelper.CalcBaseFighting(1).ToString(), r[3]);
        }

        [Fact]
        public void VoiceWrapJoinsListsPlayersAsATableAndCallsALuaCallbackOnLeaving()
        {
            // A match built by a test before may still hold its channel.
            YouMeVoiceMgr.Instance.LeaveChannelAll();
            // The onOut closure counts how many times it runs. LeaveChannelAll calls it once, so
            // left is 1, and onOut is then set back to nil. tostring gives the join result's enum
            // name. next on the emptied players table returns nil, which arrives as null.
            object[] r = Lua().DoString(
                "local v = YouMeVoiceMgr.Instance local left = 0 " +
                "v.onOut = function() left = left + 1 end " +
                "local joined = v:JoinChannelSingleMode('u1', v:GetVoiceRoomId('r9', false, LeagueType.LT_QUALIFYING, MatchType.MT_NORMAL)) " +
                "local p = v:GetVoicePlayers().u1 " +
                "v:LeaveChannelAll() v.onOut = nil " +
                "return v.isInit, tostring(joined), p.isJoin, p.openSpeaker, left, next(v:GetVoicePlayers())");
            Assert.Equal(new object[] { true, "YOUME_SUCCESS", true, false, 1.0, null }, r);
        }

        [Fact]
        public void ResourceWrapLoadsPrefabsConfigsAndSoundsAndDropsATagsCache()
        {
            // Only res takes a value from this multiple assignment. sound and named start as nil
            // and are set by the callbacks, and their values at return show that both callbacks
            // had run before the chunk returned.
            object[] r = Lua().DoString(
                "local res, sound, named = ResourceLoadManager.Instance " +
                "local text = res:GetConfigResource('NewComerSign', function(name, asset) named = name end) " +
                "res:GetResources('Prefab/Banner/Spring', true, ResourceTag.UIMisc) " +
                "res:LoadSound('Sound/Whistle', function(clip) sound = clip.name end, nil, true, ResourceTag.RT_AUDIO) " +
                "res:UnLoadResource(ResourceTag.UIMisc, true) " +
                "return res:LoadPrefab('Prefab/GUI/UILogin').name, text.name, named, sound");
            Assert.Equal(new object[] { "UILogin", "NewComerSign", "NewComerSign", "Whistle" }, r);
            // UnLoadResource for UIMisc removed the banner prefab from the CResource cache, while
            // the sound, loaded under RT_AUDIO, is still there.
            Assert.Null(Loader.CResource.Instance.GetAsset("Prefab/Banner/Spring"));
            Assert.NotNull(Loader.CResource.Instance.GetAsset("Sound/Whistle"));
        }

        [Fact]
        public void LuaToolGivesAFashionsAttributesAsATableByAttributeId()
        {
            // add_attrs holds id:value pairs joined by &, so '3:40&5:7' gives t[3] = 40 and t[5] =
            // 7.
            object[] r = Lua().DoString("local f = FashionData.New() f.add_attrs = '3:40&5:7' local t = f:GetTableAttrs() return t[3], t[5]");
            Assert.Equal(new object[] { 40.0, 7.0 }, r);
        }

        [Fact]
        public void LuaHelperFindsComponentsWrapsCallbacksAndNamesTheVoiceRoom()
        {
            LuaScriptMgr lua = Lua();
            // Adding the panel first lets GameObject.Find locate it. oks is a Lua global rather
            // than a local so that a later DoString can read it back.
            UnityPlayer.Execute("add UIQualifyingNewerNewReason");
            // Asking the panel for a component it lacks, UILabel, gives nil, which arrives as
            // null. The voice room id takes the same arguments as in the voice test and comes back
            // as the room name with Away added.
            object[] r = lua.DoString(
                "local panel = GameObject.Find('UIQualifyingNewerNewReason') oks = 0 " +
                "LuaHelper.SetClickOKCallback(panel, LuaHelper.Action(function() oks = oks + 1 end)) " +
                "return LuaHelper.GetComponent(panel, 'UIQualifyingNewerNewReason') ~= nil, LuaHelper.GetComponent(panel, 'UILabel'), " +
                "LuaHelper.GetVoiceRoomId('r9', false, LeagueType.LT_QUALIFYING, MatchType.MT_NORMAL)");
            Assert.Equal(new object[] { true, null, "r9Away" }, r);
            // Clicking the OK button runs the wrapped Lua action once, so oks goes from 0 to 1.
            UnityPlayer.Execute("click UIQualifyingNewerNewReason/Window/OkButton");
            Assert.Equal(new object[] { 1.0 }, lua.DoString("return oks"));
            // A limited recharge the player does not have is not marked, only logged.
            Assert.Contains("同步没有成功！！recharged", Printed.By(() => lua.DoString("LuaHelper.UpdateRechargeLimitData(0, 5)")));
            UnityEngine.Object.Destroy(GameObject.Find("UIQualifyingNewerNewReason"));
        }

        [Fact]
        public void WrongArgumentCountsGiveTheWrapsLuaErrors()
        {
            // pcall catches each wrap error and returns false plus the message. EndsWith is used
            // because the messages carry a prefix. GetVolume is called without its instance, so it
            // gets zero arguments, and GetResources gets two of its three.
            object[] r = Lua().DoString(
                "local a, e1 = pcall(EquipInfoList.New, 1, 2) " +
                "local b, e2 = pcall(YouMeVoiceMgr.Instance.GetVolume) " +
                "local c, e3 = pcall(ResourceLoadManager.Instance.GetResources, ResourceLoadManager.Instance, 'a', true) " +
                "return a, e1, b, e2, c, e3");
            Assert.Equal(false, r[0]);
            Assert.EndsWith("invalid arguments to method: List<fogs.proto.msg.EquipInfo>.New", (string)r[1]);
            Assert.Equal(false, r[2]);
            Assert.EndsWith("no overload for method takes '0' arguments", (string)r[3]);
            Assert.Equal(false, r[4]);
            Assert.EndsWith("invalid arguments to method: ResourceLoadManager.GetResources", (string)r[5]);
        }
    }
}
