using UnityEngine;

/// <summary>
/// The waiting sign shown while the client waits for a server: it shows after a delay and hides by
/// itself after a time limit (0: none).
/// </summary>
public class UIWait : MonoBehaviour
{
    private float m_showTime;
    private float m_endTime;
    private GameObject m_content;

    void Awake()
    {
        m_content = transform.FindChild("Content").gameObject;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// bMask is kept for the callers: the sign always covers the screen.
    /// </summary>
    public void ShowWait(bool bMask, float delay = 0f, float timeLimit = 0f)
    {
        m_showTime = Time.time + delay;
        m_endTime = timeLimit > 0f ? Time.time + timeLimit : 0f;
        gameObject.SetActive(true);
        m_content.SetActive(delay <= 0f);
    }

    /// <summary>
    /// The sign is up.
    /// </summary>
    public bool play
    {
        get { return gameObject.activeSelf; }
    }

    public void StopWait()
    {
        m_content.SetActive(false);
        gameObject.SetActive(false);
    }

    void Update()
    {
        if (m_endTime > 0f && Time.time >= m_endTime)
        {
            StopWait();
            return;
        }
        if (!m_content.activeSelf && Time.time >= m_showTime)
        {
            m_content.SetActive(true);
        }
    }
}
