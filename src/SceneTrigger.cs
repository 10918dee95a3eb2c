/*
 * Passes trigger entries on its collider to a callback. If the callback returns true, the
 * GameObject is destroyed on the next Update. With oneShot set, only the first entry is passed on,
 * whatever the callback returns.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class SceneTrigger : MonoBehaviour
{
    public delegate bool TriggerCallBack(GameObject source, Collider collider);
    public bool oneShot = false;
    bool triggered = false;
    bool destroyed = false;

    public TriggerCallBack onTrigger;

    void OnTriggerEnter(Collider collider)
    {
        if (onTrigger != null)
        {
            // Amounts to !oneShot || !triggered.
            if (!oneShot || (oneShot && !triggered))
            {
                if(!destroyed)
                {
                    if(onTrigger(gameObject, collider))
                    {
                        this.destroyed = true;
                    }
                    // Set even when the callback returns false, so a one-shot trigger never fires
                    // again.
                    triggered = true;
                }
            }
        }
    }
    
    void Update()
    {
        if(destroyed)
        {
            Destroy(this.gameObject);
        }
    }
}
