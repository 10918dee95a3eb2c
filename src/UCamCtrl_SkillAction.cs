using UnityEngine;

/// <summary>
/// A skill's camera animation: the match camera stops following while the clip plays on it,
/// facing the player, and takes over again when the clip is done.
/// </summary>
public class UCamCtrl_SkillAction : MonoBehaviour
{
    private UCamCtrl_MatchNew m_cam;
    private Animation m_animation;
    private string m_clip;

    public static void Play(Player player, string clip, UCamCtrl_MatchNew cam)
    {
        UCamCtrl_SkillAction action = cam.gameObject.AddMissingComponent<UCamCtrl_SkillAction>();
        action.m_cam = cam;
        action.m_clip = clip;
        action.m_animation = cam.gameObject.AddMissingComponent<Animation>();
        cam.enabled = false;
        cam.transform.LookAt((Vector3)player.position);
        action.m_animation.Play(clip);
        action.enabled = true;
    }

    void LateUpdate()
    {
        if (m_animation.IsPlaying(m_clip))
        {
            return;
        }
        m_cam.enabled = true;
        enabled = false;
    }
}
