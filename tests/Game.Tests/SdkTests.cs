using System;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SdkTests
    {
        [Fact]
        public void InAMatchVoiceJoinsTheSidesChannelMutesThroughTheToolbarsAndLeavesAtTheEnd()
        {
            Server server = MatchTests.LogIn("talker");
            try
            {
                YouMeVoiceMgr voice = YouMeVoiceMgr.Instance;
                // An empty first argument is rejected with an invalid-parameter code before any
                // channel is joined.
                Assert.Equal(YouMe.YouMeErrorCode.YOUME_ERROR_INVALID_PARAM, voice.JoinChannelSingleMode("", "r7"));
                // Printed.By returns what was printed while the match started, and that output
                // must name the joined room and the home side.
                string joined = Printed.By(() => MatchTests.StartMatch(server, "MT_NORMAL", "3"));
                Assert.Contains("youme room id: -->room", joined);
                Assert.Contains("Home", joined);
                Assert.True(voice.listInfo["talker"].isJoin);
                // The HUD's bar: a click unmutes the mic, another mutes it again.
                MatchTests.WaitFor(() => GameObject.Find("UIMatch(Clone)/Top/Voice") != null, 3000);
                UnityPlayer.Execute("click UIMatch(Clone)/Top/Voice/Mic");
                Assert.False(voice.GetMicrophoneMute());
                Assert.NotNull(GameObject.Find("UIMatch(Clone)/Top/Voice/Mic/Icon"));
                UnityPlayer.Execute("click UIMatch(Clone)/Top/Voice/Mic");
                // Each click on the Mic button flips the mute state, so two clicks return it to
                // muted.
                Assert.True(voice.GetMicrophoneMute());
                // The other bar turns the match's sounds down while the player talks or listens.
                UnityPlayer.Execute("add GCloudVoiceToolBar");
                AudioChannel effects = AudioManager.Instance.m_matchEffectChannel;
                UnityPlayer.Execute("click GCloudVoiceToolBar/Mic");
                Assert.False(voice.GetMicrophoneMute());
                Assert.False(voice.GetSpeakerMute());
                // While the mic is on, the match effects channel is turned down to 0.2.
                Assert.Equal(0.2f, effects.volume);
                UnityPlayer.Execute("click GCloudVoiceToolBar/Speaker");
                Assert.True(voice.GetSpeakerMute());
                Assert.True(voice.GetMicrophoneMute());
                // Muting the speaker also mutes the mic and raises the effects volume to 0.8.
                Assert.Equal(0.8f, effects.volume);
                MatchTests.WaitFor(() => GameSystem.Instance.mClient.mCurMatch == null && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Hall", 20000);
                // When the match ends and the Hall scene loads, the voice list is emptied.
                Assert.Empty(voice.listInfo);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        [Fact]
        public void AnalyticsRecordTheSignInLevelStoreBuysAndTutorialStepsTheGameReports()
        {
            Server server = MatchTests.LogIn("buyer");
            try
            {
                Assert.Contains("ProfileSignIn(buyer)", Umeng.Analytics.events);
                // Clearing the events leaves only what the script below reports to be compared.
                Umeng.Analytics.events.Clear();
                LuaScriptMgr.Instance.DoString(
                    "UmengManager.Instance:GetPlayerLevel(12) " +
                    "local resp = BuyStoreGoodsResp.New() resp.store_id = StoreType.ST_OUTLETS " +
                    "local item = BuyStoreGoodsInfo.New() item.pos = 1 item.num = 2 resp.info:Add(item) " +
                    "LuaHelper.GetUmengManagerSnatchStore(resp, false) " +
                    "UmengManager.Instance:StartStep(3) UmengManager.Instance:FinishStep(7) " +
                    // A coupon report for an order the recharge table lacks sends no payment.
                    "LuaHelper.SetUmengManagerRechargeChannel(0) UmengManager.Instance:SetTokenID('order.pay.99') LuaHelper.GetUmengManagerPayCoupons() " +
                    "UmengManager.Instance:SetTokenID('order.pay.2') LuaHelper.GetUmengManagerPayCoupons()");
                // The list is compared in exact order, including the sign-off and sign-in pairs
                // between reports. The coupon report for order 99 adds nothing, and the one for
                // order 2 adds Pay(30, AppStore, 0).
                Assert.Equal(new[] { "SetUserLevel(12)", "Buy(金币, 2, 2000)", "ProfileSignOff()", "ProfileSignIn(buyer)",
                    "StartLevel(ModuleID:3_ID:1_UI:UIHall)", "FinishLevel(ModuleID:7_ID:12_UI:UIRoleInfo)",
                    "ProfileSignOff()", "ProfileSignIn(buyer)", "Pay(30, AppStore, 0)", "ProfileSignOff()", "ProfileSignIn(buyer)" },
                    Umeng.Analytics.events);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        [Fact]
        public void APurchaseFromTheScriptsAnswersUnpaid()
        {
            Engine.Start();
            // Frames run until no config file is pending, because PayLimit looks its id up in the
            // recharge table.
            while (MonoSingleton<ConfigManager>.Instance.pendingFileCount > 0)
                UnityPlayer.RunFrames(1);
            string log = Printed.By(() => LuaScriptMgr.Instance.DoString("LuaHelper.PayLimit(2)"));
            Assert.Contains("app store: purchase of com.game.d300 asked", log);
            Assert.Contains("Recharge 2 (300钻石): unpaid", log);
            // An id missing from the recharge table is only logged.
            Assert.Contains("Recharge 9 is not in the recharge table", Printed.By(() => LuaScriptMgr.Instance.DoString("LuaHelper.PayLimit(9)")));
        }

        [Fact]
        public void ScriptsShareAndSignOutThroughTheSdkFacade()
        {
            Server server = MatchTests.LogIn("sharer qq");
            try
            {
                MainPlayer.Instance.Name = "Ann";
                string shared = null;
                object[] r = null;
                shared = Printed.By(() => r = LuaScriptMgr.Instance.DoString(
                    "local got = {} " +
                    "SDKStaticManager.Share(1, 'friend7|打球', function(ok, ext) got.ok = ok end) " +
                    "SDKStaticManager.UpdateFriendsShareState({ 'f1', 'f2' }) " +
                    "return SDKStaticManager.GetOpenID(), SDKStaticManager.GetAreaId(), got.ok, SDKStaticManager.CanShare('f1'), SDKStaticManager.CanShare('f2')"));
                // Lua numbers come back as doubles, so the area id and both CanShare results read
                // 1.0. The share callback reports false, and the open id is the first word of the
                // login name.
                Assert.Equal(new object[] { "sharer", 1.0, false, 1.0, 1.0 }, r);
                Assert.Contains("Share Title:Ann邀请你来打球", shared);
                Assert.Contains("Share Desc:我在球场等你，一起打球！", shared);
                // A share id with no sharebase entry is only logged.
                Assert.Contains("sharebase for id 99 does not exist!", Printed.By(() => LuaScriptMgr.Instance.DoString("SDKStaticManager.Share(99, '', nil)")));
                // Signing out leaves the platform SDK, the servers and the analytics profile.
                Umeng.Analytics.events.Clear();
                LuaScriptMgr.Instance.DoString("SDKStaticManager.LoginOut()");
                // After signing out, the open id reads guest and the network state is back at
                // login, with one sign-off as the only analytics event.
                Assert.Equal("guest", SDKManager.LoginManager.Instance.GetOpenId());
                Assert.Equal(GameState.Login, GameSystem.Instance.mNetworkManager.CurrentGameState);
                Assert.Equal(new[] { "ProfileSignOff()" }, Umeng.Analytics.events);
            }
            finally
            {
                MatchTests.LogOut(server);
            }
        }

        [Fact]
        public void UpdateCheckAnswerStopsTheWaitAndReachesTheListener()
        {
            Engine.Start();
            SDKManager.SDKUpdateManager updates = SDKManager.SDKUpdateManager.Instance;
            updates.Init();
            bool answered = false;
            updates.OnCheckUpdateEvent = (apk, feature, patch, status, url, updateMethod) => answered = true;
            // The wait indicator is shown first, so the test can see the update answer hide it.
            UIManager.Instance.m_uiWait.ShowWait(true);
            updates.CheckUpdate();
            // The listener has already run when CheckUpdate returns.
            Assert.True(answered);
            Assert.False(UIManager.Instance.m_uiWait.gameObject.activeSelf);
        }

        [Fact]
        public void AndroidAgentCallsTheActivityWithThePurchaseInOrder()
        {
            Engine.Start();
            AndroidJavaObject.calls.Clear();
            AndroidAgent.setPurchaseInfo("6", "CNY", "Diamonds", "7", "60", "60 diamonds", "", "", "12", "3");
            AndroidAgent.EndVoice(true);
            // The arguments reach the activity in the order given, and EndVoice's true arrives as
            // 1.
            Assert.Equal(new[] { "currentActivity.setPurchaseInfo(6, CNY, Diamonds, 7, 60, 60 diamonds, , , 12, 3)", "currentActivity.EndVoice(1)" },
                AndroidJavaObject.calls);
        }

        [Fact]
        public void FacebookShareHandsThePictureToTheAndroidSideOnlyForAFacebookLogin()
        {
            Engine.Start();
            AndroidJavaObject.calls.Clear();
            USSDKManager sdk = MonoSingleton<USSDKManager>.Instance;
            sdk.FbShareLocalPic(new Texture2D(4, 2));
            // With a login type other than Facebook, nothing reaches the Android side.
            Assert.Empty(AndroidJavaObject.calls);
            sdk.loginTypeUs = LOGIN_TYPE_US.FACEBOOK;
            sdk.FbShareLocalPic(new Texture2D(4, 2));
            string path = System.IO.Path.Combine(Application.persistentDataPath, "fb_share.png");
            // A Facebook login saves the texture as fb_share.png under persistentDataPath and
            // passes that path to FBPhotoShare.
            Assert.Equal(new[] { "currentActivity.FBPhotoShare(" + path + ")" }, AndroidJavaObject.calls);
            Assert.Equal(new[] { 4, 2 }, PngSize(path));
            // The login type is set back to guest so later tests start from it.
            sdk.loginTypeUs = LOGIN_TYPE_US.GUEST;
        }

        [Fact]
        public void SharesAndGroupRequestsAreAnsweredNotDoneWithoutQQOrWeChat()
        {
            Engine.Start();
            string answer = null;
            SDKManager.ShareManager.SendToWXWithUrl(Msdk.eWechatScene.WechatScene_Timeline, "http://127.0.0.1/s", SDKManager.ShareTag.MSG_INVITE,
                "icon.png", "title", "desc", "invite", (suc, ext) => answer = suc + " " + ext);
            // Without QQ or WeChat, the share is answered with false and the tag it was sent with.
            Assert.Equal("False invite", answer);
            int[] group = null;
            SDKManager.SDKFriendsManager.Instance.BindQQGroup("7", "team", "1", (ret, error) => group = new[] { ret, error });
            // The group bind is answered with 1002 for both the result and the error.
            Assert.Equal(new[] { 1002, 1002 }, group);
            Assert.False(SDKManager.SDKFriendsManager.Instance.ShareToFriendAvalible("friend"));
            SDKManager.SDKFriendsManager.Instance.InitFriendShareState("friend");
            // A friend can be shared to only after InitFriendShareState has run for them.
            Assert.True(SDKManager.SDKFriendsManager.Instance.ShareToFriendAvalible("friend"));
        }

        static int[] PngSize(string path)
        {
            byte[] b = System.IO.File.ReadAllBytes(path);
            // The file must start with the PNG signature bytes.
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, b[0..4]);
            // Width and height are big-endian 32-bit values at offsets 16 and 20 of a PNG file;
            // for example, a width of 640 is stored as 0, 0, 2, 128, giving 2 << 8 | 128 = 640.
            return new[] { b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23] };
        }

        [Fact]
        public void ScreenshotsAreSavedAsImagesOfTheScreenOrOfTheArea()
        {
            Engine.Start();
            string saved = null;
            ScreenShotUtil.Screenshot(path => saved = path);
            // The callback hasn't run yet and fires only after a frame has run, so the saved path
            // stays null until then.
            Assert.Null(saved);
            UnityPlayer.RunFrames(1);
            Assert.Equal(new[] { Screen.width, Screen.height }, PngSize(saved));
            GameObject go = new GameObject("ShotCamera");
            string area = ScreenShotUtil.ScreenshotAndSave(go.AddComponent<Camera>(), 0, 0, 320, 180, 640, 360);
            // The saved area image takes its size from the last two arguments, 640 by 360.
            Assert.Equal(new[] { 640, 360 }, PngSize(area));
            UnityEngine.Object.Destroy(go);
        }

        [Fact]
        public void LocalPushIsBuiltForItsTimeAndBadInputIsOnlyLogged()
        {
            Engine.Start();
            string online = Printed.By(() => ThirdPartManager.Instance.SetPush(7, (int)PushType.PT_miuiwin2, "", "3600", 1, "Come back"));
            // The expected time is formatted only down to the hour, so the seconds that pass
            // between the call and this line don't change the text.
            string at = DateTime.Now.AddSeconds(3600).ToString("yyyy-MM-dd HH:");
            Assert.Contains("info:fireDate@" + at, online);
            Assert.Contains("@alertBody@Come back@userInfoKey@7", online);
            // An unknown push type of 9 is only logged.
            Assert.Contains("type error!9", Printed.By(() => ThirdPartManager.Instance.SetPush(7, 9, "", "", 1, "x")));
            // Time strings that can't be parsed are logged with the push id.
            Assert.Contains("Parse firedate error for soon later,id:7",
                Printed.By(() => ThirdPartManager.Instance.SetPush(7, (int)PushType.PT_ExchangerActivity, "soon", "later", 1, "x")));
        }
    }
}
