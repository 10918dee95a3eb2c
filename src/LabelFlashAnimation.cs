/*
 * Flashes a UILabel in two 0.2 second halves: first it scales to three times its size while
 * tweening to a given color, then it returns to its original scale and color. Play works only
 * after SetChanged(true), and the end of the flash clears that flag and calls the latest callback.
 */
using UnityEngine;
using System;

public class LabelFlashAnimation : MonoBehaviour
{
    private UILabel targetLabel;
    private Color orgColor;
    private bool isPlaying = false;

    private Color targetColor;
    private Action finishCB = null;
    private bool hasChanged = false;

    private TweenScale tween1;
    private TweenScale tween2;
    private EventDelegate finish1;
    private EventDelegate finish2;

    void Start()
    {
        targetLabel = transform.GetComponent<UILabel>();
        if (targetLabel == null)
        {
            Debug.LogError("此动画只能用于Label");
        }
        // The color restored by the second half. It is captured once, so later color changes on
        // the label are not picked up.
        orgColor = targetLabel.color;
        // Kept as fields so the same instances can be removed from the tweens when each half ends.
        finish1 = new EventDelegate(_Finish1);
        finish2 = new EventDelegate(_Finish2);
    }

    public void Play(Color color,Action finishCallBack)
    {
        if (!hasChanged) return;
        targetColor = color;
        // The color and callback are updated even while a flash is running. The running flash then
        // calls the new callback, but its color tween keeps its earlier target.
        finishCB = finishCallBack;
        if (isPlaying) return;
        isPlaying = true;
        if (targetLabel == null)
        {
            Debug.LogError("此动画只能用于Label");
        }

        tween1 = TweenScale.Begin(gameObject, 0.2f, new Vector3(3f, 3f, 1));
        tween1.style = UITweener.Style.Once;
        tween1.SetOnFinished(finish1);
        TweenColor.Begin(gameObject, 0.2f, targetColor);
    }

    void _Finish1()
    {
        tween1.RemoveOnFinished(finish1);
        tween1 = null;
        tween2 = TweenScale.Begin(gameObject, 0.2f, new Vector3(1f, 1f, 1));
        tween2.style = UITweener.Style.Once;
        tween2.SetOnFinished(finish2);
        TweenColor.Begin(gameObject, 0.2f, orgColor);
    }
    void _Finish2()
    {
        tween2.RemoveOnFinished(finish2);
        tween2 = null;
        isPlaying = false;
        hasChanged = false;
        if (finishCB != null)
        {
            finishCB();
        }
    }

    public void SetChanged(bool value)
    {
        hasChanged = value;
    }

}
