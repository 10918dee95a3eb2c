/*
 * Runs the match HUD. Awake finds the fixed nodes (ball marks, back button, shot clock, message
 * areas and center anchor) and hides the marks and the shot clock. The score boards, timer board,
 * messages and score effect are taken from the match view on first use and parented under HUD
 * nodes. Destroy hands the boards and messages back under the same paths they were taken with. The
 * left side is the main role's team; the right side is the other team.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The normal match HUD (Prefab/GUI/UIMatch): score boards and ball marks left (main role's team)
/// and right, the game clock, the shot clock, the message bubbles of the home and away players,
/// the check-ball and shot-clock-violation messages, and the back button.
/// </summary>
public class UIMatch : MonoBehaviour, IMatchUI
{
    public enum MSGType
    {
        eCheckBall,
        eFoul_24,
    }

    /// <summary>
    /// Indexed by the MSGType value, so the order here must match the enum: eCheckBall is entry 0
    /// and eFoul_24 is entry 1.
    /// </summary>
    private static readonly string[] MSG_PATHS = { "Prefab/GUI/msg/Msg_CheckBall", "Prefab/GUI/msg/Foul_24" };
    private const string SCORE_BOARD = "Prefab/GUI/ScoreBoard";
    private const string TIMER_BOARD = "Prefab/GUI/TimerBoard";
    private const string SCORE_EFFECT = "prefab/effect/E_Scoretoboard";

    private ScoreBoard m_leftScoreBoard;
    private ScoreBoard m_rightScoreBoard;
    private TimerBoard m_timerBoard;
    /// <summary>
    /// Holds the message object taken for each MSGType; an entry stays null until that message is
    /// first shown.
    /// </summary>
    private readonly GameObject[] m_msgs = new GameObject[MSG_PATHS.Length];
    private GameObject m_back;
    private GameObject m_counter24;
    private UILabel m_counter24Time;
    private int m_digitCount = 2;
    private int m_winScore;
    private GameObject m_timeHighlight;
    private string m_spritePrefix = string.Empty;

    private MatchView m_matchView;

    // The view the HUD belongs to: the client's match view unless one is set (the mode HUDs are not).
    public MatchView matchView
    {
        // Read on each use, so when no view is set the HUD follows whatever view the client has at
        // that moment.
        get { return m_matchView != null ? m_matchView : GameSystem.Instance.mClient.mCurMatchView; }
        set { m_matchView = value; }
    }
    public GameObject leftBall { get; private set; }
    public GameObject rightBall { get; private set; }
    public MatchMsgBlobs m_msgHomeBlobs { get; private set; }
    public MatchMsgBlobs m_msgAwayBlobs { get; private set; }
    public Transform mCenterAnchor { get; private set; }

    void Awake()
    {
        leftBall = transform.FindChild("Top/Left/Ball").gameObject;
        rightBall = transform.FindChild("Top/Right/Ball").gameObject;
        leftBall.SetActive(false);
        rightBall.SetActive(false);
        m_back = transform.FindChild("Top/ButtonBack").gameObject;
        m_counter24 = transform.FindChild("Top/Counter24").gameObject;
        m_counter24Time = transform.FindChild("Top/Counter24/Time").GetComponent<UILabel>();
        m_counter24.SetActive(false);
        m_msgHomeBlobs = transform.FindChild("Left/Msg").gameObject.AddMissingComponent<MatchMsgBlobs>();
        m_msgAwayBlobs = transform.FindChild("Right/Msg").gameObject.AddMissingComponent<MatchMsgBlobs>();
        m_msgHomeBlobs.matchUI = this;
        m_msgAwayBlobs.matchUI = this;
        mCenterAnchor = transform.FindChild("Center");
    }

    public bool enableBack
    {
        get { return m_back.activeSelf; }
        set { m_back.SetActive(value); }
    }

    // The back button.
    public GameObject goExit
    {
        get { return m_back; }
    }

    // The score that wins the match, shown by the clock (0 hides it).
    public int winScore
    {
        get { return m_winScore; }
        set
        {
            m_winScore = value;
            UILabel label = transform.FindChild("Top/WinScore").GetComponent<UILabel>();
            label.text = value.ToString();
            // Any value of zero or below hides the label, but its text is still updated.
            label.gameObject.SetActive(value > 0);
        }
    }

    public ScoreBoard leftScoreBoard
    {
        // Built on first read: reading a board property is enough to take a board from the match
        // view and place it under Top/Left.
        get { return Board(ref m_leftScoreBoard, SCORE_BOARD, "Top/Left"); }
    }

    public ScoreBoard rightScoreBoard
    {
        get { return Board(ref m_rightScoreBoard, SCORE_BOARD, "Top/Right"); }
    }

    public TimerBoard timerBoard
    {
        get { return Board(ref m_timerBoard, TIMER_BOARD, "Top"); }
    }

    public int leftScore
    {
        get { return leftScoreBoard.score; }
        set { leftScoreBoard.score = value; }
    }

    public int rightScore
    {
        get { return rightScoreBoard.score; }
        set { rightScoreBoard.score = value; }
    }

    public int digitCount
    {
        get { return m_digitCount; }
        set
        {
            m_digitCount = value;
            // Setting this creates both score boards if they do not exist yet.
            leftScoreBoard.digitCount = value;
            rightScoreBoard.digitCount = value;
        }
    }

    public string spritePrefix
    {
        get { return m_spritePrefix; }
        set
        {
            m_spritePrefix = value;
            leftScoreBoard.spritePrefix = value;
            rightScoreBoard.spritePrefix = value;
        }
    }

    public void UpdateGameTime(float time)
    {
        timerBoard.UpdateTime(time);
    }

    /// <summary>
    /// The shot clock in whole seconds, greyed while it is held.
    /// </summary>
    public void Update24CountTime(float time, bool stop, bool reset)
    {
        // Rounded up so that a partial second still shows: 3.2 shows "4", 0.4 shows "1", and any
        // negative time shows "0".
        m_counter24Time.text = Mathf.Max(0, Mathf.CeilToInt(time)).ToString();
        m_counter24Time.color = stop ? Color.gray : Color.white;
    }

    public void Show24CounterUI(bool show)
    {
        m_counter24.SetActive(show);
    }

    public void VisibleScoreBoardUI(bool visible)
    {
        leftScoreBoard.gameObject.SetActive(visible);
        rightScoreBoard.gameObject.SetActive(visible);
    }

    // Points at the game clock with a copy of the effect (a tutorial's tap mark), or takes it away.
    public void HightlightTime(bool highlight, GameObject effectPrefab)
    {
        // Only one highlight exists at a time. A second request while one is shown, or a removal
        // when none is shown, does nothing.
        if (highlight && m_timeHighlight == null)
        {
            m_timeHighlight = CommonFunction.InstantiateObject(effectPrefab, timerBoard.transform);
        }
        else if (!highlight && m_timeHighlight != null)
        {
            NGUITools.Destroy(m_timeHighlight);
            m_timeHighlight = null;
        }
    }

    public void ShowGameCounterUI(bool show)
    {
        timerBoard.gameObject.SetActive(show);
    }

    public void ShowMsg(MSGType type, bool show)
    {
        int i = (int)type;
        // A message is taken from the match view only when it is first shown, and hiding one that
        // was never shown creates nothing. After that it is kept and only switched on or off.
        if (m_msgs[i] == null)
        {
            if (!show)
            {
                return;
            }
            m_msgs[i] = matchView.TryGetObject(MSG_PATHS[i]);
            ObjectPoolManager.ResetParent(m_msgs[i].transform, mCenterAnchor, Vector3.zero, Vector3.one);
        }
        m_msgs[i].SetActive(show);
    }

    /// <summary>
    /// Sparks the board of the side that scored for a second.
    /// </summary>
    public void ShowScoreGoal(UBasketball ball)
    {
        // Compares the team of the scoring ball's actor with the main role's team, so a goal by
        // the main role's side sparks the left board.
        ScoreBoard board = ball.m_actor.m_team == matchView.mainRole.m_team ? leftScoreBoard : rightScoreBoard;
        GameObject effect = matchView.TryGetObject(SCORE_EFFECT);
        ObjectPoolManager.ResetParent(effect.transform, board.transform, Vector3.zero, Vector3.one);
        effect.SetActive(true);
        // The delayed release runs on the match view, not on this object. It gives the effect back
        // after one second under the path it was taken with.
        matchView.StartCoroutine(ReleaseLater(effect, SCORE_EFFECT, 1f));
    }

    /// <summary>
    /// Gives back to the pool what the HUD took from it.
    /// </summary>
    public void Destroy()
    {
        // Each message goes back under the same MSG_PATHS entry that was used to take it.
        for (int i = 0; i < m_msgs.Length; ++i)
        {
            if (m_msgs[i] != null)
            {
                matchView.ReleaseObject(m_msgs[i], MSG_PATHS[i]);
            }
            m_msgs[i] = null;
        }
        if (m_leftScoreBoard != null)
        {
            matchView.ReleaseObject(m_leftScoreBoard.gameObject, SCORE_BOARD);
        }
        if (m_rightScoreBoard != null)
        {
            matchView.ReleaseObject(m_rightScoreBoard.gameObject, SCORE_BOARD);
        }
        if (m_timerBoard != null)
        {
            matchView.ReleaseObject(m_timerBoard.gameObject, TIMER_BOARD);
        }
        // Cleared so that a later read of a board property takes a fresh board from the match
        // view.
        m_leftScoreBoard = m_rightScoreBoard = null;
        m_timerBoard = null;
    }

    /// <summary>
    /// Returns the cached component. On the first call it instead takes an object at path from the
    /// match view and places it under the named node through ObjectPoolManager.ResetParent. It then
    /// shows the object, adds T if the object lacks it, and stores the component in the ref field.
    /// </summary>
    private T Board<T>(ref T board, string path, string node) where T : Component
    {
        if (board == null)
        {
            GameObject go = matchView.TryGetObject(path);
            ObjectPoolManager.ResetParent(go.transform, transform.FindChild(node), Vector3.zero, Vector3.one);
            go.SetActive(true);
            board = go.AddMissingComponent<T>();
        }
        return board;
    }

    private IEnumerator ReleaseLater(GameObject go, string path, float delay)
    {
        yield return new WaitForSeconds(delay);
        matchView.ReleaseObject(go, path);
    }
}
