/*
 * Plain data record for one match message: identifiers, menu type, conditions, texts, audio
 * source, receive type and action type.
 */
using System.Collections.Generic;using telnorix.proto.msg;
using telnorix.proto.config;

public class MatchMsg
{
	public uint playerId;
	public uint id;
	public uint menu_type;
	public uint cd;
	public List<uint> conds = new List<uint>();
	public string desc;
	public string audio_src;
	public string pop_text;
	public MatchMsgRecvType recvType;
	public int action_type;
}
