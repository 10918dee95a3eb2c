/*
 * Caches CDN files in a per-platform CDN/PushPop folder under persistent data and loads them back
 * as textures. DownLoadFile marks a URL's file as wanted and starts a download coroutine on
 * EngineFramework only when the file is not yet on disk. LoadTexture loads a cached file through
 * WWW and passes the texture, or null, to a callback. ClearCache removes every file in the folder
 * that was not marked since the previous clear and then resets the marks, so callers must mark
 * wanted files again before the next clear.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CDNPushPopFileManager : Singleton<CDNPushPopFileManager> {
    string cdnFolder = string.Empty;
    /// <summary>
    /// Paths marked as wanted by DownLoadFile; these are the only files ClearCache leaves in the
    /// folder.
    /// </summary>
    HashSet<string> filesSet = new HashSet<string>();

    public CDNPushPopFileManager()
    {
    }

    public string CDNFolder {
        get {
            // The folder path is built and created on first use, then reused.
            if (string.IsNullOrEmpty(cdnFolder))
            {
                string _folder = string.Format("{0}/{1}/{2}", GlobalConst.PersistentDataPath, GlobalConst.GamePlatPath, "CDN/PushPop");
                if (!Directory.Exists(_folder))
                {
                    Directory.CreateDirectory(_folder);
                }
                cdnFolder = _folder;
            }
            return cdnFolder;
        }
    }

    private string CDNFile(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return null;
        }

        // The cache name is the URL's final segment, so two URLs with the same file name map to
        // one file. Null or empty URLs map to null.
        string _name = Path.GetFileName(url);
        return string.Format("{0}/{1}", CDNFolder, _name);
    }

    public void DownLoadFile(string url)
    {
        string _file = CDNFile(url);
        // Marking happens whether or not the file exists, so already cached files survive
        // ClearCache.
        filesSet.Add(_file);

        if (!File.Exists(_file))
        {
            EngineFramework.Instance.StartCoroutine(DownLoad(url));
        }
    }

    private IEnumerator DownLoad(string url)
    {
        string file = CDNFile(url);
        // 已经下载完的文件
        if (File.Exists(file))
        {
            yield break;
        }

        HttpHelper helper = new HttpHelper(null);

        HttpHelper.AsyncOp op = helper.GetResponseBufferAsync(url);
        // Waits frame by frame for the request. The buffer is written only when no error is
        // reported; failures are just logged.
        while (!op.IsCompleted)
        {
            yield return null;
        }

        // 下载成功 文件落地
        if (string.IsNullOrEmpty(op.Error))
        {
            File.WriteAllBytes(file, op.Buffer);
        }
        else
        {
            Debug.LogErrorFormat("CDNPushPopFileManager : {0} => {1}", url, op.Error);
        }
    }

    // 清理缓存文件
    public void ClearCache()
    {
        LinkedList<string> _deletes = new LinkedList<string>();

        // 检测并删除之前的图片
        string[] _files = Directory.GetFiles(CDNFolder);
        for (int i = 0; i < _files.Length; ++i)
        {
            // Passing the listed path through CDNFile yields the same folder/name string that was
            // marked. Example: if x.png is marked and the folder holds x.png and y.png, only y.png
            // is deleted.
            if (!filesSet.Contains(CDNFile(_files[i])))
            {
                _deletes.AddLast(_files[i]);
            }
        }


        // 删除文件(从尾部删除)
        while (_deletes.Count > 0)
        {
            LinkedListNode<string> _node = _deletes.Last;
            _deletes.RemoveLast();

            if (_node == null || string.IsNullOrEmpty(_node.Value)) { continue; }

            File.Delete(_node.Value);
        }

        filesSet.Clear();
    }

    public void LoadTexture(string url, System.Action<Texture> callBack)
    {
        string _file = CDNFile(url);
        // 该文件并不存在
        if (!File.Exists(_file))
        {
            Debug.LogWarning("Not File, CDN url : " + url);
            if (callBack != null)
            {
                callBack.Invoke(null);
            }
            return;
        }
        // 加载
        EngineFramework.Instance.StartCoroutine(LoadFile(url, callBack));
    }

    private IEnumerator LoadFile(string url, System.Action<Texture> callBack)
    {
        string file = CDNFile(url);
        // 该文件并不存在
        if (!File.Exists(file))
        {
            if (callBack != null)
            {
                callBack.Invoke(null);
            }
            yield break;
        }

        // 作为贴图加载
        using (WWW www = new WWW("file:///" + file))
        {
            yield return www;

            bool _bError = !string.IsNullOrEmpty(www.error);

            if (_bError)
            {
                Debug.LogError(www.error);
            }

            if (callBack != null)
            {
                callBack.Invoke(_bError ? null : www.textureNonReadable);
            }
        }
    }
}
