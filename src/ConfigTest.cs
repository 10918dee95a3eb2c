/*
 * A debug component that polls the keyboard every frame in Update and maps keys to config actions:
 * L loads everything, P, C, H and M queue asynchronous parsing of the Pre, Common, Hall and Match
 * groups, G clears the loader's config cache and then unloads unused Unity assets, and O writes a
 * memory usage report to a text file. OnGUI1 lays out a small window with buttons for the load and
 * four parse actions.
 */
using UnityEngine;
using telnorix.proto.msg;

public class ConfigTest : MonoBehaviour
{
    private const float WIN_WIDTH = 200f;
    private const float WIN_HEIGHT = 100f; //打印窗口的尺寸

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.L))
        {
            ConfigManager.Instance.LoadAll();
        }
        if (Input.GetKeyDown(KeyCode.P))
        {
            ConfigManager.Instance.QueueParseGroupAsync(EnumConfigGroup.Pre);
        }
        if (Input.GetKeyDown(KeyCode.C))
        {
            ConfigManager.Instance.QueueParseGroupAsync(EnumConfigGroup.Common);
        }
        if (Input.GetKeyDown(KeyCode.H))
        {
            ConfigManager.Instance.QueueParseGroupAsync(EnumConfigGroup.Hall);
        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            ConfigManager.Instance.QueueParseGroupAsync(EnumConfigGroup.Match);
        }
        if (Input.GetKeyDown(KeyCode.G))
        {
            Loader.CLoaderHelper.Instance.ClearConfigCache(false, false);
            Resources.UnloadUnusedAssets();
        }
        if (Input.GetKeyDown(KeyCode.O))
        {
            // The report goes to ConfigMemory.txt under Application.persistentDataPath, the
            // per-application writable folder Unity provides.
            System.IO.FileStream fs = new System.IO.FileStream(Application.persistentDataPath + "/ConfigMemory.txt", System.IO.FileMode.OpenOrCreate);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            ConfigManager.Instance.PrintMemoryUsage(sw);
            // The writer is flushed first so its buffered text reaches fs before fs itself is
            // flushed.
            sw.Flush();
            fs.Flush();
        }
    }

    private void OnGUI1()
    {
        // 计算打印窗口应该出现的位置
        float sx = Screen.width - WIN_WIDTH;
        float sy = 0;

        // Window id 0 is pinned to the top right: on a 1920-pixel-wide screen sx is 1920 - 200 =
        // 1720, so the 200 by 100 window ends exactly at the right edge.
        GUILayout.Window(0, new Rect(sx, sy, WIN_WIDTH, WIN_HEIGHT), (int id) =>
        {
            if (GUILayout.Button("LoadAll"))
            {
                ConfigManager.Instance.LoadAll();
            }
            if (GUILayout.Button("ParsePre"))
            {
                ConfigManager.Instance.QueueParseGroupAsync(EnumConfigGroup.Pre);
            }
            if (GUILayout.Button("ParseCommon"))
            {
                ConfigManager.Instance.QueueParseGroupAsync(EnumConfigGroup.Common);
            }
            if (GUILayout.Button("ParseHall"))
            {
                ConfigManager.Instance.QueueParseGroupAsync(EnumConfigGroup.Hall);
            }
            if (GUILayout.Button("ParseMatch"))
            {
                ConfigManager.Instance.QueueParseGroupAsync(EnumConfigGroup.Match);
            }
        }, "TestScene");
    }
}
