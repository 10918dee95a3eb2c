using UnityEngine;

/// <summary>
/// The in-match HUD as the match views drive it: the two score boards (left is the main role's
/// team), the game clock and the shot clock, the ball-holder marks, the message bubbles of each
/// side and the match messages.
/// </summary>
public interface IMatchUI
{
    GameObject gameObject { get; }
    Transform transform { get; }
    MatchView matchView { get; set; }
    bool enableBack { get; set; }
    int leftScore { get; set; }
    int rightScore { get; set; }
    GameObject leftBall { get; }
    GameObject rightBall { get; }
    ScoreBoard leftScoreBoard { get; }
    ScoreBoard rightScoreBoard { get; }
    int digitCount { get; set; }
    string spritePrefix { get; set; }
    TimerBoard timerBoard { get; }
    MatchMsgBlobs m_msgHomeBlobs { get; }
    MatchMsgBlobs m_msgAwayBlobs { get; }

    void UpdateGameTime(float time);
    void Update24CountTime(float time, bool stop, bool reset);
    void Show24CounterUI(bool show);
    void ShowGameCounterUI(bool show);
    void ShowMsg(UIMatch.MSGType type, bool show);
    void ShowScoreGoal(UBasketball ball);
    void Destroy();
}
