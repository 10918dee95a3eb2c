/*
 * Queues asynchronous asset loads by path, merges repeated requests for the same path into one
 * download, and reports results through per-caller callbacks. LoadAsset and LoadLoadAllAssets
 * answer at once from the CResource cache when it already holds the path; otherwise the request
 * joins a per-path list, and only the first request for a path enqueues an AsyncLoadResInfo.
 * OnUpdate must be called repeatedly: it starts queued loads as coroutines on CloaderManager, up
 * to the concurrency limit. Each coroutine downloads the bundle with WWW, loads its manifest
 * dependencies, caches the assets in CResource and then answers every request waiting on that
 * path.
 */
namespace Loader
{
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Describes one queued download: the asset type to load, whether to load every asset in the
    /// bundle or only the one named by the path, and the tag passed to CResource.
    /// </summary>
    public struct AsyncLoadResInfo
    {
        public System.Type T;
        public readonly string ResPath;
        public bool IsDone;
        public bool IsLoadAll;
        public ResourceTag Tag;

        public AsyncLoadResInfo(string resPath, bool isLoadAll, System.Type t, ResourceTag tag)
        {
            ResPath = resPath;
            IsDone = false;
            IsLoadAll = isLoadAll;
            T = t;
            Tag = tag;
        }
    }

    /// <summary>
    /// One caller's pending load. Which constructor was used decides whether Callback or
    /// CallbackAll is set, and so which OnLoadFinish overload can reach the caller.
    /// </summary>
    public class CAsyncLoadRequest
    {
        public CAsyncLoadRequest(HandleOnAsyncResLoad callback, object context)
        {
            Callback = callback;
            Context = context;
        }

        public CAsyncLoadRequest(HandleOnAsyncResLoadAll callback, object context)
        {
            CallbackAll = callback;
            Context = context;
        }

        public delegate void HandleOnAsyncResLoad(object context, Object res);
        public delegate void HandleOnAsyncResLoadAll(object context, Object[] res);

        public HandleOnAsyncResLoad Callback { get; private set; }
        public HandleOnAsyncResLoadAll CallbackAll { get; private set; }
        public object Context { get; private set; }
        public bool IsDone { get; set; }

        private Object m_Asset;
        public Object Asset
        {
            get
            {
                return m_Asset;
            }
        }

        private Object[] m_AssetAll;
        public Object[] AssetAll
        {
            get
            {
                return m_AssetAll;
            }
        }

        /// <summary>
        /// Marks the request done and stores the asset even when it is null, then invokes the
        /// single-asset callback if one was given.
        /// </summary>
        public void OnLoadFinish(Object asset)
        {
            IsDone = true;
            m_Asset = asset;
            if (Callback != null)
            {
                Callback(Context, Asset);
            }
        }

        public void OnLoadFinish(Object[] assets)
        {
            IsDone = true;
            m_AssetAll = assets;

            if (CallbackAll != null)
            {
                CallbackAll(Context, m_AssetAll);
            }
        }
    }

    public class CAsyncLoader
    {
        /// <summary>
        /// Maps each path to every request waiting on it; an entry exists from the first request
        /// until its callbacks have run.
        /// </summary>
        private readonly Dictionary<string, List<CAsyncLoadRequest>> m_RequestList;

        /// <summary>
        /// Holds one entry per distinct path awaiting a download slot.
        /// </summary>
        private readonly Queue<AsyncLoadResInfo> m_LoadQueue;

        /// <summary>
        /// Number of running download coroutines, compared with m_MaxConcurrent in OnUpdate.
        /// </summary>
        private int m_Working;
        private int m_MaxConcurrent = 5;

        /// <summary>
        /// Incremented once per enqueued path, while m_FinishCount is incremented when its download
        /// completes, so IsIdle is true when the two match.
        /// </summary>
        private uint m_TaskCount;
        private uint m_FinishCount;

        public CAsyncLoader()
        {
            m_RequestList = new Dictionary<string, List<CAsyncLoadRequest>>();
            m_LoadQueue = new Queue<AsyncLoadResInfo>();
        }

        public void OnClose()
        {
            ClearEmpty();
        }

        public void ClearEmpty()
        {
            m_RequestList.Clear();
            m_LoadQueue.Clear();
        }

        /// <summary>
        /// 限制同时并发下载数
        /// </summary>
        /// <param name="limit">Limit.</param>
        public void SetConcurrent(int limit)
        {
            // Out-of-range limits fall back to 3: for example 0 or 12 gives 3, while 7 is kept.
            if (limit <= 0 || limit > 10)
            {
                m_MaxConcurrent = 3;
            }
            else
            {
                m_MaxConcurrent = limit;
            }
        }

