using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a player's clips in logic time, from what the animation samples know of each clip: its
/// length, its key-frame events, and where its root and the ball go. The root's path is the clip's
/// root motion: it carries the player (turned to the motion's direction, stretched by its scale).
/// </summary>
public class AnimationManager
{
    // What shows the clips (the player's animation view).
    public interface IView
    {
        void CrossFade(string lastClip, string newClip, IM.Number length);
        void Play(string clip);
        void Stop();
        void SetSpeed(string clip, IM.Number speed);
        void SetTime(string clip, IM.Number time);
    }

    public class PlayInfo
    {
        public string name;
        public IM.Number time;
        public IM.Number speed = IM.Number.one;
        public AnimationSampleManager.AnimData animData;
        public IM.RootMotion rootMotion = new IM.RootMotion();

        public string clipName { get { return name; } }
        public IM.Number realTime { get { return time; } }
    }

    static AnimationSampleManager.AnimData s_empty = new AnimationSampleManager.AnimData() { frameRate = 30 };

    Player m_player;
    Dictionary<string, PlayInfo> m_playInfos = new Dictionary<string, PlayInfo>();
    List<IView> m_views = new List<IView>();
    public PlayInfo curPlayInfo { get; private set; }

    public AnimationManager(Player player)
    {
        m_player = player;
        curPlayInfo = GetPlayInfo("stand");
    }

    // The clip's samples; the upper-body blend of a clip is the clip itself.
    public static AnimationSampleManager.AnimData GetAnimData(string name)
    {
        AnimationSampleManager samples = MonoSingleton<ConfigManager>.Instance.GetConfig<AnimationSampleManager>();
        AnimationSampleManager.AnimData data = samples.GetAnimData(name);
        if (data == null && name.EndsWith(GlobalConst.MIXING_TAG))
        {
            data = samples.GetAnimData(name.Substring(0, name.Length - GlobalConst.MIXING_TAG.Length));
        }
        if (data == null)
        {
            Debug.LogErrorFormat("No animation sample: {0}", name);
            data = s_empty;
        }
        return data;
    }

    public PlayInfo GetPlayInfo(string name)
    {
        PlayInfo info;
        if (!m_playInfos.TryGetValue(name, out info))
        {
            info = new PlayInfo() { name = name, animData = GetAnimData(name) };
            m_playInfos[name] = info;
        }
        return info;
    }

    // Starts the clip from its first frame (or, unless 'restart', goes on with it if it is playing).
    public PlayInfo Play(string name, bool restart)
    {
        PlayInfo info = _Start(name, restart);
        foreach (IView view in m_views)
        {
            view.Play(name);
        }
        return info;
    }

    // The logic side does not blend; the new clip starts at once (its view fades into it).
    public PlayInfo CrossFade(string name, bool restart)
    {
        string last = curPlayInfo.name;
        PlayInfo info = _Start(name, restart);
        foreach (IView view in m_views)
        {
            view.CrossFade(last, name, IM.Number.zero);
        }
        return info;
    }

    PlayInfo _Start(string name, bool restart)
    {
        PlayInfo info = GetPlayInfo(name);
        if (restart || info != curPlayInfo)
        {
            info.time = IM.Number.zero;
        }
        curPlayInfo = info;
        return info;
    }

    // Views are told of each clip started, in the order they listened (all views share a priority).
    public void AddListener(IView view, int priority)
    {
        if (!m_views.Contains(view))
        {
            m_views.Add(view);
        }
    }

    public void RemoveListener(IView view)
    {
        m_views.Remove(view);
    }

    public IM.RootMotion GetRootMotion(string name)
    {
        return GetPlayInfo(name).rootMotion;
    }

    public IM.Number GetFrameRate(string name)
    {
        int rate = GetAnimData(name).frameRate;
        return (IM.Number)(rate > 0 ? rate : 30);
    }

    // When the clip's event fires, in seconds; zero when the clip has no such event.
    public IM.Number GetKeyFrameTime(string name, string eventName)
    {
        IM.Number time;
        return GetAnimData(name).GetKeyFrameTime(eventName, out time) ? time : IM.Number.zero;
    }

    // A sampled point of the clip in the world: 'local' (x right, y up, z forward) from the player's
    // place, turned to the root motion's direction and stretched by its scale.
    IM.Vector3 _ToWorld(PlayInfo info, IM.Vector3 local)
    {
        IM.Vector3 dir = info.rootMotion.dirMove;
        dir.y = IM.Number.zero;
        if (dir == IM.Vector3.zero)
        {
            dir = m_player.forward;
        }
        local = local * info.rootMotion.scale;
        return IM.Quaternion.AngleAxis(IM.Vector3.FromToAngle(IM.Vector3.forward, dir), IM.Vector3.up) * local;
    }

