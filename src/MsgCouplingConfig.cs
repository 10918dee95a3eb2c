/*
 * Loads the "MsgCoupling" XML config into a map from each request message ID to its expected
 * response IDs and a resend-on-reconnect flag. The constructor registers ReadConfig under that
 * name, and ReadConfig walks every non-commented Data/Line node into mapMsgs.
 */
using System;
using System.Collections.Generic;
using telnorix.proto.msg;
using System.Xml;

//装载消息编组配置
public class MsgCouplingConfig : ConfigBase {
	public class Item
	{
		public MsgID request;
		public List<MsgID> responses;
		public bool resendOnReconn;
	}
	
	private string name = "MsgCoupling";

	public Dictionary<MsgID, Item> mapMsgs = new Dictionary<MsgID, Item>(); // 请求消息 和 响应信息

	public MsgCouplingConfig()
	{
		RegisterFile(name, ReadConfig);
	}

	[NoToLua]
	void ReadConfig(string text)
	{
        XmlDocument xml_doc = CommonFunction.LoadXmlConfig(this.name, text);
       
        var df = xml_doc.SelectSingleNode("Data") as XmlElement;
        foreach(XmlNode node in df.SelectNodes("Line"))
		{
            if (CommonFunction.IsCommented(node))
				continue;
            // Enum.Parse throws if the text is not a MsgID name, which stops the load.
            MsgID requestId = (MsgID)(Enum.Parse(typeof(MsgID), node.SelectSingleNode("RequestId").InnerText));//通过枚举字符串获得枚举值
			Item pi;
			// Lines that repeat a RequestId share one Item, so their responses are appended to the
			// same list.
			if (!mapMsgs.TryGetValue(requestId, out pi))
			{
				pi = new Item();
				pi.responses = new List<MsgID>();
				mapMsgs.Add(requestId, pi);
			}
			//返回响应
			List<MsgID> responses = pi.responses;
            string strId = node.SelectSingleNode("ResponseId").InnerText;
			// For example, a ResponseId of "A|B" adds two response IDs.
			string[] sResps = strId.Split('|');
            foreach (string sr in sResps)
			{
                MsgID responeId = (MsgID)(Enum.Parse(typeof(MsgID), sr));
				responses.Add(responeId);
			}
			//是否重发
            XmlNode nd = node.SelectSingleNode("Resend");
            // Resend is optional; when it is absent the flag keeps its earlier value, false by
            // default.
            if (nd != null)
			{
                pi.resendOnReconn = bool.Parse(nd.InnerText);
			}
		}

    }
}
