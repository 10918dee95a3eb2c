/*
 * Holds the entertainment config list handed to InitConfig, which sorts it in place by ascending
 * sequence, so the caller's list is reordered too; GetAllConfig returns it, logging an error and
 * returning null if InitConfig has not run.
 */
using UnityEngine;

using System.Collections.Generic;
using telnorix.proto.msg;


public class EntertainmentCConfig : ConfigBase
{
    List<EntertainmentConfig> allConfigs;

	public EntertainmentCConfig()
	{

	}

    public void InitConfig(List<EntertainmentConfig> configs)
    {
        allConfigs = configs;
        allConfigs.Sort((a, b) => { return a.sequence.CompareTo(b.sequence); });
    }

    public List<EntertainmentConfig> GetAllConfig()
    {
        if (allConfigs == null)
        {
            Debug.LogError("EntertainmentConfig 未初始化");
        }
        return allConfigs;
    }
}
