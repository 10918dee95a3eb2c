/*
 * Plain data holders for equipment: EquipmentBaseDataConfig keeps one level's name, icon,
 * requirements, prices and extra attributes, and EquipmentLvDataConfig groups those per-level
 * entries under an id.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipmentBaseDataConfig
{
    /// <summary>
    /// An attribute type missing from addn_attr reads as 0, the same as one configured as 0.
    /// </summary>
    public uint GetAddnAttr(uint id)
    {
        if (addn_attr.ContainsKey(id))
        {
            return addn_attr[id];
        }
        return 0;
    }

    public string name;		//品质名称：[i]中文(仅策策划看，程序不可用代码读取，程序通过等级ID可用代码读取到中文)
    public string icon;		//图片资源文件：[s]图片资源文件 (暂时无限制，紫色、橙色、红色图片需要不同)

    public Dictionary<uint, uint> addn_attr = new Dictionary<uint, uint>();//类型:value 类型1：小兵死亡额外获得水晶增加 2：塔死亡额外获得水晶增加 3：塔死亡额外获得经验增加(建议道具属性配为＋10%) 4：接受治疗增加 5：少扣血
    
    public uint require_level;				//使用需求等级

    public uint sacrifice_consume;			//献祭需求消费的金额

    public uint sell_price;				    //出售后获得的金额，类型:value
}

public class EquipmentLvDataConfig
{
    public uint id;
    public Dictionary<uint, EquipmentBaseDataConfig> lvData = new Dictionary<uint, EquipmentBaseDataConfig>();
}
