using System;
using UnityEngine;

/// <summary>
/// One player's row on the match loading screen: name, grade, fighting power, VIP mark, dan and
/// loading progress. A progress set is shown on the next frame, and onProgressOver(index) then
/// tells that the row shows it. A fake row stands for a player who is not really loading.
/// </summary>
public class ChallengeLoadingItem : MonoBehaviour
{
    public Action<int> onProgressOver;
    public int index;
    public bool fake;
    public uint ID;
    public bool isNPC;

    private float m_progress;
    private bool m_shown = true;

    public float progress
    {
        get { return m_progress; }
        set
        {
            m_progress = value;
            m_shown = false;
        }
    }

    public new string name
    {
        set { Label("Name").text = value; }
    }

    public uint grade
    {
        set { Label("Grade").text = value.ToString(); }
    }

    public int power
    {
        set { Label("Power").text = value.ToString(); }
    }

    public uint Vip
    {
        set { transform.FindChild("Vip").gameObject.SetActive(value > 0); }
    }

    /// <summary>
    /// The speaker mark of a player on voice chat; -1 hides it.
    /// </summary>
    public void SetSpeaker(int num)
    {
        transform.FindChild("Speaker").gameObject.SetActive(num >= 0);
    }

    /// <summary>
    /// The dan of the qualifying score, drawn for a teammate or a rival.
    /// </summary>
    public void ShowDanEffect(bool teammate, uint score)
    {
        telnorix.proto.config.QualifyingNewerConfig grade = GameSystem.Instance.qualifyingNewerConfig.GetGrade(score);
        UISprite dan = transform.FindChild("Dan").GetComponent<UISprite>();
        dan.gameObject.SetActive(grade != null);
        if (grade != null)
        {
            dan.spriteName = string.Format("{0}_{1}", teammate ? "dan" : "dan_rival", grade.section);
        }
    }

    void Update()
    {
        if (m_shown)
        {
            return;
        }
        m_shown = true;
        transform.FindChild("Progress").GetComponent<UIProgressBar>().value = m_progress / 100f;
        Label("Percent").text = (int)m_progress + "%";
        if (onProgressOver != null)
        {
            onProgressOver(index);
        }
    }

    private UILabel Label(string path)
    {
        return transform.FindChild(path).GetComponent<UILabel>();
    }
}
