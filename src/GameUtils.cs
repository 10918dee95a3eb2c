using System;
using UnityEngine;

// Small helpers shared by the match code.
public static class GameUtils
{
    // True for a null or empty id (an NPC's account id, an unset string).
    public static bool CheckStringInvalid(string str)
    {
        return string.IsNullOrEmpty(str);
    }

    // Distance on the floor, height left out.
    public static IM.Number HorizonalDistance(IM.Vector3 a, IM.Vector3 b)
    {
        IM.Vector3 d = a - b;
        d.y = IM.Number.zero;
        return d.magnitude;
    }

    // Direction on the floor from 'from' to 'to'; zero when they stand on one spot.
    public static IM.Vector3 HorizonalNormalized(IM.Vector3 to, IM.Vector3 from)
    {
        IM.Vector3 d = to - from;
        d.y = IM.Number.zero;
        return d.normalized;
    }

    public static Transform FindChildRecursive(Transform parent, string name)
    {
        if (parent == null)
            return null;
        if (parent.name == name)
            return parent;
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform found = FindChildRecursive(parent.GetChild(i), name);
            if (found != null)
                return found;
        }
        return null;
    }

    // Calls its action every 'interval' of match time, 'count' times (-1: until stopped).
    public class Timer
    {
        public bool stop;
        IM.Number _interval;
        IM.Number _elapsed;
        Action _action;
        int _count;

        public Timer(IM.Number interval, Action action, int count = 1)
        {
            _interval = interval;
            _action = action;
            _count = count;
        }

        public void Update(IM.Number deltaTime)
        {
            if (stop)
                return;
            _elapsed += deltaTime;
            if (_elapsed < _interval)
                return;
            _elapsed -= _interval;
            if (_count > 0 && --_count == 0)
                stop = true;
            _action();
        }
    }
}
