using System.Collections;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public static class Engine
    {
        public static void Start()
        {
            UnityPlayer.realTime = false;
            if (GameSystem.Instance.mEngineFramework == null) UnityPlayer.Boot();
            // Message boxes a test before left (a lost link's) would hide the next; closing one shows
            // the one queued behind it.
            for (Object[] left; (left = Object.FindObjectsOfType(typeof(UIPopuQueue))).Length > 0; UnityPlayer.RunFrames(1))
                Object.Destroy(((UIPopuQueue)left[0]).gameObject);
        }
    }

    public class StartTests
    {
        static IEnumerator Count(int[] steps)
        {
            steps[0]++;
            yield return null;
            steps[0]++;
            yield return new WaitForSeconds(1f);
            steps[0]++;
        }

        [Fact]
        public void BootStartsGameSystemWhoseFrameworkRunsCoroutines()
        {
            Engine.Start();
            Assert.Same(MonoSingleton<EngineFramework>.Instance, GameSystem.Instance.mEngineFramework);
            int[] steps = { 0 };
            GameSystem.Instance.mEngineFramework.StartCoroutine(Count(steps));
            Assert.Equal(1, steps[0]);
            UnityPlayer.RunFrames(2);
            Assert.Equal(2, steps[0]);
            UnityPlayer.RunFor(1.1f);
            Assert.Equal(3, steps[0]);
        }
    }
}
