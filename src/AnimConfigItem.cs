using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One clip of an animation config: its frame range, how it wraps and the events on its frames.
/// </summary>
public class AnimConfigItem
{
    public class AnimEvent
    {
        public int keyFrame;
        public string eventFunctionName;
        public string stringParameter;
        public int paramCnt;
    }

    public string name;
    public int startFrame;
    public int endFrame;
    public WrapMode wrapMode;
    public List<AnimEvent> animEvents = new List<AnimEvent>();

    /// <summary>
    /// A wrap mode by name, any case ("loop", "Once", "pingpong", "clampforever"); Default when
    /// unknown.
    /// </summary>
    public static WrapMode Parse(string text)
    {
        switch (text.Trim().ToLower())
        {
            case "once": return WrapMode.Once;
            case "loop": return WrapMode.Loop;
            case "pingpong": return WrapMode.PingPong;
            case "clampforever": return WrapMode.ClampForever;
            default: return WrapMode.Default;
        }
    }
}
