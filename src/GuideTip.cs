using UnityEngine;

/// <summary>
/// A guide tip box (Prefab/GUI/GuideTip_*): its text, shown and hidden as a whole; the first
/// button can be hidden.
/// </summary>
public class GuideTip : MonoBehaviour
{
    public string tip
    {
        set { transform.FindChild("Tip").GetComponent<UILabel>().text = value; }
    }

    public bool firstButtonVisible
    {
        set { transform.FindChild("Button1").gameObject.SetActive(value); }
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
