using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Calls actions after a delay in seconds, once or repeatedly, from the frame loop.
/// </summary>
public class Scheduler : MonoSingleton<Scheduler>
{
    class Timer
    {
        public float interval;
        public float time;
        public bool loop;
        public Action action;
        // Counted in frames instead of seconds.
        public bool frames;
    }

    private List<Timer> m_timers = new List<Timer>();

    public void AddTimer(float delay, bool loop, Action action)
    {
        Timer timer = new Timer();
        timer.interval = delay;
        timer.time = Time.time + delay;
        timer.loop = loop;
        timer.action = action;
        m_timers.Add(timer);
    }

    /// <summary>
    /// Calls the action after that many frames (and every that many frames with loop).
    /// </summary>
    public void AddFrame(int frames, bool loop, Action action)
    {
        Timer timer = new Timer();
        timer.interval = frames;
        timer.time = Time.frameCount + frames;
        timer.loop = loop;
        timer.action = action;
        timer.frames = true;
        m_timers.Add(timer);
    }

    /// <summary>
    /// Removes every timer of the action.
    /// </summary>
    public void RemoveTimer(Action action)
    {
        m_timers.RemoveAll((Timer t) => { return t.action == action; });
    }

    void Update()
    {
        foreach (Timer timer in m_timers.ToArray())
        {
            if (timer.time > (timer.frames ? Time.frameCount : Time.time) || !m_timers.Contains(timer))
            {
                continue;
            }
            if (timer.loop)
            {
                timer.time += timer.interval;
            }
            else
            {
                m_timers.Remove(timer);
            }
            timer.action();
        }
    }
}
