/*
 * Loads the SceneInfo table into a public list of scene id, name and icon records, and looks
 * scenes up by id. The constructor picks the parser from GlobalConst.IS_READ_TXT_CONFIG: false
 * registers the XML reader ParseFile, and true registers the tab-separated ParseFile_txt. Both
 * fill the same SceneData shape, so GetSceneByID works the same whichever source was read.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System;
using LuaInterface;


public class SceneData {

    public uint id;
	public string name;
    public string icon;

}
public class SceneInfoConfig :ConfigBase {

    public List<SceneData> SceneInfos = new List<SceneData>();
    string name = "SceneInfo";

    public SceneInfoConfig()
    {
        if (!GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile(name, this.ParseFile);
        }
        else {
            RegisterFile(name, this.ParseFile_txt);
        }
    }

   void ParseFile(string text) {

        SceneInfos.Clear();
		XmlDocument xmlDoc = CommonFunction.LoadXmlConfig(name, text);

        // Expects a root element named Data. Each child is one scene, and that child's own
        // elements are the fields.
        XmlNodeList nodelist = xmlDoc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xe in nodelist)//遍历所有子节点  
        {
            // Children that CommonFunction.IsCommented flags are left out entirely.
            if (CommonFunction.IsCommented(xe))
            {
                continue;
            }

            SceneData data = new SceneData();
            foreach (XmlElement xe0 in xe)
            {
                uint c;
                if (xe0.Name == "id")
                {
                    // A non-numeric id makes TryParse set c to 0, so the scene gets id 0.
                    UInt32.TryParse(xe0.InnerText, out c);
                    data.id = c;
                }

                else if (xe0.Name == "name")
                    data.name = xe0.InnerText;
                else if (xe0.Name == "icon")
                    data.icon = xe0.InnerText;
            }
            SceneInfos.Add(data);
        }
    }

	[NoToLua]
	void ParseFile_txt(string text)
	{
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
			SceneData cfg = new SceneData();
			for (int j = 0, nmax = Math.Min(nodes.Length, propertys.Length); j < nmax; ++j)
			{
				string valueKey = propertys[j];
				string value = nodes[j];

				if (valueKey == "switch" && value == "#")
				{
					switchFlag = false;
					break;
				}
				else if (valueKey == "id")
				{
					// Parses straight into the field, so a failed parse writes 0.
					UInt32.TryParse(value, out cfg.id);
				}
				else if (valueKey == "name")
				{
					cfg.name = value;
				}
				else if (valueKey == "icon")
				{
					cfg.icon = value;
				}
			}

			if (switchFlag)
			{
				SceneInfos.Add(cfg);
			}
		}
	}

    public SceneData GetSceneByID(uint id)
    {
        CheckState();
        // A linear search that returns the first scene with a matching id, or null if none
        // matches.
        return SceneInfos.Find(x => id == x.id);
    }
}
