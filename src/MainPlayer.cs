using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// The logged-in player: his account, roles and the progress a match result changes (ladder,
/// challenge, qualifying, career chapters, practices, event matches).
/// </summary>
public class MainPlayer : Singleton<MainPlayer>
{
    public string AccountID = string.Empty;
    public string Name = string.Empty;
    public uint Level;
    // The diamonds the player bought (not those given).
    public uint DiamondBuy;
    public bool inPvpJoining;
    public List<RoleInfo> roles = new List<RoleInfo>();
    public List<Chapter> chapters = new List<Chapter>();
    public List<uint> completedGuides = new List<uint>();
    // The login pop-ups the server asks to show.
    public List<uint> loginPushPopList = new List<uint>();

    public PvpLadderInfo pvpLadderInfo = new PvpLadderInfo();
    public uint pvpLadderScore = 1000;
    public QualifyingNewInfo qualifying_new;
    public QualifyingNewerInfo QualifyingNewerInfo;
    public uint QualifyingNewerScore;
    public uint QualifyingNewerPreScore;
    public uint QualifyingNewerScoreAfterScream;
    public uint QualifyingNewerScreamScore;
    public uint QualifyingNewerPreScreamScore;
    public ScreamScoreInfo QualifyingNewerScreamInfo;
    public QualifyingStatsInfo qualifyingStatsInfo;
    public WeekMatchInfo weekMatchInfo;
    public WeekMatchInfo monthMatchInfo;
    public WeekMatchInfo tempMatchInfo;
    // When the next practice may start (server time).
    public uint practice_cd;
    // Chat silence: its length and when it started (server time).
    public uint SilentTime;
    public uint SilentStart;
    public QualifyingNewerSeasonStatsInfo NewSeasonStatsInfo;
    // The rewarded video ads' state, as the server sent it.
    public StimulateVideo adsInfo;
    // The time-limited recharge offers, as the server sent them.
    public List<RechargeLimitedData> RechargeLimitedList = new List<RechargeLimitedData>();
    // The limited-time boxes: when each opens next and how often it was opened.
    public List<LimitTimeBoxInfo> boxInfo = new List<LimitTimeBoxInfo>();

    HashSet<uint> _completedPractises = new HashSet<uint>();
    HashSet<uint> _firstCompletedPractises = new HashSet<uint>();
    HashSet<uint> _completedPractisePves = new HashSet<uint>();

    public RoleInfo GetRole2(uint roleId)
    {
        return roles.Find(r => r.id == roleId);
    }

    // The career chapters as the last result reports them.
    public void ChangeChaptersData(List<Chapter> changed)
    {
        chapters = new List<Chapter>(changed);
    }

    public bool IsGuideCompleted(uint guideId)
    {
        return completedGuides.Contains(guideId);
    }

    public void SetPractiseCompleted(uint id, bool completed)
    {
        if (completed)
        {
            _completedPractises.Add(id);
        }
        else
        {
            _completedPractises.Remove(id);
        }
    }

    public bool IsPractiseCompleted(uint id)
    {
        return _completedPractises.Contains(id);
    }

    // A stage of the practice against the computer the player has won.
    public bool IsPractisePveCompleted(uint stage)
    {
        return _completedPractisePves.Contains(stage);
    }

    public bool IsFirstPractiseCompleted(uint id)
    {
        return _firstCompletedPractises.Contains(id);
    }

    public void SetFirstPractiseCompleted(uint id, bool completed)
    {
        if (completed)
        {
            _firstCompletedPractises.Add(id);
        }
        else
        {
            _firstCompletedPractises.Remove(id);
        }
    }
}
