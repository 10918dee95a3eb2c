/*
 * Three tables are registered, and each has its own reader. Each reader empties its dictionary and
 * refills it by id, so every table reloads on its own. GetShareInfo goes from a share to its text
 * for one platform. It picks id0..id3 of the ShareBase by the eSharePlat value, then looks that id
 * up among the ShareInfo rows. GetShareResRandom picks one of the share's res_id values at random
 * and looks it up among the ShareRes rows. Each lookup returns null when an id is missing, and
 * callers must check for that.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The share settings: each share (ShareBase) names its pictures (ShareRes) and, per platform
/// (id0..id3 by SDKManager.eSharePlat value), the text and links it sends (ShareInfo).
/// </summary>
public class ShareConfig : ConfigBase
{
    /// <summary>
    /// All three dictionaries are keyed by the row id. When two rows share an id, the later row
    /// wins.
    /// </summary>
    private Dictionary<uint, ShareBase> shareBases = new Dictionary<uint, ShareBase>();
    private Dictionary<uint, ShareInfo> shareInfos = new Dictionary<uint, ShareInfo>();
    private Dictionary<uint, ShareRes> shareRes = new Dictionary<uint, ShareRes>();

    public ShareConfig()
    {
        RegisterFile("ShareBase", ReadShareBase);
        RegisterFile("ShareInfo", ReadShareInfo);
        RegisterFile("ShareRes", ReadShareRes);
    }

    /// <summary>
    /// res_id is "id&amp;id".
    /// </summary>
    void ReadShareBase(string text)
    {
        shareBases.Clear();
        foreach (TabRow row in TabRow.Read("ShareBase", text))
        {
            ShareBase data = new ShareBase();
            data.id = row.UInt("id");
            data.type = row.UInt("type");
            // For example, "3&8" gives the array {3, 8}.
            data.res_id = row.UInts("res_id").ToArray();
            data.id0 = row.UInt("id0");
            data.id1 = row.UInt("id1");
            data.id2 = row.UInt("id2");
            data.id3 = row.UInt("id3");
            shareBases[data.id] = data;
        }
    }

    void ReadShareInfo(string text)
    {
        shareInfos.Clear();
        foreach (TabRow row in TabRow.Read("ShareInfo", text))
        {
            ShareInfo data = new ShareInfo();
            data.id = row.UInt("id");
            data.type = row.UInt("type");
            data.flag = row.UInt("flag");
            // The action column is read as unsigned and then stored as an int.
            data.action = (int)row.UInt("action");
            data.tag = row.UInt("tag");
            data.title = row.Str("title");
            data.desc = row.Str("desc");
            data.icon = row.Str("icon");
            data.preview = row.Str("preview");
            data.ext = row.Str("ext");
            data.url = row.Str("url");
            shareInfos[data.id] = data;
        }
    }

    /// <summary>
    /// position is "x,y,z".
    /// </summary>
    void ReadShareRes(string text)
    {
        shareRes.Clear();
        foreach (TabRow row in TabRow.Read("ShareRes", text))
        {
            ShareRes data = new ShareRes();
            data.id = row.UInt("id");
            data.picAtlas = row.Str("pic_atlas");
            data.pic = row.Str("pic");
            data.fontAtlas = row.Str("font_atlas");
            data.fontPic = row.Str("font_pic");
            string[] xyz = row.Str("position").Split(',');
            // The position is set only when there are exactly three parts. Otherwise it keeps the
            // value ShareRes starts with.
            if (xyz.Length == 3)
            {
                // The invariant culture makes "1.5" read the same under any device locale. A part
                // that is not a number throws and stops the table read.
                data.position = new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture),
                    float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture));
            }
            shareRes[data.id] = data;
        }
    }

    public ShareBase GetShareBase(uint id)
    {
        ShareBase data;
        shareBases.TryGetValue(id, out data);
        return data;
    }

    /// <summary>
    /// The share's text for a platform; null when the share or its text is missing.
    /// </summary>
    public ShareInfo GetShareInfo(uint id, SDKManager.eSharePlat plat)
    {
        ShareBase data = GetShareBase(id);
        if (data == null)
        {
            return null;
        }
        // The array order matches the eSharePlat values 0 to 3. For example, WechatScene_Session
        // (2) picks id2.
        uint[] ids = { data.id0, data.id1, data.id2, data.id3 };
        int index = (int)plat;
        // This guards against an eSharePlat value cast from a number outside 0 to 3.
        if (index < 0 || index >= ids.Length)
        {
            return null;
        }
        ShareInfo info;
        // If the chosen id has no ShareInfo row, info stays null.
        shareInfos.TryGetValue(ids[index], out info);
        return info;
    }

    /// <summary>
    /// One of the share's pictures, drawn at random; null when it has none.
    /// </summary>
    public ShareRes GetShareResRandom(uint shareid)
    {
        ShareBase data = GetShareBase(shareid);
        if (data == null || data.res_id == null || data.res_id.Length == 0)
        {
            return null;
        }
        ShareRes res;
        // The upper bound of Random.Range for ints is exclusive, so the index runs from 0 to
        // Length - 1. With {3, 8}, each id is drawn about half the time.
        shareRes.TryGetValue(data.res_id[Random.Range(0, data.res_id.Length)], out res);
        return res;
    }
}
