using telnorix.proto.msg;

/// <summary>
/// The security report sent with a match result: who played which match.
/// </summary>
public class TLogDataStatistics
{
    MatchDetailData m_matchData;
    string m_accountId;

    public void SetPlayerData(MatchDetailData matchData, string accountId)
    {
        m_matchData = matchData;
        m_accountId = accountId;
    }

    // Null when there is no match to report.
    public SecurityEndGame GenerateSecurityEndGame()
    {
        if (m_matchData == null || string.IsNullOrEmpty(m_accountId))
        {
            return null;
        }
        return new SecurityEndGame();
    }
}
