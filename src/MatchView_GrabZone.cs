/*
 * Colours the zones each player holds in the zone-capture mode. The zone indicator prefab is added
 * to the preload list and fetched once loading completes. That step caches one MeshRenderer per
 * child named 1 to ZONE_COUNT, hides each one, and loads the self and rival materials.
 * OnTakeOwnership, attached in RegisterListeners, then shows or hides a zone with the material
 * matching its owner relative to the main role.
 */
using UnityEngine;
using System.Collections.Generic;

// 争抢占地比赛视图
public class MatchView_GrabZone : MatchView
{
    private GameObject zoneIndicator;
    private Material matSelf;
    private Material matRival;
    /// <summary>
    /// Slot 0 is never filled, so zone numbers index the array directly.
    /// </summary>
    private MeshRenderer[] zoneRenderer = new MeshRenderer[GameMatch_GrabZone.ZONE_COUNT + 1];	// 索引范围为 1 ~ 6，跟关卡配置相同


    public MatchView_GrabZone(GameMatch match)
        : base(match)
    {
    }

    protected override void RegisterListeners()
    {
        base.RegisterListeners();
        (match as GameMatch_GrabZone).m_onTakeOwnership += OnTakeOwnership;
    }

    protected override void UnregisterListeners()
    {
        base.UnregisterListeners();
        (match as GameMatch_GrabZone).m_onTakeOwnership -= OnTakeOwnership;
    }

    protected override void InitPreloadList(out Dictionary<string, int> list)
    {
        base.InitPreloadList(out list);
        // The list is created if the base leaves it null, so the Add below has a dictionary to
        // write to.
        if (list == null) list = new Dictionary<string, int>();

        list.Add("Prefab/Indicator/Zone", 1);
    }

    protected override void OnLoadingCompleteImpl()
    {
        base.OnLoadingCompleteImpl();

        CreateZoneIndicator();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        ReleaseObject(zoneIndicator, "Prefab/Indicator/Zone");
    }

    private void CreateZoneIndicator()
    {
        zoneIndicator = TryGetObject("Prefab/Indicator/Zone");
        zoneIndicator.SetActive(true);

        for (int i = 1; i <= GameMatch_GrabZone.ZONE_COUNT; i++)
        {
            MeshRenderer meshRenderer = zoneIndicator.transform.FindChild(i.ToString()).GetComponent<MeshRenderer>();
            zoneRenderer[i] = meshRenderer;
            // Each zone is lifted 0.001 so it draws above the floor without visibly floating.
            zoneRenderer[i].transform.position += new Vector3(0, 0.001f, 0);
            // This changes the shared material, so every user of it gets queue 2005, drawing after
            // the 2004 owner materials.
            zoneRenderer[i].sharedMaterial.renderQueue = 2005;
            meshRenderer.gameObject.SetActive(false);
        }

        matSelf = Singleton<ResourceLoadManager>.Instance.GetResources("Prefab/Indicator/Zone_Self", true) as Material;
        matSelf.renderQueue = 2004;
        matRival = Singleton<ResourceLoadManager>.Instance.GetResources("Prefab/Indicator/Zone_Rival", true) as Material;
        matRival.renderQueue = 2004;
    }

    private void OnTakeOwnership(int zone, int owner)
    {
        // An owner of 0 hides the zone, 1 means the home player and 2 the away player. Any other
        // value leaves the renderer unchanged.
        MeshRenderer renderer = zoneRenderer[zone];

        if (owner == 0)
        {
            renderer.gameObject.SetActive(false);
        }
        else if (owner == 1)
        {
            // The zone shows the self material when the owning player is the main role, and the
            // rival material otherwise.
            renderer.material = ((match as GameMatch_GrabZone).homePlayer == mainRole) ? matSelf : matRival;
            renderer.gameObject.SetActive(true);
        }
        else if (owner == 2)
        {
            renderer.material = ((match as GameMatch_GrabZone).awayPlayer == mainRole) ? matSelf : matRival;
            renderer.gameObject.SetActive(true);
        }
    }

    public override bool EnableAssistTips()
    {
        return false;
    }

    public override bool EnablePlayerTips()
    {
        return false;
    }
}
