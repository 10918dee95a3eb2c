using System;
using System.Collections.Generic;
using System.IO;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // What the game printed while an action ran.
    public static class Printed
    {
        public static string By(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try { action(); }
            finally { Console.SetOut(old); }
            return sw.ToString();
        }
    }

    public class UiTests
    {
        // As the typed "add" places a component: on blank art whose parts are made when looked up.
        static T Add<T>() where T : Component
        {
            UnityPlayer.Execute("add " + typeof(T).Name);
            return GameObject.Find(typeof(T).Name).GetComponent<T>();
        }

        static string Sprite(Component c, string path) { return c.transform.Find(path).GetComponent<UISprite>().spriteName; }

        [Fact]
        public void TipClosesOnATouch()
        {
            Engine.Start();
            UITips tip = Add<UITips>();
            UnityPlayer.RunFrames(1);
            Assert.Same(tip, UITips.tip);
            UnityPlayer.Execute("click UITips");
            UnityPlayer.RunFrames(1);
            Assert.False(tip);
            Assert.Null(UITips.tip);
        }

        [Fact]
        public void AwardPoolHidesOnATouchOutsideItsWidgetOnly()
        {
            Engine.Start();
            GameObject camera = Add<UICamera>().gameObject;
            UIWeekAwardPoolHide pool = Add<UIWeekAwardPoolHide>();
            UnityPlayer.RunFrames(1);
            LuaScriptMgr.Instance.DoString("hides = 0 local t = GameObject.Find('UIWeekAwardPoolHide'):GetComponent('LuaComponent').table " +
                "t.OnHide = function(self) if self == t then hides = hides + 1 end end");
            UnityPlayer.Execute("click UIWeekAwardPoolHide/Widget");
            Assert.Equal(new object[] { 0.0 }, LuaScriptMgr.Instance.DoString("return hides"));
            pool.transform.Find("Widget").localPosition = new Vector3(3, 0, 10);
            UnityPlayer.Execute("click UICamera");
            Assert.Equal(new object[] { 1.0 }, LuaScriptMgr.Instance.DoString("return hides"));
            UnityEngine.Object.Destroy(pool.gameObject);
            UnityEngine.Object.Destroy(camera);
        }

        [Fact]
        public void LabelTakesTheLanguageTextOfItsKey()
        {
            Engine.Start();
            GameObject go = new GameObject("Npc");
            go.SetActive(false);
            go.AddComponent<UILabel>().text = "STR_NPC";
            go.AddComponent<LabelReplace>();
            go.SetActive(true);
            Assert.Equal("(电脑)", go.GetComponent<UILabel>().text);
            GameObject plain = new GameObject("Plain");
            plain.SetActive(false);
            plain.AddComponent<UILabel>().text = "Hello";
            plain.AddComponent<LabelReplace>();
            plain.SetActive(true);
            Assert.Equal("Hello", plain.GetComponent<UILabel>().text);
            UnityEngine.Object.Destroy(go);
            UnityEngine.Object.Destroy(plain);
        }

        [Fact]
        public void RateTipDrawsThePercentAsDigitsClampedTo10Through100()
        {
            Engine.Start();
            RateTip tip = Add<RateTip>();
            tip.SetRate(0.456f);
            Assert.Equal("l_4", Sprite(tip, "shiwei"));
            Assert.Equal("l_5", Sprite(tip, "gewei"));
            Assert.False(tip.transform.Find("baiwei").gameObject.activeSelf);
            tip.SetRate(1.7f);
            Assert.True(tip.transform.Find("baiwei").gameObject.activeSelf);
            Assert.Equal("l_1", Sprite(tip, "baiwei"));
            Assert.Equal("l_0", Sprite(tip, "shiwei"));
            tip.SetRate(0.02f);
            Assert.Equal("l_1", Sprite(tip, "shiwei"));
            Assert.Equal("l_0", Sprite(tip, "gewei"));
            tip.Show();
            Assert.True(tip.GetComponent<TweenAlpha>().enabled);
            UnityEngine.Object.Destroy(tip.gameObject);
        }

        [Fact]
        public void ReturnButtonShowsThePressedImageWhileHeld()
        {
            Engine.Start();
            ReturnButton button = Add<ReturnButton>();
            button.ButtonPressed(true);
            Assert.Equal("return_pressed", button.GetComponent<UISprite>().spriteName);
            button.ButtonPressed(false);
            Assert.Equal("return", button.GetComponent<UISprite>().spriteName);
            UnityEngine.Object.Destroy(button.gameObject);
        }

        [Fact]
        public void LabelFlashesOnlyAfterAChangeAndReportsTheEnd()
        {
            Engine.Start();
            LabelFlashAnimation flash = Add<LabelFlashAnimation>();
            UnityPlayer.RunFrames(1);
            int done = 0;
            flash.Play(Color.red, () => done++);
            UnityPlayer.RunFor(0.5f);
            Assert.Equal(0, done);
            flash.SetChanged(true);
            flash.Play(Color.red, () => done++);
            UnityPlayer.RunFor(0.15f);
            Assert.True(flash.transform.localScale.x > 1.5f);
            UnityPlayer.RunFor(0.5f);
            Assert.Equal(1, done);
            Assert.Equal(1f, flash.transform.localScale.x, 3);
            Assert.Equal(Color.white, flash.GetComponent<UILabel>().color);
            UnityEngine.Object.Destroy(flash.gameObject);
        }

        [Fact]
        public void CheckTextListsTheLabelsThatHaveText()
        {
            Engine.Start();
            GameObject root = new GameObject("Root");
            GameObject a = new GameObject("A"), b = new GameObject("B");
            a.transform.parent = root.transform;
            b.transform.parent = root.transform;
            a.AddComponent<UILabel>().text = "hello";
            b.AddComponent<UILabel>();
            b.SetActive(false);
            CheckUILabelText check = root.AddComponent<CheckUILabelText>();
            check.runGameObj = root;
            string log = Printed.By(() => check.SendMessage("checkText"));
            Assert.Contains("I:0 text:hello path:Root\\A", log);
            Assert.DoesNotContain("I:1", log);
            UnityEngine.Object.Destroy(root);
        }

        [Fact]
        public void PlaceholderSwapsItselfForThePrefabAndKeepsItsState()
        {
            Engine.Start();
            GameObject parent = new GameObject("Parent");
            GameObject slot = new GameObject("Slot");
            slot.transform.parent = parent.transform;
            slot.transform.localPosition = new Vector3(1, 2, 3);
            slot.SetActive(false);
            GameObjectPlaceholder placeholder = slot.AddComponent<GameObjectPlaceholder>();
            GameObject prefab = new GameObject("Item");
            placeholder.prefab = prefab;
            GameObject spawned = GameObjectPlaceholder.Replace(slot);
            UnityPlayer.RunFrames(1);
            Assert.False(slot);
            Assert.Equal("Slot", spawned.name);
            Assert.Same(parent.transform, spawned.transform.parent);
            Assert.Equal(new Vector3(1, 2, 3), spawned.transform.localPosition);
            Assert.False(spawned.activeSelf);
            Assert.Same(spawned, GameObjectPlaceholder.Replace(spawned));
            UnityEngine.Object.Destroy(parent);
            UnityEngine.Object.Destroy(prefab);
        }

        [Fact]
        public void LoadBarWidthFollowsTheScreenShape()
        {
            Engine.Start();
            LoadBarAdaptive bar = Add<LoadBarAdaptive>();
            Assert.Equal(1309, bar.GetComponent<UIWidget>().width);
            UnityEngine.Object.Destroy(bar.gameObject);
        }

        [Fact]
        public void DraggingTheParentTurnsTheModel()
        {
            Engine.Start();
            GameObject panel = new GameObject("ModelPanel");
            GameObject model = new GameObject("Model");
            model.transform.parent = panel.transform;
            model.AddComponent<UIModelRotate>();
            UnityPlayer.Execute("drag ModelPanel 100 0");
            Assert.Equal(310f, model.transform.localEulerAngles.y, 2);
            UnityEngine.Object.Destroy(panel);
        }

        [Fact]
        public void VideoLoadsFromTheDataFolderAndPlaysOnTheButton()
        {
            Engine.Start();
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "intro.mp4"), "video");
            GameObject go = new GameObject("Video");
            go.SetActive(false);
            MediaPlayerCtrl ctrl = go.AddComponent<MediaPlayerCtrl>();
            ctrl.m_strFileName = "intro.mp4";
            ctrl.m_bAutoPlay = false;
            GameObject button = new GameObject("PlayBtn");
            button.transform.parent = go.transform;
            button.SetActive(false);
            go.AddComponent<MediaPlayer>();
            go.SetActive(true);
            UnityPlayer.RunFrames(2);
            Assert.True(button.activeSelf);
            UnityPlayer.Execute("click Video/PlayBtn");
            Assert.False(button.activeSelf);
            Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING, ctrl.GetCurrentState());
            UnityPlayer.RunFor(1.2f);
            Assert.False(button.activeSelf);
            string log = Printed.By(() => { go.GetComponent<MediaPlayer>().Load("missing.mp4"); UnityPlayer.RunFrames(1); });
            Assert.Contains("MEDIA_ERROR_IO", log);
            Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.ERROR, ctrl.GetCurrentState());
            UnityEngine.Object.Destroy(go);
        }

        [Fact]
        public void RankedResultPlaysTheDanAndScreamStepsOverTheResultScreen()
        {
            Server server = MatchTests.LogIn("ranked");
            try
            {
                // Seed 3 loses: the stand-in keeps the score at 0 and gives 10 scream points for playing.
                MatchTests.StartMatch(server, "MT_NORMAL", "3", "qualifying");
                MatchTests.WaitFor(() => GameObject.Find("UIRoot/BasePanel/UIQualifyingNewerResultPanel(Clone)") != null, 20000);
                GameObject panel = GameObject.Find("UIRoot/BasePanel/UIQualifyingNewerResultPanel(Clone)");
                Transform scream = panel.transform.Find("Window/Middle/Dial/UIScreamScoreResultPanel");
                UnityPlayer.RunFor(3f);
                MatchTests.WaitFor(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Hall", 2000);
                Assert.Equal(10u, MainPlayer.Instance.QualifyingNewerPreScreamScore);
                Assert.Equal("积极比赛", scream.Find("Grid/ScreamScoreAchiveItem").GetComponent<UILabel>().text);
                Assert.Equal("+10", scream.Find("Grid/ScreamScoreAchiveItem/Num").GetComponent<UILabel>().text);
                Assert.Equal("+10", scream.Find("Text0/Num").GetComponent<UILabel>().text);
                Assert.Equal("10", scream.Find("Scream/Num").GetComponent<UILabel>().text);
                Assert.Equal("dan_1", Sprite(panel.transform, "Window/Right/Dan"));
                Assert.Equal("star_on", Sprite(panel.transform, "Window/Right/Stars/Star1"));
                Assert.Equal("star_off", Sprite(panel.transform, "Window/Right/Stars/Star2"));
                UnityPlayer.Execute("click UIRoot/BasePanel/UIQualifyingNewerResultPanel(Clone)/Window/OkButton");
                Assert.False(panel);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        [Fact]
        public void RankedDropWithTheScreamGoalMetKeepsTheDanAndWinsTheStarBack()
        {
            Engine.Start();
            while (MonoSingleton<ConfigManager>.Instance.pendingFileCount > 0)
                UnityPlayer.RunFrames(1);
            MainPlayer player = MainPlayer.Instance;
            // From the first star of dan 2 down to the last of dan 1; the scream goal wins it back.
            player.QualifyingNewerPreScore = 300;
            player.QualifyingNewerScore = 250;
            player.QualifyingNewerScoreAfterScream = 350;
            player.QualifyingNewerPreScreamScore = 90;
            player.QualifyingNewerScreamScore = 20;
            player.QualifyingNewerScreamInfo = null;
            GameObject panel = UIManager.Instance.CreateUI("UIQualifyingNewerResultPanel");
            UnityPlayer.RunFrames(2);
            Assert.Equal("dan_1", Sprite(panel.transform, "Window/Right/Dan"));
            Assert.Equal("star_on", Sprite(panel.transform, "Window/Right/Stars/Star3"));
            // The scream meter tells that it kept the dan while it counts.
            GameObject protectTip = panel.transform.Find("Window/Middle/Dial/UIScreamScoreResultPanel/Scream/ProtectTip").gameObject;
            bool protectShown = false;
            for (int i = 0; i < 120; i++)
            {
                UnityPlayer.RunFrames(1);
                protectShown |= protectTip.activeSelf;
            }
            Assert.True(protectShown);
            Assert.False(protectTip.activeSelf);
            Assert.Equal(350u, player.QualifyingNewerScore);
            Assert.Equal("dan_2", Sprite(panel.transform, "Window/Right/Dan"));
            Assert.Equal("star_on", Sprite(panel.transform, "Window/Right/Stars/Star1"));
            Assert.Equal("star_off", Sprite(panel.transform, "Window/Right/Stars/Star2"));
            Transform scream = protectTip.transform.parent.parent;
            Assert.Equal("20", scream.Find("Scream/Num").GetComponent<UILabel>().text);
            // No scream points came with the result: no rows.
            Assert.Equal(0, scream.Find("Grid").childCount);
            UnityEngine.Object.Destroy(panel);
            player.QualifyingNewerPreScore = player.QualifyingNewerScore = player.QualifyingNewerScoreAfterScream = 0;
            player.QualifyingNewerPreScreamScore = player.QualifyingNewerScreamScore = 0;
        }

        [Fact]
        public void ModelsAndTheirCameraMoveAwayFromTheSceneAndTheTextureTakesTheCamerasSize()
        {
            Engine.Start();
            PlayerModel model = new PlayerModel(new Player(new telnorix.proto.msg.RoleInfo { id = 1 }, null));
            model.Init(new RoleShape { body_id = 1 }, true);
            // The window from its prefab; the scripts give its item the model to show before it starts.
            ModelsShow show = UIManager.Instance.CreateUI("ModelsShow").GetComponent<ModelsShow>();
            show.models[0].playerModel = model;
            UnityPlayer.RunFrames(1);
            Assert.Equal(new Vector3(500, 0, -5), model.gameObject.transform.position);
            Camera camera = GameObject.Find("RenderCamera").GetComponent<Camera>();
            Assert.Equal(1 << LayerMask.NameToLayer("GUI"), camera.cullingMask);
            Assert.Equal(LayerMask.NameToLayer("GUI"), model.gameObject.layer);
            Assert.Equal(camera.pixelWidth, show.nguiTexture.width);
            Assert.Equal(-5f - (camera.farClipPlane + camera.nearClipPlane) / 2, camera.transform.position.z, 3);
            show.gameObject.SetActive(false);
            Assert.False(camera.gameObject.activeSelf);
            UnityEngine.Object.Destroy(show.gameObject);
            UnityEngine.Object.Destroy(model.gameObject);
        }

        // The lottery pop-up from its prefab: three nodes a prize each, "s" the rare one.
        static GoodsLotteryPopupEffect Lottery(Transform parent)
        {
            return UIManager.Instance.CreateUI("GoodsLotteryPopupEffect", parent).GetComponent<GoodsLotteryPopupEffect>();
        }

        [Fact]
        public void LotteryEffectsFlyToEachPrizeInTurnAndATouchSkipsTheRest()
        {
            Engine.Start();
            GoodsLotteryPopupEffect effect = Lottery(null);
            List<int> flown = new List<int>();
            effect.OnFlyOver = flown.Add;
            UnityPlayer.RunFor(3.2f);
            Assert.Equal(new[] { 1 }, flown);
            Assert.Equal("YellowEffect(Clone)", effect.transform.Find("Node1").GetChild(1).name);
            UnityPlayer.Execute("click UIRoot/BasePanel/GoodsLotteryPopupEffect(Clone)");
            UnityPlayer.RunFor(1f);
            Assert.Equal(new[] { 1, 3 }, flown);
            Assert.Equal(1, effect.transform.Find("Node2").childCount);
            UnityEngine.Object.Destroy(effect.gameObject);
            // Nodes that hold no prize before the pop-up wakes: nothing flies, and nothing fails.
            GameObject holder = new GameObject("Holder");
            holder.SetActive(false);
            GoodsLotteryPopupEffect empty = Lottery(holder.transform);
            foreach (string node in new[] { "Node1", "Node2", "Node3" })
            {
                UnityEngine.Object.DestroyImmediate(empty.transform.Find(node).GetChild(0).gameObject);
            }
            empty.OnFlyOver = flown.Add;
            Assert.DoesNotContain("Exception", Printed.By(() =>
            {
                holder.SetActive(true);
                UnityPlayer.RunFor(4f);
            }));
            Assert.Equal(2, flown.Count);
            UnityEngine.Object.Destroy(holder);
        }
    }
}
