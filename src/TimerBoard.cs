using UnityEngine;

/// <summary>
/// A clock: minutes and seconds ("2:59") as a chronograph, else whole seconds, rounded up.
/// </summary>
public class TimerBoard : MonoBehaviour
{
    public bool isChronograph;

    private UILabel m_label;

    void Awake()
    {
        m_label = transform.FindChild("Time").GetComponent<UILabel>();
    }

    public void UpdateTime(float time)
    {
        int seconds = Mathf.Max(0, Mathf.CeilToInt(time));
        m_label.text = isChronograph ? string.Format("{0}:{1:00}", seconds / 60, seconds % 60) : seconds.ToString();
    }
}
