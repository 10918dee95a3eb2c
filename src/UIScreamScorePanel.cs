using System.Collections;
using UnityEngine;

/// <summary>
/// The scream meter of the ranked result: the scream points before the match, counted up to the points now. In
/// protect mode a tip tells that the meter kept the dan.
/// </summary>
public class UIScreamScorePanel : MonoBehaviour
{
    const float PROCESS_TIME = 0.5f;

    UILabel _num;
    GameObject _protectTip;

    void Awake()
    {
        _num = transform.Find("Num").GetComponent<UILabel>();
        _protectTip = transform.Find("ProtectTip").gameObject;
        Refresh();
    }

    /// <summary>
    /// Shows the points before this match's (zero once they were spent on a star or on keeping the dan).
    /// </summary>
    public void Refresh()
    {
        _num.text = MainPlayer.Instance.QualifyingNewerPreScreamScore.ToString();
        _protectTip.SetActive(false);
    }

    public IEnumerator PlayScoreProcessAnimation(bool isProtectMode)
    {
        uint from = MainPlayer.Instance.QualifyingNewerPreScreamScore;
        uint to = MainPlayer.Instance.QualifyingNewerScreamScore;
        _protectTip.SetActive(isProtectMode);
        for (float time = 0f; time < PROCESS_TIME; time += Time.deltaTime)
        {
            _num.text = ((uint)Mathf.Lerp(from, to, time / PROCESS_TIME)).ToString();
            yield return null;
        }
        _num.text = to.ToString();
    }
}
