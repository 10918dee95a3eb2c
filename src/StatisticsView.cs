using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The match statistics on the HUD's Statistics node: one line per player with the points,
/// rebounds, assists, steals and blocks so far.
/// </summary>
public class StatisticsView : ViewBase
{
    private MatchView _matchView;
    private GameObject _panel;
    private readonly Dictionary<Player, UILabel> _rows = new Dictionary<Player, UILabel>();

    public StatisticsView(MatchView matchView)
        : base(0)
    {
        _matchView = matchView;
    }

    public override string name
    {
        get { return "StatisticsView"; }
    }

    public void InitAllStatisticsData()
    {
        _panel = _matchView.m_uiMatch.transform.FindChild("Statistics").gameObject;
        CommonFunction.ClearChild(_panel.transform);
        _rows.Clear();
        foreach (Player player in _matchView.match.playerMgr)
        {
            UILabel row = NGUITools.AddWidget<UILabel>(_panel);
            row.name = "Player" + player.index;
            row.transform.localPosition = new Vector3(0, -30 * player.index, 0);
            _rows.Add(player, row);
        }
        UpdateStatistics(false);
    }

    /// <summary>
    /// Refreshes the lines; show also shows the statistics.
    /// </summary>
    public void UpdateStatistics(bool show)
    {
        foreach (KeyValuePair<Player, UILabel> row in _rows)
        {
            PlayerStatistics stat = row.Key.mStatistics;
            row.Value.text = string.Format("{0} {1}pts {2}reb {3}ast {4}stl {5}blk", row.Key.m_name, stat.total_score,
                stat.success_rebound_times, stat.secondary_attack, stat.success_steal_times, stat.success_block_times);
        }
        if (show && _panel != null)
        {
            _panel.SetActive(true);
        }
    }
}