    // Where a node of the clip will be 'time' into it, from where the player is now.
    public void GetWorldNodePos(SampleNode node, PlayInfo info, IM.Number time, out IM.Vector3 pos)
    {
        IM.Vector3 root = info.animData.GetNodePos(SampleNode.Root, info.time);
        pos = m_player.position + _ToWorld(info, info.animData.GetNodePos(node, time) - root);
    }

    // Advances the current clip and moves the player along its root motion.
    public void Update(IM.Number deltaTime)
    {
        PlayInfo info = curPlayInfo;
        IM.Vector3 from = info.animData.GetNodePos(SampleNode.Root, info.time);
        info.time += deltaTime;
        IM.Vector3 to = info.animData.GetNodePos(SampleNode.Root, info.time);
        if (from != to)
        {
            m_player.position += _ToWorld(info, to - from);
        }
    }
}

/// <summary>
/// The key frames of a player's clips as the match code asks for them by name. Offsets a key frame
/// carries (where a dunk starts, the ball off the root) are read from the clip's samples at that
/// frame.
/// </summary>
public class PlayerAnimAttribute
{
    public class KeyFrame
    {
        public string name;
        public int frame;

        public KeyFrame(string name, int frame)
        {
            this.name = name;
            this.frame = frame;
        }
    }

    // Where the dunk's move to the basket ends, before the basket: x is the distance left.
    public class KeyFrame_MoveToStartPos : KeyFrame
    {
        public IM.Vector3 toBasketOffset;
        public KeyFrame_MoveToStartPos(string name, int frame) : base(name, frame) { }
    }

    // The ball's offset from the root at that frame: x is its reach ahead of the root.
    public class KeyFrame_Root2BallOffSet : KeyFrame
    {
        public IM.Vector3 offset;
        public KeyFrame_Root2BallOffSet(string name, int frame) : base(name, frame) { }
    }

    public class AnimAttr
    {
        public string name;
        // Frames between the ball being put down and the dunk frame.
        public IM.Number dunkOffSet;
        public List<KeyFrame> keyFrames = new List<KeyFrame>();

        public KeyFrame GetKeyFrame(string name)
        {
            return keyFrames.Find(k => k.name == name);
        }
    }

    AnimationManager m_animMgr;
    Dictionary<string, AnimAttr> m_attrs = new Dictionary<string, AnimAttr>();

    public PlayerAnimAttribute(AnimationManager animMgr)
    {
        m_animMgr = animMgr;
    }

    public AnimAttr GetAnimAttrById(PlayerState.State state, string action)
    {
        AnimAttr attr;
        if (m_attrs.TryGetValue(action, out attr))
        {
            return attr;
        }
        AnimationSampleManager.AnimData data = AnimationManager.GetAnimData(action);
        IM.Number frameRate = m_animMgr.GetFrameRate(action);
        attr = new AnimAttr() { name = action };
        foreach (var pair in data.keyFrames)
        {
            int frame = (pair.Value * frameRate).round;
            IM.Vector3 root = data.GetNodePos(SampleNode.Root, pair.Value);
            IM.Vector3 ball = data.GetNodePos(SampleNode.Ball, pair.Value);
            if (pair.Key == "MoveToStartPos")
            {
                attr.keyFrames.Add(new KeyFrame_MoveToStartPos(pair.Key, frame) { toBasketOffset = new IM.Vector3(ball.z - root.z, IM.Number.zero, IM.Number.zero) });
            }
            else if (pair.Key == "Root2BallOffSet")
            {
                attr.keyFrames.Add(new KeyFrame_Root2BallOffSet(pair.Key, frame) { offset = new IM.Vector3(ball.z - root.z, ball.y - root.y, IM.Number.zero) });
            }
            else
            {
                attr.keyFrames.Add(new KeyFrame(pair.Key, frame));
            }
        }
        IM.Number dunk, put;
        if (data.GetKeyFrameTime("OnDunk", out dunk) && data.GetKeyFrameTime("OnPutBall", out put))
        {
            attr.dunkOffSet = (dunk - put) * frameRate;
        }
        m_attrs[action] = attr;
        return attr;
    }
}
