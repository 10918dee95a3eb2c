using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SdkTests
    {
        [Fact]
        public void AndroidAgentCallsTheActivityWithThePurchaseInOrder()
        {
            Engine.Start();
            UnityPlayer.Execute("add AndroidAgent");
            AndroidJavaObject.calls.Clear();
            AndroidAgent.setPurchaseInfo("6", "CNY", "Diamonds", "7", "60", "60 diamonds", "", "", "12", "3");
            AndroidAgent.EndVoice(true);
            Assert.Equal(new[] { "currentActivity.setPurchaseInfo(6, CNY, Diamonds, 7, 60, 60 diamonds, , , 12, 3)", "currentActivity.EndVoice(1)" },
                AndroidJavaObject.calls);
            UnityEngine.Object.Destroy(GameObject.Find("AndroidAgent"));
        }

        [Fact]
        public void LocalPushIsBuiltForItsTimeAndBadInputIsOnlyLogged()
        {
            Engine.Start();
            string online = Printed.By(() => ThirdPartManager.Instance.SetPush(7, (int)PushType.PT_miuiwin2, "", "3600", 1, "Come back"));
            string at = DateTime.Now.AddSeconds(3600).ToString("yyyy-MM-dd HH:");
            Assert.Contains("info:fireDate@" + at, online);
            Assert.Contains("@alertBody@Come back@userInfoKey@7", online);
            Assert.Contains("type error!9", Printed.By(() => ThirdPartManager.Instance.SetPush(7, 9, "", "", 1, "x")));
            Assert.Contains("Parse firedate error for soon later,id:7",
                Printed.By(() => ThirdPartManager.Instance.SetPush(7, (int)PushType.PT_ExchangerActivity, "soon", "later", 1, "x")));
        }
    }
}
