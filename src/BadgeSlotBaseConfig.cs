/*
 * Plain record of one badge slot: category, required level, layout position and unlock cost.
 */
using telnorix.proto.msg;

public class BadgeSlotBaseConfig
{
    public uint id;
    public string name;
    public BadgeCG category;
    public uint requireLevel;
    public float layoutPosx;
    public float layoutPosy;
    public uint unlockCostGoodsId;
    public uint unlockCostGoodsNum;

    public BadgeSlotBaseConfig() { }
}
