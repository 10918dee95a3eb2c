/*
 * Forwards each of three animation events (ball landing, leaving the ground, block) to the shared
 * match sound player as one fixed sound event, with both flags false.
 */
using UnityEngine;

public class PlayerViewActionEventHandler : MonoBehaviour
{
	public void OnBallGrounded()
    {
        Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.BallOnGround, false, false);
    }

    public void OnLeaveGround()
    {
        Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.LeaveGround, false, false);
    }

    public void OnBlock()
    {
        Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.Block, false, false);
    }
}
