/*
 * Loads the maskWord config file as a list of words, one for each non-empty line. The constructor
 * registers the reader, and every load clears the list before refilling it.
 */
using System.Collections.Generic;
using UnityEngine;

public class MaskWordConfig : ConfigBase
{
    private string name = "maskWord";
    public List<string> allMaskWord = new List<string>();

	public MaskWordConfig ()
	{
        RegisterFile(name, ReadConfig);
	}

    private void ReadConfig(string text)
    {
        allMaskWord.Clear();
        string[] wordLines = CommonFunction.SplitLines(text);
        for (int i = 0; i < wordLines.Length; i++)
        {
            if(!string.IsNullOrEmpty(wordLines[i]))
            {
                allMaskWord.Add(wordLines[i]);
            }
        }
    }
}
