/*
 * Runs the load-then-parse cycle for config modules. A subclass registers each file with a text or
 * byte callback. Load reads every file's raw content through the assigned loader, and Parse or
 * ParseCo passes that content to the callbacks in registration order. Parsing calls Load first if
 * the state is still Initial, and it marks the module Parsed once every file has been tried.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Debug = UnityEngine.Debug;

/// <summary>
/// 数据信息基类 ，存储配置内容的数据
/// </summary>
public abstract class ItemBase
{
    public int ID;

    protected ItemBase()
    {
    }
}

/// <summary>
/// 配置信息基类
/// </summary>
public abstract class ConfigBase
{
    /// <summary>
    /// 配置解析状态
    /// </summary>
    enum State
    {
        Initial,
        Loaded,
        Parsed,
    }

    private State state;
    /// <summary>
    /// Counts files read by Load. Only ResetState clears it, and Load sets Loaded only when it
    /// equals the number of registered files.
    /// </summary>
    private int _loadedCount;

    /// <summary>
    /// A file is parsed.
    /// </summary>
    public Action onFileParsed;

    public IConfigLoader loader;

    public bool isReady
    {
        get { return state == State.Parsed; }
    }

    public int fileCount
    {
        get { return _fileinfos.Count; }
    }

    /// <summary>
    /// Sums the bytes the current thread allocated inside each file's callback, and restarts from
    /// zero on every parse pass.
    /// </summary>
    public int memorySize { get; private set; }

    public interface IConfigLoader
    {
        string LoadText(string file);

        byte[] LoadBytes(string file); //bytes
        void Clear();
    }

    public void ResetState()
    {
        state = State.Initial;
        _loadedCount = 0;
    }

    /// <summary>
    /// Reads files in registration order. If the loader throws, Load stops at that file and the
    /// state stays as it was.
    /// </summary>
    public void Load()
    {
        for (int i = 0; i < _fileinfos.Count; i++)
        {
            var kv = _fileinfos[i];
            var fileinfo = kv.Value;
            fileinfo.Load(this.loader, kv.Key);
            ++_loadedCount;
        }

        if (_loadedCount == _fileinfos.Count)
            state = State.Loaded;
    }

    public IEnumerator ParseCo()
    {
        if (state == State.Initial)
        {
            var watchLoad = Stopwatch.StartNew();
            Load();
            watchLoad.Stop();
            Debug.LogFormat("Auto load module {0} when parsing. Cost time:{1} (Coroutine)", GetType().ToString(),
                watchLoad.Elapsed);
        }

        memorySize = 0;
        for (int i = 0; i < _fileinfos.Count; i++)
        {
            var kv = _fileinfos[i];

            var filename = kv.Key;
            var fileinfo = _fileinfos[i].Value;

            // As in Parse, a failing table is logged and the module goes on.
            var memoryBefore = GC.GetAllocatedBytesForCurrentThread();
            try
            {
                fileinfo.Parse();
            }
            catch (Exception exception)
            {
                Debug.LogError(exception);
            }
            // For example, if 1000 bytes were allocated before the callback and 5200 after, this
            // adds 4200.
            memorySize += (int)(GC.GetAllocatedBytesForCurrentThread() - memoryBefore);

            if (onFileParsed != null)
                onFileParsed();
            // Yields after each file, so a Unity coroutine spreads parsing over frames. The
            // measured span covers only the callback, not the wait.
            yield return null;
        }

        // This is set even when some callbacks threw, so isReady reports a finished pass, not
        // error-free data.
        state = State.Parsed;
    }

    /// <summary>
    /// Matches ParseCo but runs without yielding. It is virtual so a subclass can extend it, and it
    /// calls onFileParsed once per file, whether the file failed or not.
    /// </summary>
    public virtual void Parse()
    {
        // In the Loaded or Parsed state nothing is reloaded, so a second Parse finds the content
        // already cleared and runs no callbacks.
        if (state == State.Initial)
        {
            var watchLoad = Stopwatch.StartNew();
            Load();
            watchLoad.Stop();
            Debug.LogFormat("Auto load module {0} when parsing. Cost time:{1}", GetType().ToString(), watchLoad.Elapsed);
        }

        memorySize = 0;
        for (int i = 0; i < _fileinfos.Count; i++)
        {
            var kv = _fileinfos[i];

            var filename = kv.Key;
            var fileinfo = _fileinfos[i].Value;

            var memoryBefore = GC.GetAllocatedBytesForCurrentThread();
            try
            {
                fileinfo.Parse();
            }
            catch (Exception exception)
            {
                Debug.LogError(exception);
            }
            memorySize += (int)(GC.GetAllocatedBytesForCurrentThread() - memoryBefore);

            if (onFileParsed != null)
                onFileParsed();
        }

        state = State.Parsed;
    }

    interface IFileInfo
    {
        void Load(IConfigLoader loader, string file);

        bool Parse();
    }

    class TextFileInfo : IFileInfo
    {
        private string text;
        public Action<string> parseFunc;

        public void Load(IConfigLoader loader, string file)
        {
            text = loader.LoadText(file);
        }

        public bool Parse()
        {
            if (text != null)
            {
                parseFunc(text);
                // Dropping the text lets it be collected, and a repeat Parse then returns false
                // without calling parseFunc.
                text = null;
                return true;
            }

            return false;
        }
    }

    class BytesFileInfo : IFileInfo
    {
        private byte[] bytes;
        public Action<byte[]> parseFunc;

        public void Load(IConfigLoader loader, string file)
        {
            bytes = loader.LoadBytes(file);
        }

        public bool Parse()
        {
            if (bytes != null)
            {
                parseFunc(bytes);
                bytes = null;

                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// 加载文件列表
    /// </summary>
    private List<KeyValuePair<string, IFileInfo>> _fileinfos = new List<KeyValuePair<string, IFileInfo>>();

    /// <summary>
    /// Registration order sets the load and parse order. A file name may be registered more than
    /// once, and each entry is handled separately.
    /// </summary>
    protected void RegisterFile(string filename, Action<string> parseFunc)
    {
        _fileinfos.Add(new KeyValuePair<string, IFileInfo>(filename,
            new TextFileInfo() {parseFunc = parseFunc}));
    }

    protected void RegisterFile(string filename, Action<byte[]> parseFunc)
    {
        _fileinfos.Add(new KeyValuePair<string, IFileInfo>(filename,
            new BytesFileInfo() {parseFunc = parseFunc}));
    }

    protected void CheckState()
    {
    }
}
