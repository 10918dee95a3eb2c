using System;
using System.IO;
using UnityEngine;

public enum LOGIN_TYPE_US
{
    GUEST,
    FACEBOOK,
}

/// <summary>
/// The overseas login's account kind and its Facebook sharing, which goes through the Android side.
/// </summary>
public class USSDKManager : MonoSingleton<USSDKManager>
{
    public LOGIN_TYPE_US loginTypeUs = LOGIN_TYPE_US.GUEST;
    // Lua's handler of a share's end.
    public Action onShareDelg;

    /// <summary>
    /// Saves the picture and hands its path to Facebook's photo share; only a Facebook login shares.
    /// </summary>
    public void FbShareLocalPic(Texture2D tex)
    {
        if (loginTypeUs != LOGIN_TYPE_US.FACEBOOK)
        {
            Debug.Log("Not a Facebook login: nothing shared");
            return;
        }
        string path = Path.Combine(Application.persistentDataPath, "fb_share.png");
        File.WriteAllBytes(path, tex.EncodeToPNG());
        AndroidAgent.FBShareInfo(path);
    }
}
