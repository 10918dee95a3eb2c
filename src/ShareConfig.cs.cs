/*
 * Plain data holders for sharing: ShareRes for share images and their position, ShareInfo for
 * share content, and ShareBase for an id, a type and a list of resource ids. Each overrides
 * ToString to print its fields for logging.
 */
using UnityEngine;
using LuaInterface;


//分享资源
public class ShareRes {
    public uint     id;
    public string   picAtlas;
    public string   pic;
    public string   fontAtlas;
    public string   fontPic;
    public Vector3  position;

    public override string ToString() 
    {
        return string.Format("[shareRes] id:{0},pic:{1} > {2},fontPic:{3} > {4},position:{5}",
            id,picAtlas,pic,fontAtlas,fontPic,position);
    }
}

//分享配置
public class ShareInfo
{
    public uint     id;
    public uint     type;
    public uint     flag;
    public int      action;
    public uint     tag;
    public string   title;
    public string   desc;
    public string   icon;
    public string   preview;
    public string   ext;
    public string   url;

    public override string ToString() 
    {
        // Uses "\n\r" as the line break inside the message.
        return string.Format("[ShareInfo] id:{0},type:{1},flag:{2},action:{3},\n\rtag:{4},title:{5},ext:{6},\n\ricon:{7},preview:{8},\n\rurl:{9},\n\r,desc:{10}",
            id,type,flag,action,tag,title,ext,icon,preview,url,desc);
    }
}

public class ShareBase {
    public uint id;
    public uint type;
    public uint[] res_id;
    public uint id0;
    public uint id1;
    public uint id2;
    public uint id3;
    public override string ToString() {
        System.Text.StringBuilder info=new System.Text.StringBuilder();
        // A null res_id prints as an empty list; {3,7} prints as "3 7 " with a trailing space.
        if(res_id!=null){
            for(int i=0;i<res_id.Length;++i){
                info.AppendFormat("{0} ",res_id[i]);
            }
        }
        return string.Format("[ShareBase] id:{0},type:{1},res_id:{2},id0:{3},id1:{4},id2:{5},id3:{6}",
            id,type,info.ToString(),id0,id1,id2,id3);
    }
}
