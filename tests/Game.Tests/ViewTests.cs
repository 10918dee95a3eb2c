/*
 * Covers the client's view and scene flow: the table-loading screen (UILoading),
 * SceneManager.ChangeScene with its switch screen, a whole match watched through MatchView and its
 * HUD, the designer tools, the ViewBase lifecycle, and the object pool. StartMatch logs in, waits
 * for the hall, asks the server for an "MT_NORMAL" match, and polls until the client holds
 * mCurMatch, calling the caller's frame callback on each poll. TestView records each lifecycle
 * hook into a shared list so the order across a parent, its child and a late child can be
 * asserted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GameServer;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The loading screens, scene changes and the match's views, through the client's own path.
    public class ViewTests
    {
        /// <summary>
        /// Add puts the child at index 0 through SetChild, the only index these tests use. Each
        /// overridden hook appends its name to the list shared by all views of a test.
        /// </summary>
        class TestView : ViewBase
        {
            public List<string> calls;
            public TestView(List<string> calls) : base(1) { this.calls = calls; }
            public override string name { get { return "TestView"; } }
            public void Add(TestView child) { SetChild(0, child); }
            protected override void RegisterListeners() { calls.Add("register"); }
            protected override void UnregisterListeners() { calls.Add("unregister"); }
            protected override void OnEnable() { calls.Add("enable"); }
            protected override void OnLoadingCompleteImpl() { calls.Add("loaded"); }
            protected override void OnUpdate(float deltaTime) { calls.Add("update"); }
            protected override void OnDestroy() { calls.Add("destroy"); }
        }

        static Client client
        {
            get { return GameSystem.Instance.mClient; }
        }

        static string ActiveScene
        {
            // Fully qualified because the game's own SceneManager class is also in scope.
            get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
        }

        // Signs in to the server stand-in and starts a normal match once the player is in the hall;
        // 'frame' runs after every frame from then on.
        internal static Server StartMatch(string account, Action frame)
        {
            Server server = MatchTests.LogIn(account);
            MatchTests.WaitFor(() => ActiveScene == "Hall", 2000);
            // The server's StartMatch returns whether it accepted the request. The match only
            // exists on the client once the polling below sees mCurMatch.
            Assert.True(server.StartMatch(new[] { "MT_NORMAL", "3" }));
            // frame runs before each check, so a caller like the sound tests records state from
            // the first frames of the match.
            MatchTests.WaitFor(() => { frame(); return client.mCurMatch != null; }, 500);
            return server;
        }

        static string Text(string path)
        {
            // A missing path makes Find return null and this throw.
            return GameObject.Find(path).GetComponent<UILabel>().text;
        }

        [Fact]
        public void LoadingScreenShowsTheTablesLoadingUpToFullAndHandsOver()
        {
            Engine.Start();
            ConfigManager configs = MonoSingleton<ConfigManager>.Instance;
            MatchTests.WaitFor(() => configs.pendingFileCount == 0, 1000);
            // The tables of a group load again, as at start, under a new loading screen.
            configs.ResetState(EnumConfigGroup.Match);
            configs.QueueParseGroupAsync(EnumConfigGroup.Match);
            UILoading loading = GameSystem.Instance.ShowLoading();
            UnityPlayer.RunFrames(3);
            // Three frames in, the screen is still in the loading state and below 100%.
            Assert.Equal(LoadSceneState.Loading, SceneManager.Instance.CurrentSceneState);
            string early = Text("UILoading/Point/Num");
            Assert.NotEqual("100%", early);

            // The loading screen disables itself once the tables are done.
            MatchTests.WaitFor(() => !loading.enabled, 500);
            // The early reading, for example "40%" trimmed to 40, must be under 75.
            Assert.True(int.Parse(early.TrimEnd('%')) < 75);
            Assert.Equal("100%", Text("UILoading/Point/Num"));
            Assert.Equal(0, configs.pendingFileCount);
            Assert.Equal(LoadSceneState.NotLoading, SceneManager.Instance.CurrentSceneState);
            // The screen's object stays after it disables, so the test destroys it.
            UnityEngine.Object.Destroy(loading.gameObject);
        }

        [Fact]
        public void SceneChangeGoesThroughTheSceneLoadingScreen()
        {
            Engine.Start();
            // The loading screen puts the player in the game when it goes; he is put back after.
            GameState state = GameSystem.Instance.mNetworkManager.CurrentGameState;
            bool changed = false;
            SceneManager.Instance.ChangeScene("Loading", true, true, () => { changed = true; });
            // The switch screen is up as soon as ChangeScene returns.
            Assert.NotNull(GameObject.Find("UIRoot/BasePanel/UISwitchLoading"));
            // The bar rises as the scene loads, over a few frames.
            List<float> shown = new List<float>();
            MatchTests.WaitFor(() =>
            {
                GameObject num = GameObject.Find("UIRoot/BasePanel/UISwitchLoading/Point/Num");
                // Frames where the label isn't there yet read as 0 and are not recorded.
                float percent = num == null ? 0 : float.Parse(num.GetComponent<UILabel>().text.TrimEnd('%'));
                if (percent > 0 && !shown.Contains(percent))
                {
                    shown.Add(percent);
                }
                return changed;
            }, 30);
            // More than three distinct readings, each only added once.
            Assert.True(shown.Count > 3);
            // Comparing with a sorted copy checks that the readings only rose.
            Assert.Equal(shown.OrderBy(p => p), shown);
            Assert.Equal("Loading", ActiveScene);
            Assert.Equal(LoadSceneState.NotLoading, SceneManager.Instance.CurrentSceneState);
            // The switch screen is gone one frame after the change reports done.
            UnityPlayer.RunFrames(1);
            Assert.Null(GameObject.Find("UIRoot/BasePanel/UISwitchLoading"));

            // Without force, a scene already up is kept.
            changed = false;
            // Without force, the callback runs at once and no switch screen appears.
            SceneManager.Instance.ChangeScene("Loading", true, false, () => { changed = true; });
            Assert.True(changed);
            Assert.Null(GameObject.Find("UIRoot/BasePanel/UISwitchLoading"));
            // Restores the game state saved before the scene change.
            GameSystem.Instance.mNetworkManager.CurrentGameState = state;
        }

        [Fact]
        public void MatchViewLoadsTheMatchAndItsHudFollowsItToTheEnd()
        {
            Server server = StartMatch("viewer1", () => { });
            try
            {
                GameMatch match = client.mCurMatch;
                MatchView view = client.mCurMatchView;
                Assert.NotNull(view);
                MatchTests.WaitFor(() => UnityEngine.Object.FindObjectOfType<UIMatchLoading>() != null, 300);
                Assert.Equal(Client.State.gameLoading, client.curClientState);
                // The player's own row is highlighted; the tip is a text of the tables.
                string loading = UnityPlayer.Look();
                // NGUI colour markup, [FFDC38]…[-], marks the player's own name on the loading
                // screen.
                Assert.Contains("/Name: \"[FFDC38]viewer1[-]\"", loading);
                // The tip shows a table text, not its raw key.
                Assert.DoesNotContain("STR_LOADING_TIPS_", loading);
                Assert.False(match.running);
                MatchTests.WaitFor(() => client.curClientState == Client.State.gaming, 1000);
                // Once gaming, the active scene is the match's resource scene.
                Assert.Equal(match.sceneInfo.resourceId, ActiveScene);

                MatchTests.WaitFor(() => match.m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying, 1000);
                // The designer's sector panel draws the main role's shot sector in its OnGUI, on the screen.
                UnityPlayer.Execute("add solutionSectorDisplay");
                UnityPlayer.RunFrames(1);
                // The panel's OnGUI prints a number in quotes, which the screen dump matches with
                // a regex.
                Assert.Matches("solutionSectorDisplay: \"\\d+\"", UnityPlayer.Look());
                UnityEngine.Object.Destroy(GameObject.Find("solutionSectorDisplay"));
                // The game clock and the shot clock run.
                string clock = Text("UIMatch(Clone)/Top/TimerBoard(Clone)/Time");
                string shotClock = Text("UIMatch(Clone)/Top/Counter24/Time");
                // 45 frames are enough for both the game clock and the shot clock labels to
                // change.
                UnityPlayer.RunFrames(45);
                Assert.NotEqual(clock, Text("UIMatch(Clone)/Top/TimerBoard(Clone)/Time"));
                Assert.NotEqual(shotClock, Text("UIMatch(Clone)/Top/Counter24/Time"));

                // A goal shows on the scoring side's board (the left one is the main role's team).
                MatchTests.WaitFor(() => match.m_homeScore + match.m_awayScore > 0, 20000);
                UnityPlayer.RunFrames(1);
                // The left board belongs to the main role's team, so the right board shows the
                // other team's score.
                bool homeIsLeft = view.mainRole.m_team == match.m_homeTeam;
                int right = homeIsLeft ? match.m_awayScore : match.m_homeScore;
                // The first digit sprite ends in the score's last digit, for example a right score
                // of 12 gives "gameInterface_figure_black2".
                Assert.Contains("Top/Right/ScoreBoard(Clone)/Digit1: [gameInterface_figure_black" + right % 10 + "]", UnityPlayer.Look());

                // At the end the winners take the win poses.
                MatchTests.WaitFor(() => match.m_stateMachine.m_curState.m_eState == MatchState.State.eOver, 20000);
                Team winners = match.m_homeScore > match.m_awayScore ? match.m_homeTeam : match.m_awayTeam;
                // The winners' first member moves to the win pose's spot.
                MatchTests.WaitFor(() => view.GetPlayerView(winners.GetMember(0).index).transform.position == new Vector3(-2, 0, 3), 300);
                // After the match the client clears mCurMatch, returns to the hall and drops the
                // match view.
                MatchTests.WaitFor(() => client.mCurMatch == null && ActiveScene == "Hall", 2000);
                Assert.Null(client.mCurMatchView);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        [Fact]
        public void DesignersToolsWorkWhenPlacedWithAdd()
        {
            Engine.Start();
            UnityPlayer.Execute("add SolutionSet");
            UnityPlayer.Execute("add solutionSectorDisplay");
            UnityPlayer.RunFrames(1);
            GameObject.Find("SolutionSet").GetComponent<SolutionSet>().xFixed = 2f;
            GameObject.Find("solutionSectorDisplay").GetComponent<solutionSectorDisplay>().yFixed = 0.5f;
            // A frame lets the tools copy their values into the ShootSimulation singleton.
            UnityPlayer.RunFrames(1);
            // The raw values are the fixed-point form with 1024 per unit: 2 × 1024 = 2048 and 0.5
            // × 1024 = 512.
            Assert.Equal(2048, Singleton<ShootSimulation>.Instance.xFixed.raw);
            Assert.Equal(512, Singleton<ShootSimulation>.Instance.yFixed.raw);
            foreach (string name in new[] { "SolutionSet", "solutionSectorDisplay" })
                UnityEngine.Object.Destroy(GameObject.Find(name));
        }

        [Fact]
        public void ViewTreeEnablesLoadsUpdatesAndDestroysItsChildren()
        {
            List<string> calls = new List<string>();
            TestView parent = new TestView(calls);
            TestView child = new TestView(calls);
            parent.Add(child);
            parent.Update(0.1f);
            // A view that is not enabled records nothing on Update.
            Assert.Empty(calls);

            parent.enabled = true;
            parent.OnLoadingComplete();
            parent.Update(0.1f);
            // Enabling runs register then enable on the parent, then on the child. Loading and
            // updates also reach the parent first, then the child.
            Assert.Equal(new[] { "register", "enable", "register", "enable", "loaded", "loaded", "update", "update" }, calls);

            // A view added later catches up with its parent.
            calls.Clear();
            TestView late = new TestView(calls);
            child.Add(late);
            // Added under an enabled, loaded child, the new view runs its register, enable and
            // loaded hooks at once.
            Assert.Equal(new[] { "register", "enable", "loaded" }, calls);

            calls.Clear();
            parent.Destroy();
            // Destroy unregisters all three views before any of them is destroyed.
            Assert.Equal(new[] { "unregister", "unregister", "unregister", "destroy", "destroy", "destroy" }, calls);
        }

        [Fact]
        public void PoolGivesReleasedCopiesBackUnderTheirPath()
        {
            Engine.Start();
            ObjectPoolManager pool = ObjectPoolManager.Instance;
            // Fills the pool with two copies for the path.
            pool.Instantiate(new Dictionary<string, int> { { "Prefab/GUI/PoolTest", 2 } }, null);
            GameObject a = pool.TryGetObject("Prefab/GUI/PoolTest", ObjectPoolManager.PoolLifeTime.Free);
            // The call ending in false hands its copy out inactive.
            GameObject b = pool.TryGetObject("Prefab/GUI/PoolTest", ObjectPoolManager.PoolLifeTime.Free, 1, false);
            Assert.NotSame(a, b);
            Assert.True(a.activeSelf);
            Assert.False(b.activeSelf);
            Assert.Equal("PoolTest(Clone)", a.name);

            // Without a key a copy goes back to the pool it came from.
            pool.Release(a, string.Empty, ObjectPoolManager.PoolLifeTime.Free);
            Assert.False(a.activeSelf);
            Assert.Same(a, pool.TryGetObject("Prefab/GUI/PoolTest", ObjectPoolManager.PoolLifeTime.Free));
            // a is handed out again and b is still out, so this copy is neither of them.
            GameObject c = pool.TryGetObject("Prefab/GUI/PoolTest", ObjectPoolManager.PoolLifeTime.Free);
            Assert.NotSame(a, c);
            Assert.NotSame(b, c);
        }
    }
}
