using UnityEngine;
using telnorix.proto.config;

/// <summary>
/// The tutorial's dialog (UIPlayPlot): a role's line, spoken from the left (0) or right (1), with the
/// role's name. A click on the dialog (or its Next button) goes on to the next line (onNext).
/// </summary>
public class UIPlayPlot : MonoBehaviour
{
    // In a practise the dialog has no skip button.
    public bool bPractise;
    public System.Action onNext;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = OnNext;
        UIEventListener.Get(transform.FindChild("Next").gameObject).onClick = OnNext;
        transform.FindChild("Skip").gameObject.SetActive(!bPractise);
    }

    public void Show(int side, uint roleId, string text, float time)
    {
        gameObject.SetActive(true);
        transform.FindChild("Skip").gameObject.SetActive(!bPractise);
        RoleBaseData role = roleId > 10000 ? null : MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetConfigData(roleId);
        NPCConfig npc = roleId > 10000 ? MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetConfigData(roleId) : null;
        transform.FindChild("Name").GetComponent<UILabel>().text = role != null ? role.name : (npc != null ? npc.name : string.Empty);
        transform.FindChild("Name").localPosition = new Vector3(side == 0 ? -300f : 300f, 0f, 0f);
        transform.FindChild("Text").GetComponent<UILabel>().text = text;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    void OnNext(GameObject go)
    {
        if (onNext != null)
        {
            onNext();
        }
    }
}
