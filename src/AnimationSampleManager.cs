using System.Collections.Generic;
using IM;

/// <summary>
/// The bones an animation clip is sampled at.
/// </summary>
public enum SampleNode
{
    Root,
    Ball,
}

/// <summary>
/// 动画采样: what the match simulation knows of each animation clip without playing it, from
/// "AnimationSample": one row per clip with its frame rate, its length in seconds, its key-frame
/// events ("OnDunk:12&OnLeaveGround:5", at frames) and the positions of the root and of the ball
/// bone relative to where the clip starts, facing +z ("x,y,z|x,y,z|...", evenly spread from the
/// first to the last frame).
/// </summary>
public class AnimationSampleManager : ConfigBase
{
    public class AnimData
    {
        public string name;
        public int frameRate;
        public Number duration;
        public Dictionary<string, Number> keyFrames = new Dictionary<string, Number>();
        public Dictionary<SampleNode, List<Vector3>> nodes = new Dictionary<SampleNode, List<Vector3>>();

        /// <summary>
        /// The node's position time seconds into the clip, between the two nearest samples; the
        /// clip's ends hold outside it. Zero for a node that is not sampled.
        /// </summary>
        public Vector3 GetNodePos(SampleNode node, Number time)
        {
            List<Vector3> samples;
            if (!nodes.TryGetValue(node, out samples) || samples.Count == 0)
            {
                return Vector3.zero;
            }
            if (samples.Count == 1 || duration <= 0)
            {
                return samples[0];
            }

            Number at = Math.Clamp(time / duration) * (samples.Count - 1);
            int i = System.Math.Min(at.floor, samples.Count - 2);
            Number t = at - i;
            return samples[i] + (samples[i + 1] - samples[i]) * t;
        }

        /// <summary>
        /// When the event fires, in seconds; false when the clip has no such event.
        /// </summary>
        public bool GetKeyFrameTime(string evt, out Number time)
        {
            return keyFrames.TryGetValue(evt, out time);
        }
    }

    Dictionary<string, AnimData> animDatas = new Dictionary<string, AnimData>();
    string name = "AnimationSample";

    public AnimationSampleManager()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// null for a clip that is not sampled.
    /// </summary>
    public AnimData GetAnimData(string clip)
    {
        AnimData data = null;
        animDatas.TryGetValue(clip, out data);
        return data;
    }

    void ReadConfig(string text)
    {
        animDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            AnimData data = new AnimData();
            data.name = row.Str("clip");
            data.frameRate = row.Int("frame_rate");
            data.duration = row.Number("duration");
            foreach (string item in row.Strs("events"))
            {
                string[] kv = item.Split(':');
                int frame = 0;
                if (kv.Length > 1)
                {
                    int.TryParse(kv[1], out frame);
                }
                data.keyFrames[kv[0]] = data.frameRate > 0 ? (Number)frame / data.frameRate : Number.zero;
            }
            data.nodes[SampleNode.Root] = ReadSamples(row.Str("root"));
            data.nodes[SampleNode.Ball] = ReadSamples(row.Str("ball"));
            animDatas[data.name] = data;
        }
    }

    static List<Vector3> ReadSamples(string text)
    {
        List<Vector3> samples = new List<Vector3>();
        foreach (string item in text.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            samples.Add(TabRow.ParseVector3(item));
        }
        return samples;
    }
}
