/*
 * Shows a percentage as digit sprites and animates it in with a position tween and an alpha tween.
 * Awake caches the child sprites and tweens, so SetRate and Show must run after it.
 */
using UnityEngine;

public class RateTip : MonoBehaviour {
    UISprite gewei;
    UISprite shiwei;
    UISprite baiwei;
    TweenPosition tp;
    TweenAlpha ta;

    void Awake() {
        gewei = transform.FindChild("gewei").GetComponent<UISprite>();
        shiwei = transform.FindChild("shiwei").GetComponent<UISprite>();
        baiwei = transform.FindChild("baiwei").GetComponent<UISprite>();
        baiwei.spriteName = "l_1";
        tp = transform.GetComponent<TweenPosition>();
        ta = transform.GetComponent<TweenAlpha>();
    }

    // Update is called once per frame
    void Update() {

    }
    public void SetRate(float rate) {
        // The value is clamped to 10..100, so the tens digit always shows. For example, 0.47 gives
        // 47, showing "l_4" and "l_7".
        int num = (int)(rate * 100f);
        if (num < 10)
            num = 10;
        if (num > 100)
            num = 100;
        // The hundreds sprite is fixed to "l_1" in Awake, so 100 shows "l_1", "l_0", "l_0".
        NGUITools.SetActive(baiwei.gameObject, num >= 100);
        NGUITools.SetActive(shiwei.gameObject, num >= 10);

        shiwei.spriteName = "l_" + ((num / 10) % 10);
        gewei.spriteName = "l_" + (num % 10);
    }


    public void Show() {
        NGUITools.SetActive(gameObject, true);
        // Resetting first makes each Show replay the tweens from their start.
        tp.ResetToBeginning();
        tp.PlayForward();
        ta.ResetToBeginning();
        ta.PlayForward();
    }
    public void Hide() {
        if (this != null) {
            NGUITools.SetActive(gameObject, false);
        }
        else {
            Debug.LogError("dev--GuideTip is null");
        }
    }
}
