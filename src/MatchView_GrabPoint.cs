/*
 * Runs the grab-point match screen. It listens to the match for points being created, grabbed and
 * reset. OnCreatePoint places a marker with a ground indicator and keeps it in curPoint, and
 * OnGrabPoint destroys that marker. Two PointSignal copies sit under the left and right top areas.
 * The left one tracks the main role's side and the right one the opponent. UpdateSignal lights the
 * first N of three sprites to show each side's point count.
 */
using UnityEngine;

// 抢点比赛视图
public class MatchView_GrabPoint : MatchView, GameMatch_GrabPoint.IListener
{
    GameObject homePointSignal;
    GameObject clientPointSignal;

    public GameObject curPoint;

    GameMatch_GrabPoint _match;

    #region 接口实现

    void GameMatch_GrabPoint.IListener.OnCreatePoint(IM.Vector3 position)
    {
        GameObject point = new GameObject("Point");
        // The position arrives as IM.Vector3 and is assigned through its conversion to Unity's
        // Vector3.
        point.transform.localPosition = position;

        GameObject pos = Object.Instantiate(Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/Indicator/Position")) as GameObject;
        pos.transform.parent = point.transform;
        // The indicator sits 0.01 above the point so it draws just over the floor.
        pos.transform.localPosition = new Vector3(0f, 0.01f, 0f);
 
        curPoint = point;
        curPoint.SetActive(true);
    }

    void GameMatch_GrabPoint.IListener.OnGrabPoint(GameMatch_GrabPoint.ROLE_TYPE roleType)
    {
        if (roleType == GameMatch_GrabPoint.ROLE_TYPE.HOME_ROLE)
        {
            // A home-role grab updates the left signal when the main role is on the home side, and
            // the right signal otherwise. The away branch mirrors this.
            UpdateSignal(mainRole.m_team.m_side == Team.Side.eHome ? homePointSignal : clientPointSignal, _match.homeNum);
        }
        else if (roleType == GameMatch_GrabPoint.ROLE_TYPE.AWAY_ROLE)
        {
            UpdateSignal(mainRole.m_team.m_side == Team.Side.eAway ? homePointSignal : clientPointSignal, _match.awayNum);
        }

        // The marker is destroyed whichever role grabbed it, and curPoint stays null until the
        // next OnCreatePoint.
        Object.Destroy(curPoint);
        curPoint = null;
    }

    void GameMatch_GrabPoint.IListener.OnResetPoint(GameMatch_GrabPoint.ROLE_TYPE roleType)
    {
        if (roleType == GameMatch_GrabPoint.ROLE_TYPE.HOME_ROLE)
        {
            // On reset the left signal is chosen by comparing mainRole with the match's home or
            // away player, not by team side.
            UpdateSignal(mainRole == _match.homePlayer ? homePointSignal : clientPointSignal, _match.homeNum);
        }
        else if (roleType == GameMatch_GrabPoint.ROLE_TYPE.AWAY_ROLE)
        {
            UpdateSignal(mainRole == _match.awayPlayer ? homePointSignal : clientPointSignal, _match.awayNum);
        }
    }

    #endregion

    #region 外部接口

    // 构造函数
    public MatchView_GrabPoint(GameMatch match)
        : base(match)
    {
        _match = (GameMatch_GrabPoint)match;
    }

    #endregion

    #region 初始化

    protected override void RegisterListeners()
    {
        base.RegisterListeners();
        _match.AddListener(this, 0);
    }

    protected override void UnregisterListeners()
    {
        (match as GameMatch_GrabPoint).RemoveListener(this);
        base.UnregisterListeners();
    }

    protected override void CreateCustomGUI()
    {
        base.CreateCustomGUI();
        CreateSpecialGUI();
    }

    private void CreateSpecialGUI()
    {
        GameObject obj = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/GUI/PointSignal");

        // Each signal is parented under a fixed child path of the match UI, so these paths must
        // exist in the UI prefab.
        homePointSignal = CommonFunction.InstantiateObject(obj, m_uiMatch.transform.FindChild("Top/LeftSpeed").transform);
        clientPointSignal = CommonFunction.InstantiateObject(obj, m_uiMatch.transform.FindChild("Top/RightSpeed").transform);
    }
    #endregion

    public override bool EnablePlayerTips()
    {
        return false;
    }

    public override bool EnableAssistTips()
    {
		return false;
    }

    private void UpdateSignal(GameObject go, uint pointNum)
    {
        if (go != null)
        {
            // For pointNum 2, sprites 0 and 1 get the lit name and sprite 2 the gray one. A value
            // of 3 or more lights all three. The signal needs a first child with at least three
            // children.
            for (int i = 0; i < 3; i++)
            {
                UISprite sprite = go.transform.GetChild(0).GetChild(i).GetComponent<UISprite>();
                sprite.spriteName = i < pointNum ? "gameInterface_ozd_ball-g" : "gameInterface_ozd_ball-gray";
            }
        }
    }

    public override bool EnableScreenShotAnim()
    {
        return false;
    }
}
