using UnityEngine;

/// <summary>
/// A message box with one button. Boxes queue (UIPopuQueue on the prefab): one shows at a time.
/// </summary>
public class UIPopupMsg : MonoBehaviour
{
    private UILabel m_msg;
    private UIEventListener.VoidDelegate m_onOK;

    void Awake()
    {
        m_msg = transform.FindChild("Window/Msg").GetComponent<UILabel>();
        UIEventListener.Get(transform.FindChild("Window/OK").gameObject).onClick = OnOKClick;
    }

    public void Show(string msg, UIEventListener.VoidDelegate onOK)
    {
        m_msg.text = msg;
        m_onOK = onOK;
    }

    void OnOKClick(GameObject go)
    {
        Destroy(gameObject);
        if (m_onOK != null)
        {
            m_onOK(go);
        }
    }
}
