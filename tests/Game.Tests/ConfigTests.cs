using System.Collections.Generic;
using System.IO;
using ClientGame;
using GameCore;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests
    {
        // Hands the pipeline the texts a test names, as the game's loader hands it files.
        public class TextLoader : ConfigBase.IConfigLoader
        {
            public readonly Dictionary<string, string> files = new Dictionary<string, string>();
            public string LoadText(string file) { string t; return files.TryGetValue(file, out t) ? t : null; }
            public byte[] LoadBytes(string file) { return null; }
            public void Clear() { }
        }

        [Fact]
        public void ServerFedActivitiesKeepTheFirstEntryAndCopyScripts()
        {
            ActiveConfig config = new ActiveConfig();
            OperatingActivityConfig first = new OperatingActivityConfig { id = 7 };
            config.InitActivesConfig(new List<OperatingActivityConfig> { first, new OperatingActivityConfig { id = 7 } });
            Assert.Same(first, config.GetInfoById(7));
            Assert.Null(config.GetInfoById(8));
            OperatingActivityScriptConfig script = new OperatingActivityScriptConfig { script = 3, instruction = "go" };
            script.info.Add(new OperatingActivityScriptInfo());
            config.InitActivesScriptConfig(new List<OperatingActivityScriptConfig> { script });
            script.info.Clear();
            Assert.Equal("go", config.GetConfigById(3).instruction);
            Assert.Single(config.GetConfigById(3).info);
        }

        [Fact]
        public void ConfigTestKeysReloadAndReparseTheGamesTables()
        {
            Engine.Start();
            UnityPlayer.RunFor(8f);
            ConfigManager tables = ConfigManager.Instance;
            Assert.Equal(0, tables.pendingFileCount);
            UnityPlayer.Execute("add ConfigTest");
            UnityPlayer.Execute("key L");
            UnityPlayer.Execute("key C");
            UnityPlayer.Execute("key H");
            Assert.True(tables.pendingFileCount > 0);
            // Each table is read again from the start, with no row kept from the read before.
            Assert.DoesNotContain("Error", Printed.By(() => UnityPlayer.RunFrames(80)));
            Assert.Equal(0, tables.pendingFileCount);
            Assert.Equal("3001:40", GameSystem.Instance.RoleShopConfig.GetConfig(1).discount_price);
            // The O key reports the memory each config's parse took, in megabytes.
            string report = Path.Combine(Application.persistentDataPath, "ConfigMemory.txt");
            File.Delete(report);
            UnityPlayer.Execute("key O");
            Dictionary<string, float> sizes = new Dictionary<string, float>();
            foreach (string line in File.ReadAllLines(report))
                sizes[line.Split(' ', '|')[4]] = float.Parse(line.Split('|')[1]);
            Assert.True(sizes["BaseDataConfig"] > 0 && sizes["GoodsConfig"] > 0);
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ConfigTest"));
            UnityPlayer.RunFrames(1);
        }

        [Fact]
        public void AppStoreCommentTableAnswersByTriggerTypeAndSkipsSwitchedOffRows()
        {
            TextLoader loader = new TextLoader();
            loader.files["AppCmt"] = "id\tswitch\ttriggerType\ttriggerValue\ttxtContent\n" +
                "1\t\t2\t3&x&5\tRate us\n" +
                "2\t#\t4\t1\tHidden\n";
            AppStoreCmtConfig config = new AppStoreCmtConfig { loader = loader };
            int parsed = 0;
            config.onFileParsed = () => parsed++;
            config.Parse();
            Assert.True(config.isReady);
            Assert.Equal(1, parsed);
            Assert.True(config.Condition(2, 5));
            Assert.False(config.Condition(2, 4));
            Assert.Equal("Rate us", config.GetTxtContent(2));
            Assert.Null(config.GetTxtContent(4));
        }

        [Fact]
        public void TablesKeepTheirColumnsOverEmptyHeaderCellsAndTrailingTabsAndParseAgain()
        {
            TextLoader loader = new TextLoader();
            loader.files["DunkRate"] = "switch\tposition\t\tdunk_rate\r\n\t1\tnote\t0.5\t";
            DunkRateConfig config = new DunkRateConfig { loader = loader };
            Assert.DoesNotContain("Exception", Printed.By(() => { config.Parse(); config.Parse(); }));
            Assert.Equal(IM.Number.half, config.GetRate((PositionType)1));
        }

        // The pipeline of ConfigManager with a few of the real tables, reading the shipped files
        // through the loader helper as ConfigManager does.
        public class Tables : ConfigManagerBase<Tables>, ConfigBase.IConfigLoader
        {
            protected override void RegisterConfigs()
            {
                RegisterConfig<CommonConfig>(EnumConfigGroup.Pre);
                RegisterConfig<ConstStringConfig>(EnumConfigGroup.Pre);
                RegisterConfig<MsgCouplingConfig>(EnumConfigGroup.Pre);
                RegisterConfig<AnnouncementConfig>(EnumConfigGroup.Pre);
                RegisterConfig<PractiseConfig>(EnumConfigGroup.Common);
                RegisterConfig<MaskWordConfig>(EnumConfigGroup.Common);
                RegisterConfig<AppStoreCmtConfig>(EnumConfigGroup.Common);
                RegisterConfig<RoleShopConfig>(EnumConfigGroup.Common);
                RegisterConfig<FashionConfig>(EnumConfigGroup.Common);
                RegisterConfig<ShareConfig>(EnumConfigGroup.MSDK);
            }
            public string LoadText(string file)
            {
                TextAsset ta = Loader.CLoaderHelper.Instance.GetConfigByName(file, ResourceTag.etConfigRes);
                return ta != null ? ta.text : null;
            }
            public byte[] LoadBytes(string file) { return null; }
            public void Clear() { Loader.CLoaderHelper.Instance.ClearConfigCache(false, false); }
        }

        [Fact]
        public void GroupsParseOneFilePerFrameAndTheCacheIsDroppedWhenAllAreDone()
        {
            Engine.Start();
            Tables tables = MonoSingleton<Tables>.Instance;
            tables.Register();
            tables.LoadPre();
            Assert.NotNull(Loader.CResource.Instance.GetAsset("Config/Common"));
            tables.ParseGroupSync(EnumConfigGroup.Pre);
            Assert.Equal(3u, tables.GetConfig<CommonConfig>().GetUInt("StrategyLoseTrigger"));
            Assert.Null(tables.GetConfig<CommonConfig>().GetString("gOldLoadingBg"));
            MsgCouplingConfig coupling = tables.GetConfig<MsgCouplingConfig>();
            Assert.True(coupling.mapMsgs[MsgID.ExitGameReqID].resendOnReconn);
            Assert.Equal(MsgID.LoginPushPopConfigRespID, coupling.mapMsgs[MsgID.LoginPushPopConfigReqID].responses[0]);
            Assert.False(coupling.mapMsgs.ContainsKey(MsgID.HeartbeatID));
            Assert.Equal("版本更新", tables.GetConfig<AnnouncementConfig>().GetOpenItem().title);
            for (EnumConfigGroup g = EnumConfigGroup.Common; g < EnumConfigGroup.Count; g++)
                tables.QueueParseGroupAsync(g);
            Assert.Equal(8, tables.pendingFileCount);
            UnityPlayer.RunFrames(1);
            Assert.Equal(7, tables.pendingFileCount);
            UnityPlayer.RunFrames(12);
            Assert.False(tables.IsParsing());
            PractiseConfig practise = tables.GetConfig<PractiseConfig>();
            Assert.True(practise.isReady);
            Assert.Equal(1u, practise.GetConfig(2).is_activity);
            Assert.Equal(0u, practise.GetConfig(1).is_activity);
            Assert.Null(practise.GetConfig(3));
            Assert.Equal("3001:40", tables.GetConfig<RoleShopConfig>().GetConfig(1).discount_price);
            Assert.Null(tables.GetConfig<RoleShopConfig>().GetConfig(2));
            Assert.Equal(5u, tables.GetConfig<FashionConfig>().GetFashionData(5001).attrs[7]);
            ShareConfig share = tables.GetConfig<ShareConfig>();
            Assert.Equal("invite_wx", share.GetShareInfo(1, SDKManager.eSharePlat.WechatScene_Session).ext);
            Assert.Contains(share.GetShareResRandom(1).id, new[] { 1u, 2u });
            Assert.Null(share.GetShareBase(9));
            Assert.Null(Loader.CResource.Instance.GetAsset("Config/Common"));

            tables.QueueParseGroupAsync(EnumConfigGroup.Common);
            Assert.Equal(0, tables.pendingFileCount);
            tables.LoadAll();
            tables.QueueParseGroupAsync(EnumConfigGroup.Common);
            Assert.Equal(5, tables.pendingFileCount);
            UnityPlayer.RunFrames(7);
            Assert.Equal(0, tables.pendingFileCount);
            Assert.Equal(1u, practise.GetConfig(2).is_activity);
        }

        [Fact]
        public void MissingTableParsesEmptyAndStillCountsItsFile()
        {
            Assert.Null(Loader.CLoaderHelper.Instance.GetConfigByName("NoSuchTable", ResourceTag.etConfigRes));
            ConstStringConfig config = new ConstStringConfig { loader = new TextLoader() };
            int parsed = 0;
            config.onFileParsed = () => parsed++;
            config.Parse();
            Assert.True(config.isReady);
            Assert.Equal(1, parsed);
            Assert.False(config.ContainsString("STR_NPC"));
            Assert.Equal("STR_NPC", config.GetInfoByName("STR_NPC"));
        }

        [Fact]
        public void MaskWordsSplitOnEitherLineEndAndSkipBlankLines()
        {
            TextLoader loader = new TextLoader();
            loader.files["maskWord"] = "bad\r\nworse\n\r\nworst\n";
            MaskWordConfig config = new MaskWordConfig { loader = loader };
            config.Parse();
            Assert.Equal(new[] { "bad", "worse", "worst" }, config.allMaskWord);
        }

        [Fact]
        public void RegionListGivesCountriesAndConfigFolderByArea()
        {
            AreaOfCConfig areas = AreaOfCConfig.Instance;
            Assert.Equal(new[] { "th", "vn", "id", "my" }, areas.GetListByKey(2).countries);
            Assert.Equal("Config_SEA", areas.GetConfigName(2));
            Assert.Equal("Config_EU", areas.GetConfigName(4));
            Assert.Equal("Config", areas.GetConfigName(1));
            Assert.Null(areas.GetListByKey(5));
        }

        [Fact]
        public void LanguageTextAnswersByNameAndFallsBackToTheName()
        {
            GameLanguageTextManager.Instance.load();
            Assert.Equal("加载中...", GameLanguageTextManager.Instance.GetInfoByName("LOADING"));
            Assert.Equal("OLD_TEXT", GameLanguageTextManager.Instance.GetInfoByName("OLD_TEXT"));
        }

        [Fact]
        public void AnimationConfigReadsClipsAndEvents()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "// clips\nrun, 0, 20, loop, 5, Step(L), 15, Land\n\nidle,0,30,Once // rest\n");
            List<AnimConfigItem> items;
            Assert.True(PlayerActConfig.Instance.ReadConfig(path, out items));
            Assert.Equal(2, items.Count);
            Assert.Equal(WrapMode.Loop, items[0].wrapMode);
            Assert.Equal(20, items[0].endFrame);
            Assert.Equal("Step", items[0].animEvents[0].eventFunctionName);
            Assert.Equal("L", items[0].animEvents[0].stringParameter);
            Assert.Equal(15, items[0].animEvents[1].keyFrame);
            Assert.Equal(0, items[0].animEvents[1].paramCnt);
            Assert.Equal(WrapMode.Once, items[1].wrapMode);
            // A trailing comma leaves a key frame without its function: that field is not read.
            File.WriteAllText(path, "run,0,20,loop,5,Step(L),\n");
            Assert.True(PlayerActConfig.Instance.ReadConfig(path, out items));
            Assert.Single(items[0].animEvents);
            File.Delete(path);
            Assert.False(PlayerActConfig.Instance.ReadConfig(path, out items));
            Assert.Empty(items);
        }

        [Fact]
        public void TurnTableWritesAndReadsFramesWithTheirOperations()
        {
            CTurnTable table = new CTurnTable("turns");
            CTurnRecord record = new CTurnRecord { time = 0.5, frameNum = 7 };
            record.OperationList.Add(new COperation { dir = 3, cmd = 2, acc_id = "p1" });
            record.OperationList.Add(new COperation { dir = 0, cmd = 5, acc_id = "p2" });
            table.AddRecord(record);
            table.AddRecord(new CTurnRecord { time = 1, frameNum = 8 });
            string path = Path.GetTempFileName();
            table.WriteTxt(path);

            CTurnTable read = new CTurnTable("turns");
            Assert.True(read.ReadTxt(path));
            Assert.Equal(2, read.Count);
            CTurnRecord first = (CTurnRecord)read[0];
            Assert.Equal(0.5, first.time);
            Assert.Equal(7u, first.frameNum);
            Assert.Equal("p2", first.OperationList[1].acc_id);
            Assert.Equal(5u, first.OperationList[1].cmd);
            Assert.Empty(((CTurnRecord)read[1]).OperationList);
            File.Delete(path);
            Assert.False(new CTurnTable("none").ReadTxt(path));
        }

        [Fact]
        public void FramesMakeATurnTableThatGivesThemBackAndTablesAnswerByRowIdAndTitle()
        {
            FrameInfo frame = new FrameInfo { frameNum = 7 };
            frame.inputs.Add(new PlayerInput { dir = 3, cmd = 2 });
            CTurnTable table = CTurnTable.CreateTurnTable("turns", new List<FrameInfo> { frame, new FrameInfo { frameNum = 8 } });
            Queue<FrameInfo> turns = CTurnTable.ExportTurns(table);
            FrameInfo back = turns.Dequeue();
            Assert.Equal(7u, back.frameNum);
            Assert.Equal(3u, back.inputs[0].dir);
            Assert.Equal(2u, back.inputs[0].cmd);
            Assert.Equal(8u, turns.Dequeue().frameNum);

            new CTableManager()["turns"] = table;
            List<string> names = new List<string>();
            CTableManager.ForEach((name, t) => names.Add(name));
            Assert.Equal(new List<string> { "turns" }, names);
            Assert.Same(table, CTableManager.Find(t => t.Name == "turns"));
            Assert.Null(CTableManager.Find(t => t.Name == "none"));
            CTableManager.Clear();

            string path = Path.GetTempFileName();
            File.WriteAllText(path, "ID\tname\tlevel\r\n10\tPG\t3\r\n20\tC\t5\r\n");
            using (CArchiveReader reader = new CArchiveReader(path))
            {
                reader.Execute((record, line) => { });
                Assert.Equal("C", reader.GetText(7));
                Assert.Equal(5, reader.GetInt(8));
                Assert.Equal("3", reader.GetDataByIdAndName(10, "level"));
                Assert.Equal("", reader.GetDataByIdAndName(30, "level"));
            }
            File.Delete(path);
        }

        [Fact]
        public void CdnCacheDownloadsOnceLoadsTextureAndClearsUnrequestedFiles()
        {
            Engine.Start();
            string source = Path.Combine(Path.GetTempPath(), "cdn_banner.png");
            File.WriteAllBytes(source, new byte[] { 1, 2, 3 });
            string url = "file://" + source;
            CDNActiveFileManager cdn = CDNActiveFileManager.Instance;
            string cached = Path.Combine(cdn.CDNFolder, "cdn_banner.png");
            string stale = Path.Combine(cdn.CDNFolder, "old.png");
            File.Delete(cached);
            File.WriteAllBytes(stale, new byte[] { 9 });

            cdn.DownLoadFile(url);
            for (int i = 0; i < 100 && !File.Exists(cached); i++)
            {
                UnityPlayer.RunFrames(1);
                System.Threading.Thread.Sleep(5);
            }
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(cached));

            Texture texture = null;
            cdn.LoadTexture(url, t => texture = t);
            UnityPlayer.RunFrames(2);
            Assert.Equal("cdn_banner", texture.name);
            bool called = false;
            cdn.LoadTexture("file:///nowhere/none.png", t => { called = true; texture = t; });
            Assert.True(called);
            Assert.Null(texture);

            cdn.ClearCache();
            Assert.True(File.Exists(cached));
            Assert.False(File.Exists(stale));
            cdn.ClearCache();
            Assert.False(File.Exists(cached));
        }

        [Fact]
        public void BundleLoaderJoinsRequestsForOnePathAndThenAnswersFromTheCache()
        {
            Engine.Start();
            string bundle = Path.Combine(Loader.CCommonPath.AB_ROOT_DIR, "ui/panel.ab");
            Directory.CreateDirectory(bundle);
            File.WriteAllText(Path.Combine(bundle, "Panel"), "panel text");
            Directory.CreateDirectory(Loader.CCommonPath.AB_MANIFEST_PATH);
            File.WriteAllText(Path.Combine(Loader.CCommonPath.AB_MANIFEST_PATH, "AssetBundleManifest"), "ui/panel.ab\n");
            Loader.CAsyncLoader loader = Loader.CloaderManager.Instance.asyncLoader;
            List<string> got = new List<string>();
            loader.LoadAsset<TextAsset>("UI/Panel", ResourceTag.UI, (ctx, res) => got.Add(ctx + ":" + ((TextAsset)res).text), "a");
            loader.LoadAsset<TextAsset>("UI/Panel", ResourceTag.UI, (ctx, res) => got.Add(ctx + ":" + ((TextAsset)res).text), "b");
            Assert.True(loader.CheckLoadRequestListIsExists("UI/Panel"));
            UnityPlayer.RunFrames(3);
            Assert.Equal(new[] { "a:panel text", "b:panel text" }, got);
            Assert.True(loader.IsIdle());
            Directory.Delete(bundle, true);
            loader.LoadAsset<TextAsset>("UI/Panel", ResourceTag.UI, (ctx, res) => got.Add(ctx + ":" + ((TextAsset)res).text), "c");
            Assert.Equal("c:panel text", got[2]);
        }

        [Fact]
        public void HeadIconsShowInEveryAreaOrInTheirOwnAndOnAnAppraisalServerOnlyIfOpenToIt()
        {
            Engine.Start();
            while (MonoSingleton<ConfigManager>.Instance.pendingFileCount > 0)
                UnityPlayer.RunFrames(1);
            Dictionary<uint, HeadIconData> icons = MonoSingleton<ConfigManager>.Instance.GetConfig<HeadIconConfig>().HeadIconDatas;
            UnityPlayer.Execute("account viewer wx");
            Assert.True(icons[1].IsShow);
            Assert.True(icons[3].IsShow);
            UnityPlayer.Execute("account viewer qq");
            Assert.False(icons[3].IsShow);
            CommonFunction.IsAppraisalServer = true;
            Assert.True(icons[2].IsShow);
            UnityPlayer.Execute("account viewer wx");
            Assert.False(icons[3].IsShow);
            CommonFunction.IsAppraisalServer = false;
            UnityPlayer.Execute("account guest");
        }
    }
}
