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
        // Counted in real seconds, whatever the time scale.
        public bool unscaled;

        // The clock the timer counts on.
        public float now
        {
            get { return frames ? Time.frameCount : (unscaled ? Time.unscaledTime : Time.time); }
        }
    }

    private List<Timer> m_timers = new List<Timer>();

    public void AddTimer(float delay, bool loop, Action action)
    {
        Add(delay, loop, action, false, false);
    }

    /// <summary>
    /// Calls the action after that many real seconds, even while the game's time is slowed or stopped.
    /// </summary>
    public void AddUnscaleTimer(float delay, bool loop, Action action)
    {
        Add(delay, loop, action, false, true);
    }

    /// <summary>
    /// Calls the action after that many frames (and every that many frames with loop).
    /// </summary>
    public void AddFrame(int frames, bool loop, Action action)
    {
        Add(frames, loop, action, true, false);
    }

    void Add(float interval, bool loop, Action action, bool frames, bool unscaled)
    {
        Timer timer = new Timer();
        timer.interval = interval;
        timer.loop = loop;
        timer.action = action;
        timer.frames = frames;
        timer.unscaled = unscaled;
        timer.time = timer.now + interval;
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
            if (timer.time > timer.now || !m_timers.Contains(timer))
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
