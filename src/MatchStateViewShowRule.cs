/*
 * Shows the match rule panel for the show-rule state and signals its end by setting InputReader's
 * endShowRule flag, either when the panel's OK callback fires or at once if no panel was created.
 * Exit destroys any panel still held.
 */
using UnityEngine;

public class MatchStateViewShowRule : MatchView.IMatchStateView
{
    private MatchView _matchView;
    private UIMatchRule _panel;
#region IMatchStateView
    MatchView MatchView.IMatchStateView.matchView
    {
        set { _matchView = value; }
    }
    MatchState.State MatchView.IMatchStateView.state
    {
        get { return MatchState.State.eShowRule; }
    }

    void MatchView.IMatchStateView.Enter()
    {
        _panel = null;
        // The panel is created only when the machine is actually in the show-rule state; otherwise
        // Enter leaves _panel null.
        if (_matchView.match.m_stateMachine.m_curState.m_eState == MatchState.State.eShowRule)
        {
            MatchStateShowRule state = (MatchStateShowRule)_matchView.match.m_stateMachine.m_curState;
            _panel = UIMatchRule.Create(_matchView.match);
            if(_panel != null) {
                _panel.onOK = End; 
            }else {
                // Without a panel the rule step ends immediately instead of waiting for OK.
                End();
            }            
        } 
    }

    void MatchView.IMatchStateView.Exit()
    {
        if (_panel != null)
        {
            GameObject.Destroy(_panel);
        }
        _panel = null;
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    {
    }
#endregion
    /// <summary>
    /// Clearing _panel here means Exit skips destroying a panel whose OK was already pressed.
    /// </summary>
    private void End() {
		Singleton<InputReader>.Instance.endShowRule = true;
        _panel = null;
    }
}
