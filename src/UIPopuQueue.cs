/*
 * Shows popups one at a time through a static list shared by all instances. A popup that starts
 * while others are listed is deactivated and appended. When the front popup is disabled, it is
 * removed and the next live entry is activated.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPopuQueue : MonoBehaviour
{
    static
    LinkedList<GameObject> popus = new LinkedList<GameObject>();
    // Use this for initialization
    bool mark = false;
    void Start()
    {
        GameObject go = gameObject;
        if (popus.Count > 0)
        {
            go.SetActive(false);
        }
        popus.AddLast(go);
        mark = true;
    }
    void OnDisable()
    {
        if (mark && popus.Count > 0)
        {
            if (popus.First.Value == gameObject || popus.First.Value == null)
            {
                popus.RemoveFirst();
                while (popus.Count > 0)
                {
                    // Destroyed popups compare equal to null and are skipped.
                    if (popus.First.Value == null)
                    {
                        popus.RemoveFirst();
                    }
                    else
                    {
                        popus.First.Value.SetActive(true);
                        break;
                    }
                }
            }
        }
    }
}
