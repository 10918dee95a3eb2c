/*
 * Shows a ground indicator under one player's view. It appears only while the match is in
 * ePlaying, the main role is defending this AOD's owner, and the owner's team is on offense. The
 * indicator is red, yellow or green by the AOD zone at half alpha, and faces the basket on the
 * horizontal plane. It is taken from the object pool when loading completes, parented to the
 * player view and hidden, and released on destroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家AOD区域视图类
/// </summary>
public class PlayerAODView : ViewBase
{
    private AOD _aod;
    private PlayerView _playerView;
    
    // indicator
    private GameObject mIndicator;
    
    private bool visible;

    public PlayerAODView(AOD aod, PlayerView playerView)
        :base(0)
    {
        _aod = aod;
        _playerView = playerView;
    }

    public override string name
    {
        get
        {
            return string.Format("PlayerAODView({0})", _playerView.player);
        }
    }

    protected override void OnLoadingCompleteImpl()
    {
        //Init
        mIndicator = TryGetObject("prefab/indicator/aod");
        ObjectPoolManager.ResetParent(mIndicator.transform, _playerView.transform, Vector3.zero, Vector3.one);
        // Writes to the shared material, so every renderer using that material gets this render
        // queue.
        mIndicator.GetComponentInChildren<Renderer>().sharedMaterial.renderQueue = 3003-1000;
        if (mIndicator.activeInHierarchy)
        {
            mIndicator.SetActive(false);
        }
    }

    protected override void InitPreloadList(out Dictionary<string, int> list)
    {
        list = new Dictionary<string, int>();
        list.Add("prefab/indicator/aod", 1);
    }

    protected override void OnDestroy()
    {
        ReleaseObject(mIndicator, "prefab/indicator/aod");
    }

    protected override void OnUpdate(float deltaTime)
    {
        // Skipped entirely while the AOD has no owner, so the indicator keeps its last state.
        if (_aod.owner == null)
            return;
        // Visibility
        GameMatch match = _aod.owner.match;
        MatchState ms = match.m_stateMachine.m_curState;
        if (ms != null && ms.m_eState == MatchState.State.ePlaying)
        {
            if (_playerView.matchView.mainRole.m_defenseTarget == _aod.owner
               && _aod.owner.m_team.m_role == GameMatch.MatchRole.eOffense)
            {
                visible = true;
            }
            else
            {
                visible = false;
            }
        }
        else
        {
            visible = false;
        }

        if (mIndicator == null)
        {
            Debug.LogError("dbg--mIndicator is null");
        }
        // Draw
        if (!visible)
        {
            mIndicator.SetActive(false);
            return;
        }
        mIndicator.SetActive(true);
        Renderer rac = mIndicator.GetComponentInChildren<Renderer>();
        if (rac == null)
        {
            return;
        }
        if (_aod.m_zone == AOD.Zone.eInvalid)
        {
            // The colour is written to the shared material. A zone outside these three keeps the
            // previous colour, and its alpha is still set to 0.5 below.
            rac.sharedMaterial.color = GameUtils.red;
        }
        else if (_aod.m_zone == AOD.Zone.eValid)
        {
            rac.sharedMaterial.color = GameUtils.yellow;
        }
        else if (_aod.m_zone == AOD.Zone.eBest)
        {
            rac.sharedMaterial.color = GameUtils.green;
        }
        rac.sharedMaterial.color = new Color(rac.sharedMaterial.color.r, rac.sharedMaterial.color.g, rac.sharedMaterial.color.b, 0.5f);

        // The direction is flattened to the ground plane. A zero result, such as when the owner is
        // directly under the basket, leaves the facing unchanged.
        Vector3 dir = _aod.owner.dirToBasket;
        dir.y = 0;
        dir.Normalize();
        if (dir != Vector3.zero)
        {
            mIndicator.transform.forward = dir;
        }
        // Sits 0.02 above the player view's origin.
        mIndicator.transform.localPosition = Vector3.up * 0.02f;
    }

    /// <summary>
    /// Draws an arc from the owner's position, raised by 0.01, toward the basket's shoot target. It
    /// only draws when the owner has a defense target and the current match and scene exist.
    /// </summary>
    private void _DebugDrawIndicator(ExtendShape.Arc indicator)
    {
        if (_aod.owner == null || _aod.owner.m_defenseTarget == null)
            return;

        GameMatch m = GameSystem.Instance.mClient.mCurMatch;
        if (m == null)
            return;
        if (m.mCurScene == null)
            return;

        Vector3 v = m.mCurScene.mBasket.m_vShootTarget - _aod.owner.position;
        indicator.center = _aod.owner.position;
        indicator.center.y += 0.01f;
        if (v != Vector3.zero)
        {
            indicator.forward = v;
            indicator.Draw();
        }
    }
}
