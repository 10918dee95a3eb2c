using UnityEngine;

/// <summary>
/// One achievement line of the HUD (Prefab/GUI/MatchAchievementItem): the player's name and the
/// achievement's title, which fades away after a while; older lines move up for new ones.
/// </summary>
public class MatchAchievementItem : MonoBehaviour
{
    private const float MOVE_UP = 50f;

    public Player player;
    public MatchAchievement matchAchievement;

    public UITweener fadeAway
    {
        get { return gameObject.AddMissingComponent<TweenAlpha>(); }
    }

    public void MoveUp()
    {
        transform.localPosition += new Vector3(0, MOVE_UP, 0);
    }

    public void ReStart()
    {
        transform.FindChild("Name").GetComponent<UILabel>().text = player.m_name;
        transform.FindChild("Title").GetComponent<UILabel>().text = matchAchievement.title;
        gameObject.SetActive(true);
        TweenAlpha fade = (TweenAlpha)fadeAway;
        fade.from = 1f;
        fade.to = 0f;
        fade.delay = 2f;
        fade.ResetToBeginning();
        fade.PlayForward();
    }
}
