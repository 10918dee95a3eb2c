/*
 * Plain record of one login pop-up entry, with a short text form for logs that omits the times,
 * and a conversion to a Lua table.
 */
using LuaInterface;

public class LoginPushPopData
{
    public uint id;
    public string start_time;
    public string end_time;
    public string picture;
    public uint linkType;
    public string link;

    public override string ToString()
    {
        return string.Format("Id: {0}, Picture: {1}, LinkType: {2}, Link: {3}", id, picture, linkType, link);
    }

    public LuaTable GetLuaTable()
    {
        return LuaTool.GetLuaTable(this);
    }
}
