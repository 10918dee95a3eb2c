/*
 * Context-menu tool that logs the index, text and hierarchy path of every UILabel with non-empty
 * text under runGameObj, inactive children included.
 */
using UnityEngine;

public class CheckUILabelText : MonoBehaviour {

    public GameObject runGameObj;

    [ContextMenu("checkText")]
    void checkText()
    {
        UILabel[] labels = runGameObj.GetComponentsInChildren<UILabel>(true);

        for (int i = 0; i < labels.Length; i++)
        {
            string t = labels[i].text;

            if(!string.IsNullOrEmpty(t))
            {
                Debug.Log("I:" + i + " text:" + t + " path:" + NGUITools.GetHierarchy(labels[i].gameObject));
            }
        }
    }
}
