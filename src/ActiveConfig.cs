/*
 * Holds operating-activity entries keyed by trigger ID and activity script entries keyed by script
 * ID. The Init methods fill both from lists, and the lookup methods or the raw dictionaries read
 * them back. Initializing scripts also asks the CDNActiveFileManager singleton to download each
 * script's image. The Init methods only add, so entries from earlier calls stay and later
 * duplicates are ignored.
 */
using System;
using System.Collections.Generic;
using telnorix.proto.msg;
/// <summary>
/// 运营活动
/// </summary>
public class ActiveConfig
{
    private uint count;

    private string name = "OperatingActivity";

    private string name_script = "OperatingActivityScript";

    private Dictionary<uint, OperatingActivityConfig> configs = new Dictionary<uint, OperatingActivityConfig>();

    private Dictionary<uint, OperatingActivityScriptConfig> configssub = new Dictionary<uint, OperatingActivityScriptConfig>();

    public ActiveConfig()
    {
    }

    public Dictionary<uint, OperatingActivityConfig> GetConfig()
    {
        return configs;
    }

    /// <summary>
    /// 根据触发ID获取该运营活动一些常规信息
    /// </summary>
    /// <param name="id">触发ID</param>
    /// <returns>运营活动对象</returns>
    public OperatingActivityConfig GetInfoById(uint id)
    {
        // A missing ID is logged with the config file name and returns null, so callers must check
        // for null.
        if (configs.ContainsKey(id))
        {
            return configs[id];
        }
        else
        {
            string str = String.Format("{0}.xml 没有找到 ID={1}", name, id);
            Debugger.Log(str);
            return null;
        }
    }

    public Dictionary<uint, OperatingActivityScriptConfig> GetConfigSub()
    {
        return configssub;
    }

    /// <summary>
    /// 根据剧本ID获取剧本详情
    /// </summary>
    /// <param name="script_id">剧本ID</param>
    /// <returns></returns>
    public OperatingActivityScriptConfig GetConfigById(uint script_id)
    {
        // Unlike GetInfoById, a missing script ID returns null without logging anything.
        if (configssub.ContainsKey(script_id))
        {
            return configssub[script_id];
        }
        return null;
    }

    public void InitActivesConfig(List<OperatingActivityConfig> actives)
    {
        for (int i = 0; i < actives.Count; i++)
        {
            OperatingActivityConfig act = actives[i];
            // The first entry with a given id wins, and later duplicates in the same or a later
            // call are dropped.
            if (!configs.ContainsKey(act.id))
            {
                configs.Add(act.id, act);
            }
        }
    }

    public void InitActivesScriptConfig(List<OperatingActivityScriptConfig> scripts)
    {
        for (int i = 0; i < scripts.Count; i++)
        {
            OperatingActivityScriptConfig info = scripts[i];
            // Builds a fresh object and fills its info list element by element, so the stored
            // entry does not share the source object or its info list.
            OperatingActivityScriptConfig helper = new OperatingActivityScriptConfig();
            helper.script = info.script;
            helper.instruction = info.instruction;
            helper.image = info.image;
            helper.out_link = info.out_link;
            for (int j = 0; j < info.info.Count; j++)
            {
                helper.info.Add(info.info[j]);
            }
            if (!configssub.ContainsKey(helper.script))
            {
                configssub.Add(helper.script, helper);
            }

            // 根据剧本配置下载cdn的图片资源
            if (!string.IsNullOrEmpty(helper.image))
            {
                DownLoadFile(helper.image);
            }
        }
    }

    private void DownLoadFile(string path)
    {
        Singleton<CDNActiveFileManager>.Instance.DownLoadFile(path);
    }
}
