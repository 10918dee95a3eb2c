/*
 * Checks two popup behaviours over real frames: UIPopuQueue shows one object at a time and
 * activates the next as soon as the shown one is hidden, and a new UITips destroys the tip already
 * showing and becomes UITips.tip.
 */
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
            // Hiding the first popup activates the second right away, with no frame run in
            // between.
            first.SetActive(false);
            Assert.True(second.activeSelf);
            second.SetActive(false);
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
            // The first tip's object has been destroyed, so Unity's bool conversion for objects
            // yields false.
            Assert.False(first);
            Assert.Same(second.GetComponent<UITips>(), UITips.tip);
            Object.Destroy(second);
            UnityPlayer.RunFrames(1);
        }
    }
}
