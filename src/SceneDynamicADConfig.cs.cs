/*
 * Builds, for each scene name, the list of advertisement slots described by the SceneDynamicAD
 * table, and returns them by scene. ReadConfigTxt is registered through RegisterFile. It parses
 * each row's adInfos cell into SingleAD entries and stores the row in configs under its sceneName.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using LuaInterface;


public class SingleAD
{
    public string node;
    public string texture;
    /// <summary>
    /// True when the third part of an adInfos entry parses to a nonzero number.
    /// </summary>
    public bool flag;
}

public class SceneDynamicADData
{
	public string name;
	public List<SingleAD> ADs = new List<SingleAD>();
}

public class SceneDynamicADConfig : ConfigBase
{
    string name = "SceneDynamicAD";

    Dictionary<string, SceneDynamicADData> configs = new Dictionary<string, SceneDynamicADData>();
    public SceneDynamicADConfig()
    {
        RegisterFile(name, this.ReadConfigTxt);
    }

	void ReadConfigTxt(string text)
	{
		// Empty text returns before Clear, so the scenes loaded earlier stay in place.
		if (string.IsNullOrEmpty(text))
		{
			return;
		}

		configs.Clear();


		string[] list = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
		if (list.Length <= 1)
		{
			Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
			return;
		}

		string[] propertys = list[0].Split(new string[] { "\t" }, StringSplitOptions.None);


		for (int i = 1, max = list.Length; i < max; ++i)
		{
			// 空行，略过
			if (string.IsNullOrEmpty(list[i]))
			{
				continue;
			}

			string[] nodes = list[i].Split(new string[] { "\t" }, StringSplitOptions.None);

			// 允许switch生效
			bool switchFlag = true;
			// fill data
			SceneDynamicADData cfg = new SceneDynamicADData();
			for (int j = 0, nmax = Math.Min(nodes.Length, propertys.Length); j < nmax; ++j)
			{
				string valueKey = propertys[j];
				string value = nodes[j];

				uint tempUint = 0;
				if (valueKey == "switch" && value == "#")
				{
					switchFlag = false;
					break;
				}
				else if (valueKey == "sceneName")
				{
					cfg.name = value;
				}
                else if (valueKey == "adInfos" && !string.IsNullOrEmpty(value))
                {
                    // The format is "node:texture:flag" entries joined by '|'. For example,
                    // "door:tex_a:1|wall:tex_b:0" gives two ads, flagged true then false. Entries
                    // that don't have exactly three parts are skipped.
                    string[] adInfos = value.Split('|');
                    foreach (var adInfo in adInfos)
                    {
                        string[] infos = adInfo.Split(':');
                        if (infos.Length == 3)
                        {
                            var ad = new SingleAD();
                            ad.node = infos[0];
                            ad.texture = infos[1];
                            // An unparsable flag sets tempUint to 0, so the flag becomes false.
                            UInt32.TryParse(infos[2], out tempUint);
                            ad.flag = tempUint == 0 ? false : true;
                            cfg.ADs.Add(ad);
                        }
                    }
                }
			}

			if (switchFlag)
			{
				// A second row with the same scene name makes Add throw ArgumentException.
				configs.Add(cfg.name, cfg);
			}
		}
	}

    public SceneDynamicADData GetSceneDynamicADDataByScene(string scene)
    {
        SceneDynamicADData config = null;
        if (!configs.TryGetValue(scene, out config))
        {
            // A missing scene logs a warning, and the method returns null.
            Debug.LogWarningFormat("no SceneDynamicADData at Scene {0} !!!", scene);
        }
        return config;
    }
}
