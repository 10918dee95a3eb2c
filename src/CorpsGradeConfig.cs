/*
 * Loads per-grade reward tables from the CorpsGrade config into a list of CorpsGrade records, and
 * looks up one of three reward dictionaries by grade. The file is read either as XML or as a
 * tab-separated text table, depending on GlobalConst.IS_READ_TXT_CONFIG. Both parsers turn each
 * reward cell of the form key:value&key:value into dictionary entries in the same way. The
 * constructor only registers a parser with RegisterFile. The three lookup methods then search
 * CorpsGradeInfos, so they see whatever rows that parser has added.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One parsed row: a grade number plus three uint-to-uint maps, filled from the two_awards_percent,
/// task_awards and sign_awards columns in that order.
/// </summary>
public class CorpsGrade
{
    public uint grade;
    //领取不同评级礼包额外获得的军团锦旗的概率
    public Dictionary<uint, uint> party_awards_num = new Dictionary<uint, uint>();
    //领取不同评级礼包额外获得的任务货币的数量
    public Dictionary<uint, uint> task_awards_num = new Dictionary<uint, uint>();
    //领取不同评级礼包额外获得的签到货币的数量
    public Dictionary<uint, uint> sign_awards_num = new Dictionary<uint, uint>();
}

public class CorpsGradeConfig : ConfigBase
{
    //配置文件名
    private string name = "CorpsGrade";
    /// <summary>
    /// Rows are kept in file order, and lookups return the first row whose grade matches, so a
    /// repeated grade hides the rows after it.
    /// </summary>
    public List<CorpsGrade> CorpsGradeInfos = new List<CorpsGrade>();

    public CorpsGradeConfig()
    {
        // Exactly one parser is registered, chosen by the global flag at construction time.
        if (!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile(name, ParseFile);
        }
        else
        {
            RegisterFile(name, ParseFile_txt);
        }
    }

    //解析文件
    [NoToLua]
    private void ParseFile(string text)
    {
        // Clearing first means a reparse replaces the rows rather than appending to them.
        CorpsGradeInfos.Clear();
        var mDocument = CommonFunction.LoadXmlConfig(name, text);
        var mXmlNodeList = mDocument.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement element in mXmlNodeList)
        {
            if (CommonFunction.IsCommented(element))
            {
                continue;
            }
            CorpsGrade info = new CorpsGrade();
            XmlNode xn = element as XmlNode;
            foreach (XmlElement xe in xn)
            {
                uint idValue = 0;
                if (xe.Name == "grade")
                {
                    // On a non-numeric grade TryParse yields 0, so the row is stored with grade 0.
                    uint.TryParse(xe.InnerText, out idValue);
                    info.grade = idValue;
                }
                else if (xe.Name == "two_awards_percent")
                {
                    // Each &-separated piece becomes one entry; for example "1:50&2:30" adds 1→50
                    // and 2→30. A piece without exactly one colon, including the single empty
                    // piece of an empty cell, is stored as 0→0, and uint.Parse throws on
                    // non-numeric parts.
                    var str = xe.InnerText.Split('&');
                    foreach(var s in str)
                    {
                        var lv = s.Split(':');
                        uint key = 0;
                        uint val = 0;
                        if(lv.Length == 2)
                        {
                            key = uint.Parse(lv[0]);
                            val = uint.Parse(lv[1]);
                        }
                        // Dictionary.Add throws on a repeated key, so two pieces with the same
                        // key, or two malformed pieces that both become 0, abort the parse.
                        info.party_awards_num.Add(key, val);
                    }
                }
                else if(xe.Name == "task_awards")
                {
                    // Same key:value&key:value format and rules as two_awards_percent, filling
                    // task_awards_num.
                    var str = xe.InnerText.Split('&');
                    foreach(var s in str)
                    {
                        var lv = s.Split(':');
                        uint key = 0;
                        uint val = 0;
                        if(lv.Length == 2)
                        {
                            key = uint.Parse(lv[0]);
                            val = uint.Parse(lv[1]);
                        }
                        info.task_awards_num.Add(key, val);
                    }
                }
                else if(xe.Name == "sign_awards")
                {
                    // Same format and rules again, filling sign_awards_num.
                    var str = xe.InnerText.Split('&');
                    foreach(var s in str)
                    {
                        var lv = s.Split(':');
                        uint key = 0;
                        uint val = 0;
                        if(lv.Length == 2)
                        {
                            key = uint.Parse(lv[0]);
                            val = uint.Parse(lv[1]);
                        }
                        info.sign_awards_num.Add(key, val);
                    }
                }
            }

            // Every non-commented element becomes a row even if some fields are absent; those stay
            // 0 or empty.
            CorpsGradeInfos.Add(info);
        }
    }

    [NoToLua]
    private void ParseFile_txt(string text)
    {
        // Rows must be CRLF-separated; text with only LF endings comes out as one line and is
        // rejected by the length check, as is a header-only file.
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (lines.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return;
        }
        // Header and row cells both keep empties so columns line up; cells beyond the header
        // names are ignored.
        var keys = lines[0].Split(new string[] { "\t" }, StringSplitOptions.None);

        // Index 0 is the header, so data rows start at 1.
        for (int i = 1, len = lines.Length; i < len; ++i)
        {
            string line = lines[i];
            // 跳过空行
            if (string.IsNullOrEmpty(line))
            {
                continue;
            }
            var cols = line.Split(new string[] { "\t" }, StringSplitOptions.None);
            bool bAccept = true;
            CorpsGrade info = new CorpsGrade();
            // Taking the shorter length leaves the fields of columns missing from a short row at
            // their defaults.
            for (int j = 0, colLen = Math.Min(cols.Length, keys.Length); j < colLen; ++j)
            {
                var key = keys[j];
                var value = cols[j];
                //如果"#"标记为不使用，直接证跳过
                if (key == "switch" && value == "#")
                {
                    // A # in the switch column drops the whole row; the break also stops reading
                    // its later columns.
                    bAccept = false;
                    break;
                }
                if (key == "grade")
                {
                    // A failed parse sets grade to 0.
                    uint.TryParse(value, out info.grade);
                }
                else if (key == "two_awards_percent")
                {
                    // Same key:value&key:value parsing as the XML path, with the same 0→0 entry
                    // for malformed pieces and the same throw on repeated keys.
                    var str = value.Split('&');
                    foreach(var s in str)
                    {
                        var lv = s.Split(':');
                        uint _key = 0;
                        uint val = 0;
                        if(lv.Length == 2)
                        {
                            _key = uint.Parse(lv[0]);
                            val = uint.Parse(lv[1]);
                        }
                        info.party_awards_num.Add(_key, val);
                    }
                }
                else if(key == "task_awards")
                {
                    var str = value.Split('&');
                    foreach(var s in str)
                    {
                        var lv = s.Split(':');
                        uint _key = 0;
                        uint val = 0;
                        if(lv.Length == 2)
                        {
                            _key = uint.Parse(lv[0]);
                            val = uint.Parse(lv[1]);
                        }
                        info.task_awards_num.Add(_key, val);
                    }
                }
                else if(key == "sign_awards")
                {
                    var str = value.Split('&');
                    foreach(var s in str)
                    {
                        var lv = s.Split(':');
                        uint _key = 0;
                        uint val = 0;
                        if(lv.Length == 2)
                        {
                            _key = uint.Parse(lv[0]);
                            val = uint.Parse(lv[1]);
                        }
                        info.sign_awards_num.Add(_key, val);
                    }
                }
            }
            if (bAccept)
            {
                CorpsGradeInfos.Add(info);
            }
        }
    }

	/// <summary>
	/// 获取每个军团评级可领取的额外军团锦旗的奖励
	/// </summary>
	public Dictionary<uint,uint> GetCorpsPartyAwardsByGrade(uint grade)
	{
		CheckState();
		Dictionary<uint, uint> result;
		// Finds the first row with this grade, searching the list twice. A missing grade logs a
		// config error and returns null, so callers must check for null. The dictionary returned
		// is the stored instance, so changing it changes the loaded config.
		if (CorpsGradeInfos.Find(x => grade == x.grade)!= null)
		{
			result = CorpsGradeInfos.Find(x => grade == x.grade).party_awards_num;
		}
		else
		{
			result = null;
			Debug.LogErrorFormat("【配置问题】找不到该评级对应的配置:{0}, from 配置文件[CorpsGrade]",grade);
		}
		return result;
	}

 	/// <summary>
	///  获取每个军团评级可领取的任务货币的奖励
	/// </summary>
	public Dictionary<uint,uint> GetCorpsTaskAwardsByGrade(uint grade)
	{
		CheckState();
		Dictionary<uint, uint> result;
		// Same lookup as GetCorpsPartyAwardsByGrade, returning task_awards_num instead.
		if (CorpsGradeInfos.Find(x => grade == x.grade) != null)
		{
			result = CorpsGradeInfos.Find(x => grade == x.grade).task_awards_num;
		}
		else
		{
			result = null;
			Debug.LogErrorFormat("【配置问题】找不到该评级对应的配置:{0}, from 配置文件[CorpsGrade]", grade);
		}
		return result;
	}

    /// <summary>
	/// 获取每个军团评级可领取的签到货币的奖励
	/// </summary>
	public Dictionary<uint,uint> GetCorpsSignAwardsByGrade(uint grade)
	{
		CheckState();
		Dictionary<uint, uint> result;
		// Same lookup again, returning sign_awards_num.
		if (CorpsGradeInfos.Find(x => grade == x.grade) != null)
		{
			result = CorpsGradeInfos.Find(x => grade == x.grade).sign_awards_num;
		}
		else
		{
			result = null;
			Debug.LogErrorFormat("【配置问题】找不到该评级对应的配置:{0}, from 配置文件[CorpsGrade]", grade);
		}
		return result;
	}
}
