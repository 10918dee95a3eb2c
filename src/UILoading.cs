/*
 * Runs a loading screen. On wake it unloads the banner and main resources, picks a background, and
 * records the config manager's pending file count. Each frame the bar first follows config files
 * as they finish, filling up to ConfigMaxPercent. After that it runs the registered coroutines one
 * at a time, polling each one's ProcState until it reports done, and fills the rest by frames
 * elapsed. Once progress is over, Update fires the finish step once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class UILoading : MonoBehaviour
{
	private delegate bool ProcState();
	public delegate void LoadEnded();
	public float ConfigMaxPercent = 0.75f;
    public string staticBgTexture = string.Empty;
	public string staticTip = string.Empty;

	private UIProgressBar pbProgressBar;
	private UILabel lbTip1;
	private UILabel lbTip2;
	private UILabel lbProcess;
	List<KeyValuePair<IEnumerator, ProcState>> ProcessEvents = new List<KeyValuePair<IEnumerator, ProcState>>();

	private bool runChange = false;
	private int pendingFileCount = 0;
	public LoadEnded OnLoadEnded;
	bool configLoaded = false;
	private int totalFrame = 0;
	private int curFrame = 0;
	bool PorcessOver = false;
	ProcState curState = null;
	void Awake()
	{
		pbProgressBar = transform.FindChild("Point/Process").GetComponent<UIProgressBar>();
		lbTip1 = transform.FindChild("Point/Tip1").GetComponent<UILabel>();
		lbTip2 = transform.FindChild("Point/Tip2").GetComponent<UILabel>();
		lbProcess = transform.FindChild("Point/Num").GetComponent<UILabel>();

		Singleton<ResourceLoadManager>.Instance.UnLoadResource(ResourceTag.BANNER, false);
		Singleton<ResourceLoadManager>.Instance.UnLoadResource(ResourceTag.MAIN, false);
		Reset ();
	}

	void Start()
	{
		MonoSingleton<SceneManager>.Instance.CurrentSceneState = LoadSceneState.Loading;
	}

	public void Reset()
	{
		UISprite bg = transform.FindChild("Bg").GetComponent<UISprite>();
		lbProcess.text = "0%";
		string strs = GameSystem.Instance.CommonConfig.GetString("gLoadingBg");
		// Each entry reads as name:weight. Weights are summed into cumulative keys, and entries
		// with weight 0 are skipped. For example, for "a:30&b:0&c:70" the keys are 30 and 100, and
		// a roll of 45 picks c. If every weight is 0, nothing matches and the lookup throws.
		string[] bgs = strs.Split('&');
		int total = 0;
	    string bgName;
	    if (string.IsNullOrEmpty(staticBgTexture))
	    {
	        Dictionary<int, string> bgList = new Dictionary<int, string>();
	        List<int> intList = new List<int>();
	        foreach (string b in bgs)
	        {
	            string[] v = b.Split(':');
	            string k = v[0];
	            int percent = Int32.Parse(v[1]);
	            if (percent == 0)
	                continue;
	            total += percent;
	            bgList.Add(total, k);
	            intList.Add(total);
	        }
	        int ran = UnityEngine.Random.Range(1, total + 1);
	        int multi2 = -1;
	        for (int i = 0; i < intList.Count; i++)
	        {
	            if (ran <= intList[i])
	            {
	                multi2 = intList[i];
	                break;
	            }
	        }
	        bgName = bgList[multi2];
	    }
	    else
	    {
	        bgName = staticBgTexture;
	    }
        // 区分图集
        string[] bgs2 = bgName.Split('/');
        UIAtlas atlas = Singleton<ResourceLoadManager>.Instance.GetAtlas("Atlas/bg/" + bgs2[0]);
        if (atlas != null)
        {
            bg.atlas = atlas;
            bg.spriteName = bgs2[1]; 
        }
        else
        {
            Debug.LogWarningFormat("Cant find UIAtlas at path :Atlas/bg/{0}", bgName);
        }
        if (!string.IsNullOrEmpty(staticTip))
        {
            lbTip1.text = staticTip;
        }
		// This count is the baseline for the config progress ratio.
		pendingFileCount = MonoSingleton<ConfigManager>.Instance.pendingFileCount;
	}

	void Update()
	{
		// runChange makes the finish step run only once. OnLoadFinish then disables the component,
		// which stops Update.
		if (!runChange && PorcessOver)
		{
		    runChange = true;
			Singleton<ResourceLoadManager>.Instance.UnLoadResource(ResourceTag.TOPBARS, true);
			OnLoadFinish ();
		}
		UpdateLoadProcess ();
	}

	void UpdateLoadProcess()
	{
		try
		{
			if (!PorcessOver)
			{
				//配置文件加载进度
				if (!configLoaded)
				{
					int ioConfigPendingFileCount = MonoSingleton<ConfigManager>.Instance.pendingFileCount;
					// For example, a baseline of 20 with 5 still pending gives 0.75, so the bar
					// shows 0.5625 at the default maximum. A baseline of 0 counts as done.
					float configPercent = pendingFileCount > 0 ? (float)(pendingFileCount - ioConfigPendingFileCount) / (float)pendingFileCount : 1f;
					pbProgressBar.value = ConfigMaxPercent * configPercent;
					lbProcess.text = (int)((pbProgressBar.value * 100f)) + "%";
					// The bar reaches ConfigMaxPercent only when no config files are left pending.
					// At that point the push-config step is queued.
					if (pbProgressBar.value >= ConfigMaxPercent)
					{
					    configLoaded = true;
                        //注册完成事件
					    ProcessEvents.Clear();
                        RegisterEvent(GameSystem.Instance.pushConfig.SetConfigForPhoneSys(), GameSystem.Instance.pushConfig.ProcessOver, GameSystem.Instance.pushConfig.GetPushConfigFrameCount());//推送注册
					    curFrame = 0;
					}
				}
				else
				{
					if (curState == null)
					{
						if (ProcessEvents.Count > 0)
						{
							// Events are taken from the end of the list, so the last one
							// registered runs first.
							KeyValuePair<IEnumerator, ProcState> kvp = ProcessEvents[ProcessEvents.Count - 1];
							IEnumerator ie = kvp.Key;
							curState = kvp.Value;
							StartCoroutine(ie);
							ProcessEvents.Remove(kvp);
						}
						else
						{
							Debug.Log(" process over.");
							PorcessOver = true;
							pbProgressBar.value  = 1;
							lbProcess.text = "100%";
						}
					}
					else
					{
						curFrame++;
						// curFrame keeps counting across all events from the reset above. Each
						// event's state is polled once per frame.
						if (curState())
						{
							curState = null;
						}
						float proc = ((float)curFrame / (float)totalFrame);
						// A negative totalFrame counts as finished. A zero totalFrame gives
						// infinity, which the clamp below caps at 1.
						if (proc < 0) proc = 1;
						// For example, with totalFrame 40 and curFrame 20: 0.75 + 0.25 × 0.5 =
						// 0.875.
						pbProgressBar.value  = ConfigMaxPercent + (1f - ConfigMaxPercent) * proc;
						if (pbProgressBar.value > 1)
						{
							pbProgressBar.value = 1;
						}
						lbProcess.text = (int)((pbProgressBar.value * 100f)) + "%";
						// Loading ends once enough frames pass, even if the current state has not
						// reported done. Any events still queued are dropped.
						if (pbProgressBar.value >= 0.999)
						{
							PorcessOver = true;
							ProcessEvents.Clear();
							curState = null;
						}
					}
				}
			}
		}
		catch (Exception e)
		{
			// Only the message is logged. The state is unchanged, so the next frame tries again.
			Debug.LogError(e.Message);
		}
	}

	void RegisterEvent(IEnumerator rotine, ProcState state, int frame)
	{
		ProcessEvents.Add(new KeyValuePair<IEnumerator, ProcState>(rotine, state));
		// totalFrame is only ever added to in this class.
		totalFrame += frame;
	}

    public void RegisterOnLoadEnded(LoadEnded call)
	{
		OnLoadEnded += call;
	}

	void OnLoadFinish()
	{
		MonoSingleton<SceneManager>.Instance.CurrentSceneState = LoadSceneState.NotLoading;
		if (OnLoadEnded != null ) 
		{
			OnLoadEnded();
			// Callbacks are cleared after they run, so each one fires once.
			OnLoadEnded = null;
		}

		if(GameSystem.Instance.mNetworkManager.m_platMsgHandler != null && GameSystem.Instance.mNetworkManager.m_platMsgHandler.InvitePoolNotEmpty())
		{
			// A pending invite is shown later through the scheduler, with a count of 10.
			Scheduler.Instance.AddFrame(10, false, () =>
				{
					GameSystem.Instance.mNetworkManager.m_platMsgHandler.PopupNextInviteMsg();
				});
		}

		enabled = false;
	}

    void OnDestroy()
    {
		Debug.Log ("LoadingOnDestroy");
        // Clearing the callbacks stops them from firing after the screen is gone.
        OnLoadEnded = null;
    }
}
