/*
 * Plain data for a map group, holding its texts, one attribute and its member ids.
 */
using System.Collections.Generic;
using IM;


public class MapGroupData
{
    public uint id;
    public string groupName;
    public string describe;
    public uint attrID;
    public uint attrNum;
    public List<uint> groupIDs = new List<uint>();
}
