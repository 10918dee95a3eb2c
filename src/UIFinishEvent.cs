using UnityEngine;

/// <summary>
/// Plays the object's animation when it is shown and calls onFinish once the animation is over.
/// </summary>
public class UIFinishEvent : MonoBehaviour
{
    public EventDelegate.Callback onFinish;

    void OnEnable()
    {
        Animation animation = GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play();
        }
    }

    void Update()
    {
        Animation animation = GetComponent<Animation>();
        if (onFinish == null || (animation != null && animation.isPlaying))
        {
            return;
        }
        EventDelegate.Callback finish = onFinish;
        onFinish = null;
        finish();
    }
}
