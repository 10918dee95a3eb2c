using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The share settings: each share (ShareBase) names its pictures (ShareRes) and, per platform
/// (id0..id3 by SDKManager.eSharePlat value), the text and links it sends (ShareInfo).
/// </summary>
public class ShareConfig : ConfigBase
{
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
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows("ShareBase", text))
        {
            ShareBase data = new ShareBase();
            data.id = CommonFunction.GetUInt(row, "id");
            data.type = CommonFunction.GetUInt(row, "type");
            string res = CommonFunction.GetText(row, "res_id");
            if (res != string.Empty)
            {
                string[] ids = res.Split('&');
                data.res_id = new uint[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                    data.res_id[i] = uint.Parse(ids[i]);
            }
            data.id0 = CommonFunction.GetUInt(row, "id0");
            data.id1 = CommonFunction.GetUInt(row, "id1");
            data.id2 = CommonFunction.GetUInt(row, "id2");
            data.id3 = CommonFunction.GetUInt(row, "id3");
            shareBases[data.id] = data;
        }
    }

    void ReadShareInfo(string text)
    {
        shareInfos.Clear();
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows("ShareInfo", text))
        {
            ShareInfo data = new ShareInfo();
            data.id = CommonFunction.GetUInt(row, "id");
            data.type = CommonFunction.GetUInt(row, "type");
            data.flag = CommonFunction.GetUInt(row, "flag");
            data.action = (int)CommonFunction.GetUInt(row, "action");
            data.tag = CommonFunction.GetUInt(row, "tag");
            data.title = CommonFunction.GetText(row, "title");
            data.desc = CommonFunction.GetText(row, "desc");
            data.icon = CommonFunction.GetText(row, "icon");
            data.preview = CommonFunction.GetText(row, "preview");
            data.ext = CommonFunction.GetText(row, "ext");
            data.url = CommonFunction.GetText(row, "url");
            shareInfos[data.id] = data;
        }
    }

    /// <summary>
    /// position is "x,y,z".
    /// </summary>
    void ReadShareRes(string text)
    {
        shareRes.Clear();
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows("ShareRes", text))
        {
            ShareRes data = new ShareRes();
            data.id = CommonFunction.GetUInt(row, "id");
            data.picAtlas = CommonFunction.GetText(row, "pic_atlas");
            data.pic = CommonFunction.GetText(row, "pic");
            data.fontAtlas = CommonFunction.GetText(row, "font_atlas");
            data.fontPic = CommonFunction.GetText(row, "font_pic");
            string[] xyz = CommonFunction.GetText(row, "position").Split(',');
            if (xyz.Length == 3)
            {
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
            return null;
        uint[] ids = { data.id0, data.id1, data.id2, data.id3 };
        int index = (int)plat;
        if (index < 0 || index >= ids.Length)
            return null;
        ShareInfo info;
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
            return null;
        ShareRes res;
        shareRes.TryGetValue(data.res_id[Random.Range(0, data.res_id.Length)], out res);
        return res;
    }
}
