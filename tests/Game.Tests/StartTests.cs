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
}
