/*
 * Holds a list of refresh entries, each with an interval and special and normal counts, read from
 * the MassBallRefresh config. GlobalConst.IS_READ_TXT_CONFIG, checked once at construction, picks
 * either the XML reader or the tab-separated text reader. Either reader clears the list and
 * refills it, and callers read it by index and count.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using IM;


public class MassBallRefreshConfig : ConfigBase
{
	private List<MassBallRefreshInfo> refresh_infos = new List<MassBallRefreshInfo>();

	//constructor
	public MassBallRefreshConfig()
	{
		if(!GlobalConst.IS_READ_TXT_CONFIG)
		{
            RegisterFile("MassBallRefresh", ReadRefreshInfo);
		}
		else
		{
            RegisterFile("MassBallRefresh", ReadRefreshInfoTxt);
		}
	}
	
	//public function
	public MassBallRefreshInfo GetRefreshInfo(int index)
	{
		// There is no bounds check, so index must lie in 0 to GetRefreshInfoCount() - 1, or the
		// List indexer throws.
		return refresh_infos[index];
	}
	
	public int GetRefreshInfoCount()
	{
		return refresh_infos.Count;
	}

	//private function
	[NoToLua]
	private void ReadRefreshInfoTxt (string text)
	{
		refresh_infos.Clear();
		
		// Rows are split on CRLF only, and the first row names the columns.
		string[] line = text.Split(new string[]{"\r\n"},StringSplitOptions.None);
		
		if(line.Length < 1)
		{
            Debug.LogError("[MassBallREfreshConfig] ReadRefreshInfoTxt出错 -> Null Infomation");
			return;
		}
		
		string[] split = new string[]{"\t"};		
		string[] header = line[0].Split(split,StringSplitOptions.RemoveEmptyEntries);		
		for(int i=1;i<line.Length;i++)
		{
			if( line[i] == string.Empty )
				continue;
			
			MassBallRefreshInfo item = new MassBallRefreshInfo();
			string[] info = line[i].Split(split,StringSplitOptions.None);
			// A "#" in the switch column drops the row.
			bool skip = false;
			// Cells are matched to header names by position, columns with other names are ignored,
			// and cells missing from a short row leave their fields at default.
			for(int j=0; j< info.Length && j< header.Length; j++)
			{
				string src = info[j];
				
				string type = header[j];
				
				if(type == "switch" && src == "#")
				{
					skip = true;
					break;
				}
				else if(type =="interval")
				{
					IM.Number.TryParse(src,out item.interval);
				}
				else if(type =="special_num")
				{
					// uint.TryParse yields 0 on failure, so a bad count becomes 0 instead of
					// dropping the row.
					uint.TryParse(src,out item.special);
				}
				else if(type =="normal_num")
				{
					uint.TryParse(src,out item.normal);
				}
			}
			if(skip==false)
				refresh_infos.Add(item);
		}
	}
	
	private void ReadRefreshInfo(string text)
	{
		refresh_infos.Clear();
		
		XmlDocument xmlDoc = CommonFunction.LoadXmlConfig("MassBallRefresh", text);		
		
		XmlNode data = xmlDoc.SelectSingleNode("Data");
		foreach( XmlNode line in data.SelectNodes("Line"))
		{
			if(CommonFunction.IsCommented(line))
				continue;
			
			MassBallRefreshInfo info = new MassBallRefreshInfo();
			// Unlike the text reader, this uses Parse, so a missing node or a bad number throws
			// instead of defaulting.
			info.interval = IM.Number.Parse(line.SelectSingleNode("interval").InnerText);
			info.special = uint.Parse(line.SelectSingleNode("special_num").InnerText);
			info.normal = uint.Parse(line.SelectSingleNode("normal_num").InnerText);
			
			refresh_infos.Add(info);
		}
	}
}
