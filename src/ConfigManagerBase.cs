/*
 * Runs the config manager as a persistent singleton component that holds every config by type and
 * by group. Register must run first: it builds one GroupInfo per EnumConfigGroup value and calls
 * RegisterConfigs, which fills both lookups. A group is parsed either at once with ParseGroupSync
 * or through a queue that Update drains one coroutine at a time. Each request adds the group's
 * file total to _pendingFileCount, and every onFileParsed subtracts one. When the parsed-group
 * counter reaches 5, the loader's Clear runs once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.Profiling;
using Debug = UnityEngine.Debug;

/// <summary>
/// 基础加载模块
/// </summary>
public abstract class ConfigManagerBase<T> : MonoSingleton<T>
    where T : ConfigManagerBase<T>, ConfigBase.IConfigLoader
{
    #region Group

    /// <summary>
    /// Per-group record; isParsed blocks new requests until LoadAll or ResetState clears it.
    /// </summary>
    class GroupInfo
    {
        public EnumConfigGroup group;
        public List<ConfigBase> configs;
        public int totalFileCount;
        public bool isParsed;
    }

    /// <summary>
    /// Only increases; Update compares it with 5 to decide when to clear the loader cache.
    /// </summary>
    private int _parsedGroupCount;

    #endregion

    protected abstract void RegisterConfigs();
    private bool _completed;

    public int pendingFileCount
    {
        get { return _pendingFileCount; }
    }

    public bool registered
    {
        get { return dic_configs.Count > 0; }
    }

    /// <summary>
    /// Calling it again clears the type lookup and rebuilds every group before re-registering, so
    /// the second pass does not hit duplicate-key errors.
    /// </summary>
    public void Register()
    {
        DontDestroyOnLoad(gameObject);

        if (dic_configs.Count > 0)
        {
            dic_configs.Clear();
            Debug.LogError("ConfigManager Register 2 time!!!");
        }

        for (int i = 0; i < groups.Length; i++)
        {
            if (groups[i] != null)
            {
                groups[i] = null;
            }
            groups[i] = new GroupInfo
            {
                group = (EnumConfigGroup) i,
                configs = new List<ConfigBase>()
            };
        }

        RegisterConfigs();
    }

    /// <summary>
    /// Returns null when the type was never registered, because TryGetValue leaves c null.
    /// </summary>
    public T0 GetConfig<T0>() where T0 : ConfigBase
    {
        var t = typeof (T0);
        ConfigBase c;
        dic_configs.TryGetValue(t, out c);
        var ret = c as T0;
        return ret;
    }

    public bool TryGetConfig<T0>(out T0 config) where T0 : ConfigBase
    {
        var t = typeof(T0);
        config = null;
        ConfigBase c;
        if (!dic_configs.TryGetValue(t, out c))
            return false;

        var ret = c as T0;
        config = ret;
        return ret != null;
    }

    public ConfigBase GetConfigByType(Type type)
    {
        ConfigBase config;
        dic_configs.TryGetValue(type, out config);
        return config;
    }

    /// <summary>
    /// True while any requested file has not yet raised onFileParsed.
    /// </summary>
    public bool IsParsing()
    {
        return pendingFileCount != 0;
    }

    /// <summary>
    /// Reads every table again, and each group parses again on its next request.
    /// </summary>
    public void LoadAll()
    {
        for (int i = 0; i < groups.Length; i++)
        {
            groups[i].isParsed = false;
            foreach (var config in groups[i].configs)
            {
                config.Load();
            }
        }
    }

    public void LoadPre()
    {
        var group = groups[(int)EnumConfigGroup.Pre];
        foreach (var config in group.configs)
        {
            config.Load();
        }
    }

    public void LoadAllSync()
    {
    }

    /// <summary>
    /// Enqueue group, to be parsed incrementally.
    /// </summary>
    /// <param name="group"></param>
    public void QueueParseGroupAsync(EnumConfigGroup group)
    {

        Debug.LogFormat("Cur parsing group:{0}", _curParsingGroup);
        if (IsGroupRequestedParsing(group))
        {
            return;
        }

        lock (asyncParseQ)
        {
            asyncParseQ.Enqueue(group);
        }

        var g = groups[(int)group];
        Interlocked.Add(ref _pendingFileCount, g.totalFileCount);
    }

    /// <summary>
    /// Parse the group in the same function stack.
    /// </summary>
    /// <param name="group"></param>
    public void ParseGroupSync(EnumConfigGroup group)
    {
        if (IsGroupRequestedParsing(group))
        {
            return;
        }

        var g = groups[(int)group];
        Interlocked.Add(ref _pendingFileCount, g.totalFileCount);
        ParseGroup(group);
    }

    /// <summary>
    /// Reset config, It will be parse again.
    /// </summary>
    /// <param name="group"></param>
    public void ResetState(EnumConfigGroup group)
    {
        var g = groups[(int)group];
        g.isParsed = false;
        for (int i = 0; i < g.configs.Count; i++)
        {
            g.configs[i].ResetState();
        }
    }

    /// <summary>
    /// Aborts mid-group when the application is exiting, without marking the group parsed.
    /// </summary>
    private void ParseGroup(EnumConfigGroup group)
    {
        if (IsGroupRequestedParsing(group))
        {
            Debug.LogWarningFormat("ConfigManager.ParseGroup, the group {0} is parsed.", group);
            // Undoes the count that the caller added for this request, since no files will report.
            Interlocked.Add(ref _pendingFileCount, -groups[(int)group].totalFileCount);
            return;
        }

        // Counts as "in progress" for IsGroupRequestedParsing; EnumConfigGroup.Count means no
        // group is running.
        _curParsingGroup = group;

        Debug.LogFormat("Begin parse config group:{0}", group);
        var watch = Stopwatch.StartNew();

        var g = groups[(int)group];
        var configsByGroup = g.configs;
        for (int i = 0; i < configsByGroup.Count; i++)
        {
            if (EngineFramework.IsApplicationExit)
                return;

            var config = configsByGroup[i];
            config.Parse();
        }

        g.isParsed = true;
        Interlocked.Add(ref _parsedGroupCount, 1);

        watch.Stop();
        Debug.LogFormat("End parse config group:{0}, files:{2}, time:{1}", group, watch.ElapsedMilliseconds, g.totalFileCount);
        _curParsingGroup = EnumConfigGroup.Count;
    }

    private IEnumerator ParseGroupCo(EnumConfigGroup group)
    {
        if (IsGroupRequestedParsing(group))
        {
            Debug.LogWarningFormat("ConfigManager.ParseGroup, the group {0} is parsed.", group);
            _pendingFileCount -= groups[(int)group].totalFileCount;
            yield break;
        }

        _curParsingGroup = group;

        Debug.LogFormat("Begin parse config group:{0} (Coroutine)", group);
        var watch = Stopwatch.StartNew();

        var groupInfo = groups[(int)group];
        var configsByGroup = groupInfo.configs;
        for (int i = 0; i < configsByGroup.Count; i++)
        {
            var config = configsByGroup[i];
            // Unity runs the nested enumerator to completion, so one file is parsed per frame and
            // configs run in order.
            yield return config.ParseCo();
        }

        groupInfo.isParsed = true;
        Interlocked.Add(ref _parsedGroupCount, 1);

        watch.Stop();
        Debug.LogFormat("End parse config group:{0}, files:{2}, time:{1} (Coroutine)", group, watch.ElapsedMilliseconds, groupInfo.totalFileCount);
        _curParsingGroup = EnumConfigGroup.Count;
    }

    /// <summary>
    /// StartCoroutine runs up to the first yield at once, so _curParsingGroup is set before the
    /// next Update and only one queued group runs at a time.
    /// </summary>
    void Update()
    {
        if (asyncParseQ.Count > 0 && _curParsingGroup == EnumConfigGroup.Count)
        {
            var group = asyncParseQ.Dequeue();
            StartCoroutine(ParseGroupCo(group));
        }

        if (!_completed)
        {
            if (_parsedGroupCount == 5)
            {
                ((ConfigBase.IConfigLoader)this).Clear();
                _completed = true;
            }
        }
    }

    #region Parse Functions

    private bool IsGroupParsed(EnumConfigGroup group)
    {
        var watch = new Stopwatch();
        var groupInfo = groups[(int)group];
        return groupInfo.isParsed;
    }

    /// <summary>
    /// A group counts as requested when it is parsed, currently parsing, or waiting in the queue.
    /// </summary>
    private bool IsGroupRequestedParsing(EnumConfigGroup group)
    {
        if (IsGroupParsed(group))
            return true;

        if (_curParsingGroup == group)
            return true;

        lock (asyncParseQ)
        {
            if (asyncParseQ.Count > 0 && asyncParseQ.Contains(group))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Drains the queue on the calling stack; each group is dequeued under the lock and parsed
    /// outside it, so other callers can enqueue meanwhile.
    /// </summary>
    void ParseQueuedGroup()
    {
        Debug.Log("Begin ParseQueuedGroup.");

        while (true)
        {
            if (EngineFramework.IsApplicationExit)
                break;

            EnumConfigGroup group;
            lock (asyncParseQ)
            {
                if (asyncParseQ.Count <= 0)
                    break;

                group = asyncParseQ.Dequeue();
            }

            ParseGroup(group);
        }

        Debug.Log("End ParseQueuedGroup.");
    }

    #endregion

    /// <summary>
    /// The cast relies on the class constraint that T implements IConfigLoader; fileCount is read
    /// here, so files must be registered in the config's constructor.
    /// </summary>
    protected void RegisterConfig<T0>(EnumConfigGroup configGroup) where T0 : ConfigBase, new()
    {
        var config = new T0();
        config.loader = (ConfigBase.IConfigLoader)this;
        var group = groups[(int)configGroup];
        group.configs.Add(config);
        group.totalFileCount += config.fileCount;

        var tp = config.GetType();
        dic_configs.Add(tp, config);

        config.onFileParsed += OnFileParsed;
    }

    void OnFileParsed()
    {
        Interlocked.Decrement(ref _pendingFileCount);
    }

    /// <summary>
    /// Converts bytes to mebibytes, e.g. 2097152 bytes prints 2.
    /// </summary>
    public void PrintMemoryUsage(StreamWriter writer)
    {
        foreach (var cfg in dic_configs.Values)
        {
            var size = (float)(cfg.memorySize / 1024.0) / 1024f;
            writer.WriteLine(string.Format("Memory usage by parsing. {0} | {1}", cfg.GetType().ToString(), size));
        }
    }

    #region Fields

    /// <summary>
    /// One slot per enum value below Count; the slots stay null until Register fills them.
    /// </summary>
    private GroupInfo[] groups = new GroupInfo[(int) EnumConfigGroup.Count];
    private int _pendingFileCount;

    /// <summary>
    /// 配置文件读取列表
    /// </summary>
    private Dictionary<Type, ConfigBase> dic_configs = new Dictionary<Type, ConfigBase>();
    private Queue<EnumConfigGroup> asyncParseQ = new Queue<EnumConfigGroup>();
    private EnumConfigGroup _curParsingGroup = EnumConfigGroup.Count;

    #endregion
}
