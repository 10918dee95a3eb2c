using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Screenshots: what a camera sees as a texture, or the screen (or a part of it) saved as a PNG file under the
/// persistent data path for sharing.
/// </summary>
public static class ScreenShotUtil
{
    public const string SCREENSHOT_FILE = "screenshot.png";
    public const string AREA_SCREENSHOT_FILE = "screenshot_area.png";

    /// <summary>
    /// What the camera sees, as a texture of the camera's pixel size.
    /// </summary>
    public static Texture2D Screenshot(Camera camera)
    {
        Texture2D tex = new Texture2D(camera.pixelWidth, camera.pixelHeight);
        tex.ReadPixels(new Rect(0, 0, camera.pixelWidth, camera.pixelHeight), 0, 0);
        tex.Apply();
        return tex;
    }

    /// <summary>
    /// Saves the whole screen once the frame is drawn; the callback gets the file's path.
    /// </summary>
    public static void Screenshot(Action<string> callback)
    {
        MonoSingleton<EngineFramework>.Instance.StartCoroutine(ScreenshotAtEndOfFrame(callback));
    }

    static IEnumerator ScreenshotAtEndOfFrame(Action<string> callback)
    {
        yield return new WaitForEndOfFrame();
        Texture2D tex = new Texture2D(Screen.width, Screen.height);
        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        tex.Apply();
        callback(Save(tex, SCREENSHOT_FILE));
    }

    /// <summary>
    /// Saves the part (left, top, w, h) of a view of viewWidth x viewHeight, measured from the view's top left,
    /// scaled to the camera's pixels; returns the file's path.
    /// </summary>
    public static string ScreenshotAndSave(Camera camera, float left, float top, float w, float h, int viewWidth, int viewHeight)
    {
        float scaleX = (float)camera.pixelWidth / viewWidth;
        float scaleY = (float)camera.pixelHeight / viewHeight;
        // Pixels are read from the bottom left.
        Rect area = new Rect(left * scaleX, (viewHeight - top - h) * scaleY, w * scaleX, h * scaleY);
        Texture2D tex = new Texture2D((int)area.width, (int)area.height);
        tex.ReadPixels(area, 0, 0);
        tex.Apply();
        return Save(tex, AREA_SCREENSHOT_FILE);
    }

    static string Save(Texture2D tex, string fileName)
    {
        string path = Path.Combine(Application.persistentDataPath, fileName);
        File.WriteAllBytes(path, tex.EncodeToPNG());
        return path;
    }
}
