/*
 * Points an arrow along the ground between its parent player and the match ball. Awake creates the
 * arrow as a child, Start finds the ball's view and cancels the parent's scale, and Update resizes
 * and turns the arrow every frame.
 */
using UnityEngine;

public class UPlayerToBallArrowLine : MonoBehaviour {

    private BallView m_ballView;
    private ArrowLine m_line;
    private Transform m_player;

    void Awake()
    {
        GameObject indicator = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/Indicator/ArrowIndicator");
        GameObject go = CommonFunction.InstantiateObject(indicator, transform);
        m_line = go.GetComponent<ArrowLine>();
        m_line.transform.position += Vector3.up * 0.1f;
    }

	void Start () {
        m_ballView = GameSystem.Instance.mClient.mCurMatchView.sceneView.GetBallView(GameSystem.Instance.mClient.mCurMatch.mCurScene.mBall.m_id);
        // The player is taken to be this object's direct parent.
        m_player   = transform.parent;

        Vector3 scale = m_player.transform.lossyScale;
        // Inverting the parent's world scale keeps the arrow at its own size: a lossyScale of
        // (2,2,2) gives a local scale of 0.5.
        transform.localScale = new Vector3(1 / scale.x, 1 / scale.y, 1 / scale.z);

        m_line.m_material.renderQueue = 2004 + 7;
	}
	
	void Update () {

        float horDis = GameUtils.HorizonalDistance(m_player.position, m_ballView.gameObject.transform.position);

        // Only the ground-plane distance is used, so the ball's height never stretches the arrow.
        m_line.m_length = horDis;
        transform.forward = GameUtils.HorizonalNormalized(m_ballView.gameObject.transform.position, m_player.position);
	}
}
