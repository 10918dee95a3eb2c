using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// 比赛快捷消息: the rows of "MatchMsg" in file order. conds is "a&b"; recv_type is the
/// MatchMsgRecvType value; action_type is the skill action type a message answers.
/// </summary>
public class MatchMsgConfig : ConfigBase
{
    public List<MatchMsg> matchMsgs = new List<MatchMsg>();
    string name = "MatchMsg";

    public MatchMsgConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        matchMsgs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            MatchMsg msg = new MatchMsg();
            msg.id = row.UInt("id");
            msg.menu_type = row.UInt("menu_type");
            msg.cd = row.UInt("cd");
            msg.conds = row.UInts("conds");
            msg.desc = row.Str("desc");
            msg.audio_src = row.Str("audio_src");
            msg.pop_text = row.Str("pop_text");
            msg.recvType = (MatchMsgRecvType)row.Int("recv_type");
            msg.action_type = row.Int("action_type");
            matchMsgs.Add(msg);
        }
    }
}
