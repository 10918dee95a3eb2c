/*
 * Mirrors an AnimationManager's playback onto a Unity Animation component on the player's
 * GameObject. The constructor finds or adds that component, then adds upper-body mixing copies of
 * the clips used by several player states. Once registered as a listener, the manager drives
 * playback through the IView methods. OnEnable resumes the manager's current clip at its recorded
 * time and speed, and ForceSync snaps the pose to the manager's time.
 */
using UnityEngine;

public class AnimationView : ViewBase,
	AnimationManager.IView
{
    private AnimationManager _animMgr;
    private PlayerView _playerView;
    private Animation _animation;

    public AnimationView(AnimationManager animMgr, PlayerView playerView)
        : base((int)ViewPriority.View)
    {
        this._animMgr = animMgr;
        this._playerView = playerView;
        this._animation = playerView.gameObject.GetComponent<Animation>();
        // Falling back to AddComponent means the other methods can use _animation without a null
        // check.
        if (this._animation == null)
        {
            this._animation = playerView.gameObject.AddComponent<Animation>();
        }
        this.InitAnimations();
    }

    #region interfaces of IView
    void AnimationManager.IView.CrossFade(string lastClip, string newClip, IM.Number length)
    {
        this._animation.CrossFade(newClip, (float)length);
        // Resetting the time makes the new clip start from its beginning even if it was already
        // partway through.
        this._animation[newClip].time = 0;
    }

    void AnimationManager.IView.Play(string clip)
    {
        this._animation.Play(clip);
    }

    void AnimationManager.IView.Stop()
    {
        if (this._animation != null)
        {
            this._animation.Stop();
        }
    }

    void AnimationManager.IView.SetSpeed(string clip, IM.Number speed)
    {
        this._animation[clip].speed = (float)speed;
    }

    void AnimationManager.IView.SetTime(string clip, IM.Number time)
    {
        this._animation[clip].time = (float)time;
    }

    public override string name
    {
        get { return string.Format("AnimationView({0})", this._playerView.player); }
    }

    public Animation animation
    {
        get { return this._animation; }
    }

    #endregion

    private enum AnimBlendType
    {
        eFullBody,
        eUppderBody,
        eAdditive
    }

    /// <summary>
    /// For each mixing animation of the state, adds a copy of the clip under the name anim +
    /// MIXING_TAG, for example "catch" plus the tag. The copy is restricted to the given bones. The
    /// base clip must already be in the Animation, or the indexer lookup fails.
    /// </summary>
    private void _InitMixingAnimByPlayerState(PlayerState.State eState, Transform[] mixingBones)
    {
        PlayerState state = this._playerView.player.m_StateMachine.GetState(eState);
        string[] anims = state.GetMixingAnimationList();
        if (anims == null) return;

        for (int i = 0; i != anims.Length; ++i)
        {
            string anim = anims[i];
            string mixName = anim + GlobalConst.MIXING_TAG;

            this._animation.AddClip(this._animation[anim].clip, mixName);

            UnityEngine.AnimationState mixState = this._animation[mixName];
            // eUppderBody is 1, above the full-body layer 0, so this copy takes precedence on its
            // bones while the full-body clip keeps driving the rest.
            mixState.layer = (int)AnimBlendType.eUppderBody;
            mixState.weight = 1;
            mixState.blendMode = UnityEngine.AnimationBlendMode.Blend;

            for (int j = 0; j != mixingBones.Length; ++j)
            {
                // AddMixingTransform defaults to recursive, so each bone's children are included.
                mixState.AddMixingTransform(mixingBones[j]);
            }
        }
    }

    public void InitAnimations()
    {
        string path_spine = "root/Bip001/Bip001 Pelvis/Bip001 Spine";
        Transform tSpine = this._playerView.transform.FindChild(path_spine);
        string path_ball = "root/ball";
        Transform tBall = this._playerView.transform.FindChild(path_ball);

        // RequireBall mixes only the spine chain; the other three states also take the ball node,
        // so the ball follows the upper-body motion.
        this._InitMixingAnimByPlayerState(PlayerState.State.eRequireBall, new Transform[] { tSpine} );
        this._InitMixingAnimByPlayerState(PlayerState.State.eCatch, new Transform[] { tSpine, tBall });
        this._InitMixingAnimByPlayerState(PlayerState.State.ePickup, new Transform[] { tSpine, tBall });
        this._InitMixingAnimByPlayerState(PlayerState.State.eAlleyoopPass, new Transform[] { tSpine, tBall });
    }

    protected override void RegisterListeners()
    {
        this._animMgr.AddListener(this, ListenerPriority.View);
    }

    protected override void UnregisterListeners()
    {
        this._animMgr.RemoveListener(this);
    }

    protected override void OnEnable()
    {
        // With no current play info, the component is left as it is.
        if (this._animMgr.curPlayInfo != null)
        {
            string clipName = this._animMgr.curPlayInfo.clipName;
            this._animation.Play(clipName);
            // Uses realTime here, whereas ForceSync uses time.
            this._animation[clipName].time = (float)this._animMgr.curPlayInfo.realTime;
            this._animation[clipName].speed = (float)this._animMgr.curPlayInfo.speed;
        }
    }

    public void ForceSync()
    {
        // Requires curPlayInfo to be set. Sample applies the pose immediately instead of waiting
        // for the next animation update.
        this._animation[this._animMgr.curPlayInfo.clipName].time = (float)this._animMgr.curPlayInfo.time;
        this._animation.Sample();
    }
}
