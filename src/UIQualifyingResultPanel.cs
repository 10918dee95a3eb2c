using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The dan side of the ranked result: the dan of the shown score and its stars, one per sub-section of the dan,
/// lit up to the score's sub-section. The result steps move it to the current score; OK runs the callback Lua set and
/// closes the panel.
/// </summary>
public class UIQualifyingResultPanel : MonoBehaviour
{
    const float STEP_TIME = 0.5f;

    public Action ClickOkCallBack;

    UISprite _dan;
    Transform _stars;
    uint _shownSection;
    int _starCount, _litCount;

    void Awake()
    {
        _dan = transform.Find("Window/Right/Dan").GetComponent<UISprite>();
        _stars = transform.Find("Window/Right/Stars");
        UIEventListener.Get(transform.Find("Window/OkButton").gameObject).onClick = OnClickOk;
        ShowGrade(MainPlayer.Instance.QualifyingNewerPreScore);
    }

    void OnClickOk(GameObject go)
    {
        if (ClickOkCallBack != null)
        {
            ClickOkCallBack();
        }
        Destroy(gameObject);
    }

    /// <summary>
    /// Shows the dan of the current score; a new dan plays the rise or the drop.
    /// </summary>
    public IEnumerator PlayDanAnimation()
    {
        uint section = _shownSection;
        ShowGrade(MainPlayer.Instance.QualifyingNewerScore);
        if (_shownSection != section)
        {
            PlaySound(_shownSection > section ? "UI/getDan" : "UI/lostDan");
            _dan.GetComponent<Animation>().Play();
        }
        yield return new WaitForSeconds(STEP_TIME);
    }

    /// <summary>
    /// A drop inside the dan: the star of the lost sub-section goes out.
    /// </summary>
    public IEnumerator RemoveStarForReduceDan()
    {
        PlaySound("UI/lostStar");
        ShowGrade(MainPlayer.Instance.QualifyingNewerScore);
        yield return new WaitForSeconds(STEP_TIME);
    }

    /// <summary>
    /// The scream goal wins the lost star back.
    /// </summary>
    public IEnumerator AddStarForReduceDan()
    {
        PlaySound("UI/getStar");
        ShowGrade(MainPlayer.Instance.QualifyingNewerScore);
        yield return new WaitForSeconds(STEP_TIME);
    }

    /// <summary>
    /// Where the next star lights (the last star when all are lit), for the scream star to fly to.
    /// </summary>
    public Vector3 GetEmpetStarPostion()
    {
        return Star(Mathf.Min(_litCount + 1, _starCount)).position;
    }

    void ShowGrade(uint score)
    {
        QualifyingNewerConfig config = GameSystem.Instance.qualifyingNewerConfig;
        telnorix.proto.config.QualifyingNewerConfig grade = config.GetGrade(score);
        _shownSection = grade.section;
        _dan.spriteName = "dan_" + grade.section;
        _starCount = _litCount = 0;
        for (uint sub = config.MinSubSection; sub <= config.MaxSubSection; sub++)
        {
            telnorix.proto.config.QualifyingNewerConfig g = config.GetGradeBySubSection(sub);
            if (g == null || g.section != grade.section)
            {
                continue;
            }
            _starCount++;
            if (sub <= grade.sub_section)
            {
                _litCount++;
            }
            Star(_starCount).GetComponent<UISprite>().spriteName = sub <= grade.sub_section ? "star_on" : "star_off";
        }
        for (int i = 0; i < _stars.childCount; i++)
        {
            _stars.GetChild(i).gameObject.SetActive(i < _starCount);
        }
    }

    Transform Star(int index)
    {
        return _stars.Find("Star" + index);
    }

    static void PlaySound(string path)
    {
        AudioClip clip = Singleton<AudioManager>.Instance.GetClip(path, ResourceTag.LEVEL_UI);
        if (clip != null)
        {
            Singleton<AudioManager>.Instance.PlaySound(clip, (uint)eAudioChannel.Channel_UI);
        }
    }
}
