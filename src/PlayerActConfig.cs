/*
 * Reads an animation config text file line by line into a list of AnimConfigItem records. Text
 * after "//" is cut off, each line is trimmed, and blank lines are skipped. The rest is split on
 * commas into name, start frame, end frame and wrap mode, then optional pairs of key frame and
 * event call, which _ParseFunction turns into AnimEvent entries. The method returns false only
 * when an IOException is caught.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

//读取动作配置信息
public class PlayerActConfig : Singleton<PlayerActConfig>
{
    public PlayerActConfig()
    {
    }
    public bool ReadConfig(string strConfigPath, out List<AnimConfigItem> configs)
    {
        // The list is created before anything can fail, so a caller gets an empty or partial list,
        // never null, even when false is returned.
        configs = new List<AnimConfigItem>();

        try
        {
            using (FileStream fileStream = new FileStream(strConfigPath, FileMode.Open))
            {
                TextReader reader = new StreamReader(fileStream);
                string strLine = "";
                do
                {
                    strLine = reader.ReadLine();
                    //如果递到文件尾了
                    if (strLine == null) { break; }

                    //去除文件注释
                    int nComment = strLine.IndexOf("//");
                    if (nComment != -1)
                    {
                        strLine = strLine.Substring(0, nComment);
                    }

                    //去除文件字符串两边的空格
                    strLine = strLine.Trim();
                    if (strLine.Length == 0) continue;
                    string[] vecAct = strLine.Split(',');

                    if (vecAct.Length < 4)
                    {
                        Debug.LogErrorFormat("Invalid animConfig format: {0}", strLine);
                        // This break ends the whole read, not just this line: items already added
                        // are kept and the method still returns true.
                        break;
                    }
                    else
                    {
                        foreach (var item in vecAct)
                        {
                            item.Trim();
                        }
                        AnimConfigItem _animItem = new AnimConfigItem();
                        _animItem.name = vecAct[0];
                        _animItem.name = _animItem.name.Trim();
                        _animItem.startFrame = Int32.Parse(vecAct[1]);
                        _animItem.endFrame = Int32.Parse(vecAct[2]);
                        _animItem.wrapMode = AnimConfigItem.Parse(vecAct[3]);

                        // Extra fields are taken two at a time, and an unpaired last field is
                        // ignored; with seven fields, one event comes from fields 4 and 5 and
                        // field 6 is dropped.
                        for (int index = 4; index + 1 < vecAct.GetLength(0); index += 2)
                        {
                            AnimConfigItem.AnimEvent curEvent = new AnimConfigItem.AnimEvent();
                            _ParseFunction(curEvent, vecAct[index], vecAct[index + 1].Trim());
                            _animItem.animEvents.Add(curEvent);
                        }

                        configs.Add(_animItem);
                    }

                }
                while (strLine != null);
            }
            return true;
        }
        catch (IOException e)
        {
            Debug.LogErrorFormat("读取动作文件配置失败: {0}", e.Message);
        }

        return false;
    }

    private void _ParseFunction(AnimConfigItem.AnimEvent key, string keyFrame, string funcItem)
    {
        key.keyFrame = Int32.Parse(keyFrame);
        //解析出 动作名
        string eventFuncName = funcItem;
        string params_ = string.Empty;

        // With "(" but no ")", only the text before "(" becomes the function name and no parameter
        // is set.
        int iParenthis = funcItem.IndexOf("(");
        if (iParenthis != -1)
        {
            eventFuncName = funcItem.Substring(0, iParenthis);
            int iParenthis1 = funcItem.IndexOf(")");
            if (iParenthis1 != -1)
            {
                // This takes everything between "(" and the last character, so it assumes ")" ends
                // the string; for "Hit(3)" it gives 6-3-2=1 character from index 4, which is "3".
                params_ = funcItem.Substring(iParenthis + 1, funcItem.Length - iParenthis - 2);
                key.stringParameter = params_;
                ++key.paramCnt;
            }
        }
        key.eventFunctionName = eventFuncName;
    }
}