        public bool CheckLoadRequestListIsExists(string resPath)
        {
            return m_RequestList.ContainsKey(resPath);
        }

        public bool IsIdle()
        {
            return m_TaskCount == m_FinishCount;
        }

        public bool LoadLoadAllAssets<T>(string resPath, ResourceTag tag, CAsyncLoadRequest.HandleOnAsyncResLoadAll callback = null, object context = null) where T : Object
        {
            // Returns false without calling back only for a null or empty path. Every other call
            // returns true, whether it was answered from the cache or queued.
            if (string.IsNullOrEmpty(resPath)) return false;

            var request = new CAsyncLoadRequest(callback, context);
            var objs = Singleton<CResource>.Instance.GetAllAsset(resPath);
            // Cache hit: the callback runs synchronously, before this method returns.
            if (objs != null)
            {
                Callback(resPath, request, objs);
            }
            else
            {
                // Passing true makes the eventual download load every asset of type T in the
                // bundle.
                CheckSameRequestList<T>(request, resPath, true, tag);
            }
            return true;
        }

        public bool LoadAsset<T>(string resPath, ResourceTag tag, CAsyncLoadRequest.HandleOnAsyncResLoad callback = null, object context = null) where T : Object
        {
            if (string.IsNullOrEmpty(resPath)) return false;

            var request = new CAsyncLoadRequest(callback, context);
            var obj = Singleton<CResource>.Instance.GetAsset(resPath);
            if (obj != null)
            {
                Callback(resPath, request, obj);
            }
            else
            {
                CheckSameRequestList<T>(request, resPath, false, tag);
            }

            return true;
        }
        private void CheckSameRequestList<T>(CAsyncLoadRequest req, string resPath, bool isLoadAll, ResourceTag tag)
        {
            List<CAsyncLoadRequest> reqList;
            // A path that is already pending gets the request appended without a second download.
            // The first request decides the type and the load-all flag for everyone.
            if (m_RequestList.TryGetValue(resPath, out reqList))
            {
                reqList.Add(req);
            }
            else
            {
                reqList = new List<CAsyncLoadRequest> { req };
                m_RequestList.Add(resPath, reqList);
                m_LoadQueue.Enqueue(new AsyncLoadResInfo(resPath, isLoadAll, typeof(T), tag));
                m_TaskCount++;
            }
        }

        /// <summary>
        /// Reads the cache first because another load may already have filled this path while this
        /// download was running.
        /// </summary>
        private void OnAssetLoaded(AsyncLoadResInfo loadInfo, AssetBundle ab)
        {
            var existsFlag = false;
            Object[] assetObjs = null;
            Object assetObj = null;
            if (loadInfo.IsLoadAll)
            {
                assetObjs = Singleton<CResource>.Instance.GetAllAsset(loadInfo.ResPath);
            }
            else
            {
                assetObj = Singleton<CResource>.Instance.GetAsset(loadInfo.ResPath);
            }

            if (ab)
            {
                var his = Singleton<CResource>.Instance.GetAssetBundle(loadInfo.ResPath);
                existsFlag = (his != null);
                // If the asset or the bundle is already known, the new bundle is unloaded with its
                // objects and the cached values are used instead.
                if (assetObj != null || assetObjs != null || his != null)
                {
                    ab.Unload(true);
                }
                else
                {
                    if (loadInfo.IsLoadAll)
                    {
                        assetObjs = ab.LoadAllAssets(loadInfo.T);
                        Singleton<CResource>.Instance.Add(loadInfo.ResPath, assetObjs, loadInfo.Tag);
                    }
                    else
                    {
                        // Only the name that CCommonPath.GetResName derives from the path is
                        // loaded from the bundle.
                        assetObj = ab.LoadAsset(CCommonPath.GetResName(loadInfo.ResPath), loadInfo.T);
                        Singleton<CResource>.Instance.Add(loadInfo.ResPath, assetObj, loadInfo.Tag);
                    }
                }
            }

            if (loadInfo.IsLoadAll)
            {
                CallSameRequestList(loadInfo.ResPath, assetObjs, null);
                // After a fresh load, Unload(false) keeps the loaded objects but frees the bundle;
                // if nothing loaded, Unload(true) drops everything.
                if (!existsFlag && ab) ab.Unload(assetObjs == null);
            }
            else
            {
                CallSameRequestList(loadInfo.ResPath, null, assetObj);
                if (!existsFlag && ab) ab.Unload(assetObj == null);
            }
        }

