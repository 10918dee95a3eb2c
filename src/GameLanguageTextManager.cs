/*
 * Loads a tab-separated table from the Resources text asset named Language into a name-to-info
 * dictionary and answers lookups from it. The first row names the columns, and only the columns
 * called name, info and switch are read. Until load has filled the table, or if the asset is
 * missing or empty, a lookup returns its key unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 游戏汉语文本国际化语言工具
/// </summary>
public class GameLanguageTextManager : Singleton<GameLanguageTextManager>
{

    private string name = "Language";

    private Dictionary<string, string> constStringConfig = new Dictionary<string, string>();


    public void load()
    {
        TextAsset assert = Resources.Load<TextAsset>(name);

        if (assert != null)
        {
            string text = assert.text;

            if (!string.IsNullOrEmpty(text))
            {
                ParseFileTxt(text);
            }
        }
    }

    private void ParseFileTxt(string text)
    {
        constStringConfig.Clear();

        // Only CRLF ends a row, so bare LF breaks stay inside one row.
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (lines.Length < 1)
        {
            Debug.LogError("[ConstStringConfig] ParseFile出错 -> Null Infomation");
            return;
        }

        string[] splitOption = new string[] { "\t" };

        // Empty header cells are dropped while data cells keep theirs, so data cell j pairs with
        // the j-th non-empty header name.
        string[] header = lines[0].Split(splitOption, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i] == string.Empty)
                continue;

            string[] elements = lines[i].Split(splitOption, StringSplitOptions.None);
            bool parse = true;
            string name = null;
            string info = null;

            for (int j = 0; j < elements.Length && j < header.Length; j++)
            {
                string element = elements[j];
                string h = header[j];

                // A # in the switch column drops the whole row.
                if (h == "switch" && element == "#")
                {
                    parse = false;
                    break;
                }

                if (h == "name")
                {
                    name = element;
                }
                else if (h == "info")
                {
                    info = element;
                }
            }

            // When a name repeats, the first row wins.
            if (parse && !constStringConfig.ContainsKey(name))
            {
                constStringConfig.Add(name, info);
            }
        }
    }


    public string GetInfoByName(string name)
    {
        string value = null;
        if (constStringConfig.TryGetValue(name, out value))
        {
            return value;
        }

        return name;
    }
}
