using System;
using UnityEngine;

/// <summary>
/// The rule panel shown before a match of a new kind; onOK runs when its OK button is clicked.
/// </summary>
public class UIMatchRule : MonoBehaviour
{
    public Action onOK;

    /// <summary>
    /// The panel for the match's type under the UI root (Prefab/GUI/UIMatchRule, titled by the
    /// const string MATCH_RULE_&lt;MatchType&gt;); null when it cannot be made.
    /// </summary>
    public static UIMatchRule Create(GameMatch match)
    {
        GameObject go = UIManager.Instance.CreateUI("UIMatchRule");
        if (go == null)
        {
            return null;
        }
        UIMatchRule rule = go.AddMissingComponent<UIMatchRule>();
        go.transform.FindChild("Title").GetComponent<UILabel>().text = CommonFunction.GetConstString("MATCH_RULE_" + match.matchType);
        UIEventListener.Get(go.transform.FindChild("ButtonOK").gameObject).onClick = rule.OnOK;
        return rule;
    }

    private void OnOK(GameObject button)
    {
        if (onOK != null)
        {
            onOK();
        }
        Destroy(gameObject);
    }
}
