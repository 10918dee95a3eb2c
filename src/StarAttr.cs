/*
 * Holds one star entry's consume and attribute tables, keyed and valued by unsigned integers.
 */
using System;
using System.Collections.Generic;

public class StarAttr
{
    public int id;

    public int star;

    public Dictionary<UInt32, UInt32> consume = new Dictionary<uint, uint>();

    public Dictionary<UInt32, UInt32> attrs = new Dictionary<uint, uint>();

    public StarAttr()
    {

    }

    /// <summary>
    /// An id absent from attrs yields 0 instead of throwing.
    /// </summary>
    public UInt32 GetAttrValue(UInt32 id)
    {
        if (attrs.ContainsKey(id))
        {
            return attrs[id];
        }
        else
        {
            return 0;
        }
    }
}
