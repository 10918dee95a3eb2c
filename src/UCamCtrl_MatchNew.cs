using UnityEngine;

public enum ZoomType
{
    eMatch,
    eGoal,
    ePlayerCloseUp,
}

/// <summary>
/// The match camera: it follows the look target (the controlled player, else the basket) from
/// behind and above, easing there at m_moveSpeed or jumping there; a zoom takes it close to a point
/// (a close-up, a goal, a dunk) until released.
/// </summary>
public class UCamCtrl_MatchNew : MonoBehaviour
{
    public class Zoom
    {
        public bool active;
        public Vector3 target;
        public ZoomType type;

        public void SetZoom(Vector3 point, ZoomType zoomType)
        {
            active = true;
            target = point;
            type = zoomType;
        }

        public void ReleaseZoom()
        {
            active = false;
        }
    }

    private static readonly Vector3 FOLLOW_OFFSET = new Vector3(0f, 6f, -9f);
    private static readonly Vector3 ZOOM_OFFSET = new Vector3(0f, 0.5f, -3f);
    private const float SWITCH_SPEED = 20f;
    private const float SHAKE_TIME = 0.3f;

    public Transform m_trLook;
    public bool m_PositionImmediately;
    public float m_moveSpeed = 6f;
    public float m_CloseUpRestoreSpeed = 3f;
    public bool m_UseSwitchSpeed;
    public Zoom m_Zoom = new Zoom();
    public bool m_Staying { get; private set; }

    private float m_shakeTime;

    /// <summary>
    /// Moves the camera to where it should be now when immediately, else lets it ease there.
    /// </summary>
    public void Positioning(bool immediately)
    {
        Vector3 look, pos;
        if (Target(out look, out pos) && immediately)
        {
            transform.position = pos;
            transform.LookAt(look);
        }
    }

    public void Shake()
    {
        m_shakeTime = SHAKE_TIME;
    }

    void LateUpdate()
    {
        Vector3 look, pos;
        if (!Target(out look, out pos))
        {
            return;
        }
        float speed = m_UseSwitchSpeed ? SWITCH_SPEED : m_moveSpeed;
        transform.position = m_PositionImmediately ? pos : Vector3.MoveTowards(transform.position, pos, speed * Time.deltaTime);
        m_Staying = transform.position == pos;
        transform.LookAt(look);
        if (m_shakeTime > 0)
        {
            m_shakeTime -= Time.deltaTime;
            transform.position += Vector3.up * (0.05f * Mathf.Sin(m_shakeTime * 60f));
        }
    }

    private bool Target(out Vector3 look, out Vector3 pos)
    {
        if (m_Zoom.active)
        {
            look = m_Zoom.target;
            pos = look + ZOOM_OFFSET;
            return true;
        }
        look = m_trLook != null ? m_trLook.position : Vector3.zero;
        pos = look + FOLLOW_OFFSET;
        return m_trLook != null;
    }
}
