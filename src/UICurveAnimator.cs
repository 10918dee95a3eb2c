using UnityEngine;

/// <summary>
/// Floats a tip up and away: it rises for a second, then mRoot (the whole tip) is destroyed.
/// </summary>
public class UICurveAnimator : MonoBehaviour
{
    private const float TIME = 1f;
    private const float RISE = 60f;

    public GameObject mRoot;
    private float m_time;

    void Update()
    {
        m_time += Time.deltaTime;
        transform.localPosition += Vector3.up * (RISE * Time.deltaTime / TIME);
        if (m_time >= TIME)
        {
            Destroy(mRoot != null ? mRoot : gameObject);
        }
    }
}
