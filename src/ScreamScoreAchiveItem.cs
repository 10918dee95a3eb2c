/*
 * Drives one score popup row made of a title label, a "+N" count in its Num child, and a
 * slide-and-fade entrance. Awake caches the label and tween components and hides the row with
 * alpha 0, the setters fill in the text, and Play sounds a cue and restarts both tweens.
 */
using UnityEngine;
using System.Text;

public class ScreamScoreAchiveItem : MonoBehaviour
{
    private UILabel scoreLabel;
    private UILabel scoreTitle;
    private TweenPosition tweenPos;
    private TweenAlpha tweenAlpha;

    void Awake()
    {
        scoreLabel = transform.Find("Num").GetComponent<UILabel>();
        scoreTitle = transform.GetComponent<UILabel>();
        tweenPos = transform.GetComponent<TweenPosition>();
        tweenAlpha = transform.GetComponent<TweenAlpha>();
        // The row starts invisible and only appears once Play fades it in.
        tweenAlpha.value = 0;
    }

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetNum(uint num)
    {
        // Prefixes a plus sign, so 25 becomes "+25".
        StringBuilder sb = new StringBuilder();
        sb.Append("+");
        sb.Append(num);
        scoreLabel.text = sb.ToString();
       
    }

    public void SetScoreLabel(string des)
    {
        scoreTitle.text = des;
    }

    public void Play()
    {
       
       AudioClip barAuidoClip = Singleton<AudioManager>.Instance.GetClip("UI/screamTip", ResourceTag.RESIDENT);
       if (barAuidoClip != null)
       {
           Singleton<AudioManager>.Instance.PlaySound(barAuidoClip, 1u, false, 1f, 1f, false);
       }

        // The row slides from x 0 to x 80 in local space and keeps its current y.
        Vector3 fromPos = new Vector3(0, this.transform.localPosition.y, 0);
        Vector3 toPos = new Vector3(80, this.transform.localPosition.y, 0);
        this.transform.localPosition = fromPos;
        tweenPos.from = fromPos;
        tweenPos.to = toPos;

        tweenAlpha.value = 0;
        tweenAlpha.from = 0;
        tweenAlpha.to = 1;

        // Resetting first makes each call to Play run the animation again from the start, even
        // after an earlier run.
        tweenPos.ResetToBeginning();
        tweenAlpha.ResetToBeginning();
        tweenPos.PlayForward();
        tweenAlpha.PlayForward();
    }
}
