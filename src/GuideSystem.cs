using UnityEngine;

/// <summary>
/// The newbie guide: the module and step under way (no module outside a guide), and the tip of a
/// step, the const string GUIDE_TIP_&lt;step&gt; in a guide tip box.
/// </summary>
public class GuideSystem : Singleton<GuideSystem>
{
    public GuideModule curModule;
    public uint curStep;

    private GuideTip m_tip;

    public void ShowTip(uint step)
    {
        if (m_tip == null)
        {
            m_tip = UIManager.Instance.CreateUI("GuideTip_2").AddMissingComponent<GuideTip>();
        }
        m_tip.tip = CommonFunction.GetConstString("GUIDE_TIP_" + step);
        m_tip.Show();
    }

    public void HideTip()
    {
        if (m_tip != null)
        {
            m_tip.Hide();
        }
    }
}
