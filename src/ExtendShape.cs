using UnityEngine;

/// <summary>
/// Shapes drawn as debug lines.
/// </summary>
public static class ExtendShape
{
    /// <summary>
    /// A flat arc around center, facing forward, angle degrees wide.
    /// </summary>
    public class Arc
    {
        private const int SEGMENTS = 16;

        public Vector3 center;
        public Vector3 forward = Vector3.forward;
        public float radius = 1f;
        public float angle = 90f;
        public Color color = Color.white;

        public void Draw()
        {
            Vector3 dir = new Vector3(forward.x, 0, forward.z).normalized;
            Vector3 prev = center;
            for (int i = 0; i <= SEGMENTS; ++i)
            {
                Vector3 point = center + Quaternion.AngleAxis(-angle / 2 + angle * i / SEGMENTS, Vector3.up) * dir * radius;
                Debug.DrawLine(prev, point, color);
                prev = point;
            }
            Debug.DrawLine(prev, center, color);
        }
    }
}
