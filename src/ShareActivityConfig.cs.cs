/*
 * Reads the ShareActivity tab-separated table into a list of ShareActivity records and finds them
 * by id. The constructor registers ReadConfigTxt with RegisterFile. Parsing clears the list and
 * appends one record per kept row, splitting the two icon columns into atlas and path. Lookups
 * scan the list, so rows do not need distinct ids.
 */
using System.Collections.Generic;
using System;
using LuaInterface;


public class ShareActivity
{
	public UInt32 id;
	public UInt32 shareID;
	public string name;
	public string link;
	public string enterBtnAtlas;
	public string enterBtnIconPath;
	public string contentAtlas;
	public string contentIconPath;
	public uint awardpack1;
}

public class ShareActivityConfig : ConfigBase
{
    string name = "ShareActivity";

    /// <summary>
    /// Kept in file order. GetShareActivityConfigById returns the first match, so for repeated ids
    /// the earliest row wins.
    /// </summary>
    private List<ShareActivity> shareActivitys = new List<ShareActivity>();

	[NoToLua]
    public ShareActivityConfig()
    {
        RegisterFile(name, ReadConfigTxt);
    }

    /// <summary>
    /// 解析txt文件
    /// </summary>
    /// <param name="text"></param>
	[NoToLua]
    void ReadConfigTxt(String text)
    {
        // Cleared before any parsing, so each call replaces the previous contents.
        shareActivitys.Clear();
        //整个表中所有行

        string[] lineInfomation = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        //如果表中连第一行都没有
        if (lineInfomation.Length < 1)
        {
            //返回错误
            UnityEngine.Debug.LogError("[ShareActivity] 出错 -> Null Infomation");
            return;
        }

        //第一行为表头
        string[] propertys = lineInfomation[0].Split(new string[] { "\t" }, StringSplitOptions.None);

        // With only a header line the loop never runs, and the list ends empty with no error
        // logged.
        for (int i = 1; i < lineInfomation.Length; i++)
        {
            //如果为空行，跳过
            if (String.IsNullOrEmpty(lineInfomation[i]))
            {
                continue;
            }
        
            string[] nodes = lineInfomation[i].Split(new string[] { "\t" }, StringSplitOptions.None);
            //switch标志
            bool switchflag = true;
            //创建新的数据库存储对象
            ShareActivity config = new ShareActivity();
        
            //遍历每行的每列
            for (int j = 0; j < nodes.Length && j < propertys.Length; ++j)
            {
                uint temUint = 0;
                //将表头与表的每一列对应起来
                string valueKey = propertys[j];
                string value = nodes[j];
                //如果switch 为 # 不读
                if (valueKey == "switch" && value == "#")
                {
                    switchflag = false;
                    break;
                }
                else if (valueKey == "id")
                {
                    // An unparsable id, share_id or award_pack1 cell leaves that field at 0.
                    if (UInt32.TryParse(value, out temUint))
                    {
                        config.id = temUint;
                    }
                }
                else if (valueKey == "name")
                {
                    config.name = value;
                }
                else if (valueKey == "share_id")
                {
                    if (UInt32.TryParse(value, out temUint))
                    {
                        config.shareID = temUint;
                    }
                }
                else if (valueKey == "link")
                {
                    config.link = value;
                }
                else if (valueKey == "enterbtn_icon")
                {
                    // Expects "atlas@path", e.g. "common@btn_share" gives atlas "common" and path
                    // "btn_share". A value without '@', or an empty cell, leaves the path
                    // unset; parts after a second '@' are ignored.
                    string[] values = value.Split('@');
                    config.enterBtnAtlas = values[0];
                    if (values.Length > 1)
                        config.enterBtnIconPath = values[1];
                }
                else if (valueKey == "content_icon")
                {
                    // Uses the same atlas@path split as enterbtn_icon: values[0] is always the
                    // atlas, and the path stays null unless an '@' is present.
                    string[] values = value.Split('@');
                    config.contentAtlas = values[0];
                    if (values.Length > 1)
                        config.contentIconPath = values[1];
                }
				else if (valueKey == "award_pack1")
				{
					if (UInt32.TryParse(value, out temUint))
					{
						config.awardpack1 = temUint;
					}
				}
            }
            //如果switch 不为#
            if (switchflag)
            {
                //将当前行添加到队列
                shareActivitys.Add(config);
            }
        }
    }
    /// <summary>
    /// 根据id，获取分享活动配置
    /// </summary>
    public ShareActivity GetShareActivityConfigById(uint id) {
        // Returns null when no record has the id. An id of 0 matches rows whose id cell was
        // missing or unparsable.
        return shareActivitys.Find(delegate(ShareActivity config) { return id == config.id; });
    }
}
