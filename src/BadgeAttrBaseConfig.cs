/*
 * Plain record of a badge entry: id, level, one uint pair and an attribute map.
 */
using System.Collections.Generic;

public class BadgeAttrBaseConfig{
    public uint id;
    public KeyValuePair<uint ,uint> specAttr;
    public uint level;
    public Dictionary<uint, uint> addAttr = new Dictionary<uint, uint>();

    public BadgeAttrBaseConfig(){
    }
}
