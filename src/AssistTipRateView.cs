/*
 * Shows a RateTip carrying a rate value on a player's info node in the match view. OnUpdate hides
 * it once DURATION seconds have passed since _showTime.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssistTipRateView : ViewBase
{
    private const float DURATION = 1f;
    private const float CD = 3f;
    private const string PREF_NAME = "DisableAssistTip";
    
    private MatchView _matchView;
    private RateTip _tip;
    private ConstStringConfig _stringConfig;
    private float _showTime;
    private Dictionary<int, float> _lastShowTime = new Dictionary<int, float>();
    private bool _enable = true;

    public AssistTipRateView(MatchView matchView)
        : base((int)ViewPriority.View)
    {
        this._matchView = matchView;
    }

    public override string name
    {
        get { return string.Format("AnimationView()"); }
    }

    /// <summary>
    /// Reparents the tip under the player's info node at zero local offset and unit scale, so it
    /// follows that player on screen.
    /// </summary>
    public void ShowTip(Player player, float rate)
    {
        _tip.SetRate(rate);
        this._tip.Show();
        PlayerInfoVisualizer visualizer = this._matchView.GetPlayerView(player.index).infoVisualizer;
        GameObject go = this._tip.gameObject;
        go.transform.parent = visualizer.infoNode;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        // A _showTime of 0 means no tip is currently timed.
        if (this._showTime != 0 && Time.time - this._showTime > DURATION)
        {
            this._tip.Hide();
            this._showTime = 0;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Object.Destroy(_tip.gameObject);
    }
}
