/*
 * Passes the label's current text to CommonFunction.GetConstString on Awake and shows the returned
 * string instead.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class LabelReplace : MonoBehaviour
{
    private UILabel _label;
    void Awake()
    {
        _label = transform.GetComponent<UILabel>();
        _label.text = CommonFunction.GetConstString(_label.text);
    }
}
