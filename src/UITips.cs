/*
 * Keeps at most one tip alive through the static tip field. A newly started tip destroys the
 * previous one, and the end of the first touch destroys the current tip and clears the field.
 */
using UnityEngine;

public class UITips : MonoBehaviour
{

    public static UITips tip;

    void Start()
    {
        if (tip != null)
            Destroy(tip.gameObject);
        tip = this;
    }

    void OnDestroy()
    {
        if (tip != null)
        {
            if (tip == this)
                Destroy(tip.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                if (tip != null)
                {
                    Destroy(tip.gameObject);
                    tip = null;
                }
            }
        }
    }
}