        private void CallSameRequestList(string resPath, Object[] allAssets, Object asset)
        {
            List<CAsyncLoadRequest> reqList;
            if (m_RequestList.TryGetValue(resPath, out reqList))
            {
                try
                {
                    for (int i = 0; i < reqList.Count; i++)
                    {
                        // A single asset, or a null result for a request that has a single-asset
                        // callback, goes to the Object overload. Every other case, including a
                        // successful load-all, goes to the array overload.
                        if (asset != null || (allAssets == null && reqList[i].Callback != null))
                        {
                            Callback(resPath, reqList[i], asset);
                        }
                        else
                        {
                            Callback(resPath, reqList[i], allAssets);
                        }
                    }

                    // The entry is removed only after every callback returns. If a callback
                    // throws, the remaining requests are skipped, the error is logged and the
                    // entry stays.
                    m_RequestList.Remove(resPath);
                }
                catch (System.Exception e)
                {
                    var sb = new System.Text.StringBuilder();
                    sb.AppendFormat("CAsyncLoader exception msg:{0}\n", e.Message);
                    sb.AppendFormat("stack trace:{0}", e.StackTrace);
                    Debug.LogError(sb.ToString());
                }
            }
        }

        private void OnAssetBundleLoaded(AssetBundle ab, AsyncLoadResInfo loadInfo)
        {
            if (ab != null)
            {
                // GetAllDependencies returns the transitive dependencies, so each bundle this one
                // needs is loaded before its assets are taken out.
                var dependencies = CloaderManager.Instance.Manifes.GetAllDependencies(CCommonPath.GetAbName(loadInfo.ResPath));
                for (int i = 0, max = dependencies.Length; i < max; i++)
                {
                    var abPath = CCommonPath.GetAbFullPath(dependencies[i]);
                    var abName = CCommonPath.GetResPathFromAbPath(dependencies[i]);
                    // Dependencies already registered in CResource are skipped; the others are
                    // loaded synchronously and all their assets are cached under the same tag.
                    if (!Singleton<CResource>.Instance.CheckBundleIsExists(abName))
                    {
                        var readyLoadBundle = AssetBundle.LoadFromFile(abPath);
                        var assets = readyLoadBundle.LoadAllAssets();
                        Singleton<CResource>.Instance.Add(abName, assets, readyLoadBundle, loadInfo.Tag);
                    }
                }
                OnAssetLoaded(loadInfo, ab);
            }
            else
            {
                OnAssetLoaded(loadInfo, null);
            }
        }

        private void Callback(string url, CAsyncLoadRequest request, Object resObj)
        {
            var inst = resObj;
            // Unity's bool conversion treats both null and destroyed objects as missing. The
            // request is still finished with that value after the error is logged.
            if (!inst)
            {
                LoadError(url);
            }
            request.OnLoadFinish(inst);
        }

        private void LoadError(string url)
        {
            // Load failures are logged only in the Windows player and editor; on other platforms
            // they pass silently.
            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
                Debug.LogError(string.Format("xxx错误加载失败,地址：{0}", url));
            }
        }

        private void Callback(string url, CAsyncLoadRequest request, Object[] resObj)
        {
            var inst = resObj;
            if (inst == null)
            {
                LoadError(url);
            }
            request.OnLoadFinish(inst);
        }

        public void OnUpdate()
        {
            // At most one load starts per call, so filling five slots from an idle state takes
            // five calls.
            if (m_LoadQueue.Count > 0 && m_Working < m_MaxConcurrent)
            {
                var loadRes = m_LoadQueue.Dequeue();
                if (CloaderManager.Instance)
                {
                    CloaderManager.Instance.StartCoroutine(OnStartAsyncLoadResource(loadRes));
                }
            }
        }

        private IEnumerator OnStartAsyncLoadResource(AsyncLoadResInfo loadInfo)
        {
            // Runs synchronously inside StartCoroutine, so the slot is counted before OnUpdate can
            // be called again.
            m_Working++;
            yield return null;
            using (var www = new WWW(CCommonPath.GetResFullPathWWW(loadInfo.ResPath)))
            {
                yield return www;
                // The download counts as finished even on error, so a failed path still brings
                // IsIdle back to true.
                m_FinishCount++;
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.LogError("WWW download:" + www.error + "  path :  " + www.url);
                    OnAssetLoaded(loadInfo, null);
                }
                else
                {
                    OnAssetBundleLoaded(www.assetBundle, loadInfo);
                }
                www.Dispose();
            }
            // Reached after the callbacks have run, so the slot is freed only once every waiting
            // request has been answered.
            m_Working--;
        }
    }
}
