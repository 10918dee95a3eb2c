/*
 * Moves the object along a chain of points over a set time, faces a target each frame, and calls a
 * callback once on arrival. Play resets the elapsed time and starts. Each LateUpdate turns the
 * elapsed time into a fraction t of the path and places the object between the two nodes that t
 * falls between. Stop halts movement without calling back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves the camera along a path in the given time, looking at a target, and says when it is at
/// the end.
/// </summary>
public class UCamCtrl_FollowPath : MonoBehaviour
{
    private List<Vector3> m_nodes;
    private Transform m_lookAt;
    private float m_time;
    private float m_elapsed;
    private Action m_onFinish;
    private bool m_playing;

    public void Play(List<Vector3> nodes, Transform lookAt, float time, Action onFinish)
    {
        m_nodes = nodes;
        m_lookAt = lookAt;
        m_time = time;
        m_elapsed = 0;
        m_onFinish = onFinish;
        m_playing = true;
        enabled = true;
    }

    public void Stop()
    {
        m_playing = false;
    }

    void LateUpdate()
    {
        if (!m_playing)
        {
            return;
        }
        m_elapsed += Time.deltaTime;
        float t = m_time > 0 ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
        if (m_nodes.Count > 0)
        {
            // With 5 nodes and t = 0.6, at is 2.4, so i = 2 and j = 3, and the object is 40% of
            // the way from node 2 to node 3. At t = 1, i and j are both the last node.
            float at = t * (m_nodes.Count - 1);
            int i = Mathf.Min((int)at, m_nodes.Count - 1);
            int j = Mathf.Min(i + 1, m_nodes.Count - 1);
            transform.position = Vector3.Lerp(m_nodes[i], m_nodes[j], at - i);
        }
        if (m_lookAt != null)
        {
            transform.LookAt(m_lookAt);
        }
        if (t >= 1f)
        {
            m_playing = false;
            if (m_onFinish != null)
            {
                m_onFinish();
            }
        }
    }
}
