/*
 * Counts integer values into seven fixed-range buckets and reports the totals to the server in one
 * NetworkFlowLogInfo message. CountSection adds to a bucket, and SendNetLogReq copies all seven
 * counters into the message, sends it, then calls ClearCount. Each report therefore covers only
 * values counted since the last send or clear.
 */
using telnorix.proto.msg;

public class NetLog : Singleton<NetLog>
{
    [NoToLua]
    public bool isRuning;
    private uint section1;
    private uint section2;
    private uint section3;
    private uint section4;
    private uint section5;
    private uint section6;
    private uint section7;

    public NetLog()
    {
    }

    /// <summary>
    /// Buckets: below 100 (negatives included) goes to section1, then 50-wide ranges, and 350 or
    /// more goes to section7. For example, 149 counts in section2 and 150 in section3.
    /// </summary>
    public void CountSection(int section)
    {
        UnityEngine.Debug.Log("<mxdy> section:" + section);
        if (section < 0x64)
        {
            this.section1++;
        }
        else if ((section >= 0x64) && (section < 150))
        {
            this.section2++;
        }
        else if ((section >= 150) && (section < 200))
        {
            this.section3++;
        }
        else if ((section >= 200) && (section < 250))
        {
            this.section4++;
        }
        else if ((section >= 250) && (section < 300))
        {
            this.section5++;
        }
        else if ((section >= 300) && (section < 350))
        {
            this.section6++;
        }
        else if (section >= 350)
        {
            this.section7++;
        }
    }

    [NoToLua]
    public void ClearCount()
    {
        UnityEngine.Debug.Log("<mxdy> Clear Count Data!");
        this.section1 = 0;
        this.section2 = 0;
        this.section3 = 0;
        this.section4 = 0;
        this.section5 = 0;
        this.section6 = 0;
        this.section7 = 0;
        this.isRuning = false;
    }

    [NoToLua]
    public void SendNetLogReq()
    {
        UnityEngine.Debug.Log("<mxdy> send net log req!!");
        NetworkFlowLogInfo msg = new NetworkFlowLogInfo();
        msg.section1 = this.section1;
        msg.section2 = this.section2;
        msg.section3 = this.section3;
        msg.section4 = this.section4;
        msg.section5 = this.section5;
        msg.section6 = this.section6;
        msg.section7 = this.section7;
        GameSystem.Instance.mNetworkManager.m_platConn.SendPack<NetworkFlowLogInfo>(0u, msg, MsgID.NetworkFlowLogInfoID, true);
        // Resets all counters and isRuning once the send call returns, so the next report starts
        // from zero.
        this.ClearCount();
    }
}
