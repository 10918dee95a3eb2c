using System;
using UnityEngine;

/// <summary>
/// Rewarded ads: plays an ad of a kind, and OnRefresh lets the UI refresh once one was watched. This client has no
/// ad network, so no ad is ever there to play.
/// </summary>
public class RewardAdsManager : MonoSingleton<RewardAdsManager>
{
    public Action OnRefresh;

    public void LoadRAds(uint ptype)
    {
        Debug.LogWarningFormat("No rewarded ad of type {0}: there is no ad network", ptype);
    }
}
