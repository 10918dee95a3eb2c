/*
 * Keeps this UI element over a player's head. Reset positions it at once, and Update repeats that
 * every frame while both views are set.
 */
using UnityEngine;

public class UITracePlayer : MonoBehaviour {
    public MatchView _matchView;
    public PlayerView _playerView;
    public void Reset(MatchView view ,PlayerView playerView)
    {
        _matchView = view;
        _playerView = playerView;
        var pos = _playerView.model.head.position;
        transform.localPosition = CalUIPosFromMainPos(pos);
    }
    void Awake()
    {

    }
    void Update()
    {
        if(_matchView == null || _playerView == null)
        {
            return;
        }
        var pos = _playerView.model.head.position;
        transform.localPosition = CalUIPosFromMainPos(pos);
    }

    Vector3 CalUIPosFromMainPos(Vector3 mainPos)
    {
        // The point goes through the main camera's viewport into UI-camera space and then into
        // m_uiMatch's local space. After that, z is set to 2 and the point is shifted 100 up and
        // 30 left.
        var viewPos = Camera.main.WorldToViewportPoint(mainPos);
        var localPos = UIManager.Instance.m_uiCamera.GetComponent<Camera>().ViewportToWorldPoint(viewPos);
        localPos.z = 0;
        var uiPos = _matchView.m_uiMatch.transform.InverseTransformPoint(localPos);     
        uiPos.z = 2;
        uiPos.y += 100;
        uiPos.x -= 30;
        return uiPos;
    }
}
