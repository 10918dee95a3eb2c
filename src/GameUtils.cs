using System;
using System.Collections.Generic;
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
        {
            return null;
        }
        if (parent.name == name)
        {
            return parent;
        }
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform found = FindChildRecursive(parent.GetChild(i), name);
            if (found != null)
            {
                return found;
            }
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
            {
                return;
            }
            _elapsed += deltaTime;
            if (_elapsed < _interval)
            {
                return;
            }
            _elapsed -= _interval;
            if (_count > 0 && --_count == 0)
            {
                stop = true;
            }
            _action();
        }
    }

    // The views' helpers.
    public static readonly Color red = new Color(1f, 0.2f, 0.2f);
    public static readonly Color yellow = new Color(1f, 0.9f, 0.1f);
    public static readonly Color green = new Color(0.2f, 1f, 0.3f);

    public static float HorizonalDistance(Vector3 a, Vector3 b)
    {
        a.y = b.y;
        return Vector3.Distance(a, b);
    }

    public static Vector3 HorizonalNormalized(Vector3 to, Vector3 from)
    {
        Vector3 d = to - from;
        d.y = 0f;
        return d.normalized;
    }

    // Draws the object's renderers, its children's too, in that render queue.
    public static void SetRenderQueue(GameObject go, int queue)
    {
        foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
        {
            r.material.renderQueue = queue;
        }
    }

    public static void SetLayerRecursive(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        foreach (Transform child in t)
        {
            SetLayerRecursive(child, layer);
        }
    }

    // Draws the object with the characters' toon shader.
    public static void RepalceToonShader(GameObject go)
    {
        Shader toon = Shader.Find("Toon/Advanced Outline");
        foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
        {
            r.material.shader = toon;
        }
    }

    // The object's animations are not played while it is off screen.
    public static void AdjustAnimationCullingType(GameObject go)
    {
        foreach (Animation a in go.GetComponentsInChildren<Animation>(true))
        {
            a.cullingType = AnimationCullingType.BasedOnRenderers;
        }
    }

    // Debug lines of the sectors around center: the directions (degrees) out to each radius.
    public static void DrawSectors(Vector3 center, List<float> directions, List<float> radius, float height, Color color)
    {
        center.y = height;
        foreach (float dir in directions)
        {
            Vector3 ray = Quaternion.AngleAxis(dir, Vector3.up) * Vector3.forward;
            foreach (float r in radius)
            {
                Debug.DrawLine(center, center + ray * r, color);
            }
        }
    }

    // Calls its action after 'time' seconds of frame time, 'count' times.
    public class Timer4View
    {
        float _time;
        float _elapsed;
        Action _action;
        int _count;

        public Timer4View(float time, Action action, int count)
        {
            _time = time;
            _action = action;
            _count = count;
        }

        public void Update(float deltaTime)
        {
            if (_count <= 0)
            {
                return;
            }
            _elapsed += deltaTime;
            if (_elapsed < _time)
            {
                return;
            }
            _elapsed -= _time;
            --_count;
            _action();
        }
    }
}
