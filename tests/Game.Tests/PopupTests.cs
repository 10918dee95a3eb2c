using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PopupTests
    {
        [Fact]
        public void QueuedPopupsShowOneAtATime()
        {
            Engine.Start();
            GameObject first = new GameObject("popup1"), second = new GameObject("popup2");
            first.AddComponent<UIPopuQueue>();
            second.AddComponent<UIPopuQueue>();
            UnityPlayer.RunFrames(1);
            Assert.True(first.activeSelf);
            Assert.False(second.activeSelf);
            first.SetActive(false);
            Assert.True(second.activeSelf);
            second.SetActive(false);
        }

        [Fact]
        public void RatingPromptShowsOncePerTypeForItsValuesAndNeverAfterItsOk()
        {
            Engine.Start();
            MatchTests.WaitSeconds(() => ConfigManager.Instance.GetConfig<AppStoreCmtConfig>().isReady, 10f);
            PlayerPrefs.DeleteKey("APP_CMT_GUIDE_PASSED_KEY");
            LuaHelper.TryTriggerAppCmt(1, 7);
            LuaHelper.TryTriggerAppCmt(3, 1);
            LuaHelper.TryTriggerAppCmt(9, 1);
            UnityPlayer.RunFrames(1);
            Assert.Null(Object.FindObjectOfType<UIPopupMsg>());
            LuaHelper.TryTriggerAppCmt(1, 10);
            LuaHelper.TryTriggerAppCmt(1, 20);
            UnityPlayer.RunFrames(1);
            Assert.Single(Object.FindObjectsOfType(typeof(UIPopupMsg)));
            Assert.Equal("喜欢这款游戏吗？给我们评个分吧！", Object.FindObjectOfType<UIPopupMsg>().transform.Find("Window/Msg").GetComponent<UILabel>().text);
            UnityPlayer.Execute("click UIRoot/BasePanel/UIPopupMsg/Window/OK");
            UnityPlayer.RunFrames(1);
            Assert.Equal(1, PlayerPrefs.GetInt("APP_CMT_GUIDE_PASSED_KEY"));
            LuaHelper.TryTriggerAppCmt(2, 3);
            UnityPlayer.RunFrames(1);
            Assert.Null(Object.FindObjectOfType<UIPopupMsg>());
        }

        [Fact]
        public void NewTipReplacesTheOneShowing()
        {
            Engine.Start();
            GameObject first = new GameObject("tip1");
            first.AddComponent<UITips>();
            UnityPlayer.RunFrames(1);
            GameObject second = new GameObject("tip2");
            second.AddComponent<UITips>();
            UnityPlayer.RunFrames(2);
            Assert.False(first);
            Assert.Same(second.GetComponent<UITips>(), UITips.tip);
            Object.Destroy(second);
            UnityPlayer.RunFrames(1);
        }
    }
}
